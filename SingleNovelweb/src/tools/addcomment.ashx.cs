/*
 * HTTP handler that stores a reader comment and echoes it back as JSON. It HTML-encodes the name
 * and content, turns newlines into <br /> tags, and records the client IP and current time. It
 * then saves the comment through CommentBll. If Add returns a positive value it writes the
 * serialized Comment object, otherwise it writes "0".
 */
using System;
using System.Web;
using System.Web.SessionState;
using SingleNovel.model;
using SingleNovel.bll;

namespace SingleNovel.web.tools
{
    public class addcomment : IHttpHandler
    {
        CommentBll bll = new CommentBll();
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            // Request["..."] reads from query string, form, cookies or server variables, so either
            // GET or POST parameters work.
            string username = HttpUtility.HtmlEncode(context.Request["username"]);
            string ip = context.Request.UserHostAddress;
            string content = context.Request["content"];
            // Encoding happens before the newline replacement, so only the inserted <br /> tags
            // remain as markup. For example, "a<b\nc" becomes "a&lt;b<br />c".
            content = HttpUtility.HtmlEncode(content).Replace("\n","<br />");
            string id = context.Request["id"];

            CommentModel model = new CommentModel();
            model.CAddDate = DateTime.Now;
            model.CContent = content;
            model.CIP = ip;
            model.CUserName = username;
            // Convert.ToInt32 throws on a non-numeric id; a missing id gives book 0.
            model.CBookID = Convert.ToInt32(id);

            if (this.bll.Add(model) > 0)
            {
                // Fields are copied into the flat Comment shape so the JSON has the keys Content,
                // BookID, IP, UserName and AddDate.
                Comment comment = new Comment();
                comment.BookID = model.CBookID;
                // The date is sent as a string formatted with the server's current culture.
                comment.AddDate = model.CAddDate.ToString();
                comment.IP = model.CIP;
                comment.UserName = model.CUserName;
                comment.Content = model.CContent;
                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                string s = js.Serialize(comment);
                context.Response.Write(s);
            }
            else
            {
                // "0" is the failure signal a caller can test for instead of parsing JSON.
                context.Response.Write("0");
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

    /// <summary>
    /// Flat response shape for addcomment's JSON output, with the date already converted to text.
    /// </summary>
    public class Comment
    {
        public string Content { get; set; }
        public int BookID { get; set; }
        public string IP { get; set; }
        public string UserName { get; set; }
        public string AddDate { get; set; }
    }
}
