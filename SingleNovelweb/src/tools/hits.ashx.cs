/*
 * HTTP handler that increments a chapter's hit count through BookBll.Hits. It only counts when the
 * id query value is a valid integer and the request carries a Referer header. It writes no body.
 */
using System;
using System.Web;
using System.Web.SessionState;
using SingleNovel.model;
using SingleNovel.bll;

namespace SingleNovel.web.tools
{
    public class hits : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            string id = context.Request.QueryString["id"];
            int i;
            // For example, "?id=42" counts chapter 42, while "?id=" or "?id=x" is ignored.
            if (!string.IsNullOrWhiteSpace(id) && int.TryParse(id, out i))
            {
                Uri uri = context.Request.UrlReferrer;
                // Requests without a Referer are ignored.
                if (uri != null)
                {
                    BookBll bll = new BookBll();
                    bll.Hits(i);
                }
            }
        }


        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
