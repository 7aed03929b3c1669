/*
 * Chapter reading page. It takes the numeric id from the route, redirects to the site root when
 * the id is missing or unknown, and otherwise loads the chapter, caching it for 12 hours. On the
 * first GET it renders "read.html" with the chapter, the book configuration, links to the previous
 * and next chapters, and the chapter's comments. Comments are cached per chapter for 5 minutes.
 */
using SingleNovel.model;
using SingleNovel.bll;
using SingleNovel.web.ui;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SingleNovel.common;

namespace SingleNovel.web.view
{
    public partial class read : SingleNovel.web.ui.BasePage
    {
        /// <summary>
        /// Set by TryParse in Page_Load; Prev, Next and GetCommentsByChapterId all rely on it being
        /// filled first.
        /// </summary>
        protected int id;
        protected BookModel chapter = new BookModel();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only digit ids reach here, because the "read" route is constrained to \d+.
            object route_id = RouteData.Values["id"];

            if (route_id != null)
            {
                // TryParse can still fail for digit strings too large for an int, for example
                // "99999999999".
                if (Int32.TryParse(route_id.ToString(), out id))
                {
                    // Existence is checked against the data store on every request, even when the
                    // chapter is cached.
                    if (new BookBll().IsExists(id))
                    {
                        if (this.Cache["read_book_" + id] == null)
                        {
                            chapter = new BookBll().Details(id);
                            // The cache key includes the id, so each chapter is cached separately;
                            // an edited chapter keeps showing the old text for up to 12 hours.
                            Cache.Insert("read_book_" + id, chapter, null, DateTime.Now.AddHours(12), TimeSpan.Zero);
                        }
                        else
                        { 
                            chapter = (BookModel)this.Cache["read_book_" + id];
                        }
                        
                        

                    }
                    else
                    {
                        // Response.Redirect ends the response by default, so rendering below is
                        // skipped.
                        Response.Redirect("/");
                    }
                    
                }
                else
                {
                    Response.Write("参数不正确");
                    Response.Redirect("/");
                }
            }
            else
            {
                Response.Redirect("/");
            }




            if (!this.IsPostBack)
            {
                // bookconfig is not declared in this class; it is used as inherited from BasePage.
                var data = new { chapter = chapter, config = bookconfig, next = Next(), prev = Prev(), comments = GetCommentsByChapterId() };

                Response.Write(TemplateHelper.RenderHtml("read.html", 
                    data));
            }
        }
        /// <summary>
        /// Returns an anchor with id "prev" to the previous chapter by ID and title, or one to the
        /// site root reading "没有了" when GetPrev returns null.
        /// </summary>
        protected string Prev()
        {
            BookModel model = new BookBll().GetPrev(id);

            System.Text.StringBuilder prev = new System.Text.StringBuilder();
            if (model == null)
            {
                prev.Append("<a href=\"/");
                prev.Append("\" id=\"prev\">");
                prev.Append("没有了");
                prev.Append("</a>");
            }
            else
            {
                prev.Append("<a href=\"/read/");
                prev.Append(model.ID);
                prev.Append("\" id=\"prev\">");
                prev.Append(model.Title);
                prev.Append("</a>");
            }
            return prev.ToString();
        }
        /// <summary>
        /// Same as Prev but uses GetNext and the anchor id "next".
        /// </summary>
        protected string Next()
        {
            BookModel model = new BookBll().GetNext(id);

            System.Text.StringBuilder next = new System.Text.StringBuilder();
            if (model == null)
            {

                next.Append("<a href=\"/");
                next.Append("\" id=\"next\">");
                next.Append("没有了");
                next.Append("</a>");
            }
            else
            {
                next.Append("<a href=\"/read/");
                next.Append(model.ID);
                next.Append("\" id=\"next\">");
                next.Append(model.Title);
                next.Append("</a>");
            }
            
            return next.ToString();
        }
        /// <summary>
        /// Caches each chapter's comments under a key containing the id for five minutes. A comment
        /// added through addcomment may therefore take up to five minutes to appear here.
        /// </summary>
        protected List<CommentModel> GetCommentsByChapterId()
        {
            if (this.Cache["get_comments_by_chapter_" + id] == null)
            {
                List<CommentModel> list = new List<CommentModel>();
                list = (new CommentBll()).GetCommentsByBookID(id);
                Cache.Insert("get_comments_by_chapter_" + id, list, null, DateTime.Now.AddMinutes(5), TimeSpan.Zero);
                return list;
            }
            else
            {
                return this.Cache["get_comments_by_chapter_" + id] as List<CommentModel>;
            }
        }
    }
}
