/*
 * Admin page for a single comment. It shows a comment for editing on an Edit request and deletes
 * it outright on a Delete request, both on the first GET. Saving only rewrites the comment text;
 * the commenter's name is shown read-only. Every write redirects back to list.aspx.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.comment
{
    public partial class edit : SingleNovel.common.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (!this.Page.IsPostBack)
            {
                // Both branches need an id in the query string; with any other Action, or no id,
                // the form stays empty.
                if (Request.QueryString["Action"] == "Edit" && Request.QueryString["id"] != null)
                {
                    Details();
                }
                else if (Request.QueryString["Action"] == "Delete" && Request.QueryString["id"] != null)
                {
                    // Deletion happens on a plain page load with Action=Delete, not on a postback,
                    // then redirects away.
                    this.Delete();
                }
                
            }
        }
        /// <summary>
        /// Only the Edit action saves; a click under any other Action value does nothing.
        /// </summary>
        protected void btnButton_Click(object sender, EventArgs e)
        {
            string action = Request.QueryString["Action"];

            if (action == "Edit")
            {
                this.Update();
            }
        }
        /// <summary>
        /// Builds a model with just CID and CContent, so only the comment text is supplied for the
        /// update.
        /// </summary>
        public void Update()
        {
            string id = Request.QueryString["id"];
            string content = txtCContent.Text.Trim();

            CommentModel model = new CommentModel();
            model.CContent = content;
            model.CID = Convert.ToInt32(id);
            CommentBll bll = new CommentBll();
            bll.Update(model);

            Response.Redirect("list.aspx");
        }
        /// <summary>
        /// Deletes the comment whose id is in the query string, then redirects to the list.
        /// </summary>
        public void Delete()
        {
            string id = Request.QueryString["id"];
            CommentBll bll = new CommentBll();
            bll.Delete(Convert.ToInt32(id));

            Response.Redirect("list.aspx");
        }
        public void Details()
        {
            string id = Request.QueryString["id"];
            CommentBll bll = new CommentBll();
            CommentModel model = bll.Details(Convert.ToInt32(id));
            txtCContent.Text = model.CContent;
            txtCUserName.Text = model.CUserName;
            // The name field is locked because Update never reads it back.
            txtCUserName.ReadOnly = true;
        }
    }
}
