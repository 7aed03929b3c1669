/*
 * Admin page for one friendly link (site name, URL, sort number, contact). Page_Load fills the
 * form when an id is in the query string. The button dispatches on the Action query value to Add,
 * Update or Delete, each of which calls LinkBll and redirects to list.aspx. The sort field must
 * parse as an integer, otherwise ToSort writes a message and ends the request before anything is
 * saved.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.link
{
    public partial class edit : SingleNovel.common.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // Any id, regardless of Action, loads the link, so Edit and Delete both show the
                // record first.
                if (Request.QueryString["id"] != null)
                {
                    Details();
                }
            }
        }
        /// <summary>
        /// Unlike the comment page, Delete here needs a button postback; an unknown or missing
        /// Action does nothing.
        /// </summary>
        protected void btnButton_Click(object sender, EventArgs e)
        {
            string action = Request.QueryString["Action"];

            if (action == "Add")
            {
                Add();
            }
            else if (action == "Edit")
            {
                this.Update();
            }
            else if (action == "Delete")
            {
                this.Delete();
            }
        }
        public void Add()
        {
            string sitename = txtSiteName.Text.Trim();
            string siteurl = txtSiteUrl.Text.Trim();
            string sort = txtSort.Text.Trim();
            string contact = txtContact.Text.Trim();

            LinkModel model = new LinkModel();
            model.SiteName = sitename;
            model.SiteUrl = siteurl;
            // ToSort ends the response on bad input, so a non-numeric sort never reaches bll.Add.
            model.Sort = ToSort(sort);
            model.Contact = contact;

            LinkBll bll = new LinkBll();
            bll.Add(model);

            Response.Redirect("list.aspx");
        }
        /// <summary>
        /// Rewrites every field of the link identified by the id query value with the form values.
        /// </summary>
        public void Update()
        {
            string id = Request.QueryString["id"];
            string sitename = txtSiteName.Text.Trim();
            string siteurl = txtSiteUrl.Text.Trim();
            string sort = txtSort.Text.Trim();
            string contact = txtContact.Text.Trim();

            LinkModel model = new LinkModel();
            model.SiteName = sitename;
            model.SiteUrl = siteurl;
            model.Sort = ToSort(sort);
            model.Contact = contact;
            // Convert.ToInt32 throws on a non-numeric id and gives 0 for a missing one.
            model.ID = Convert.ToInt32(id);

            LinkBll bll = new LinkBll();
            bll.Update(model);

            Response.Redirect("list.aspx");
        }
        /// <summary>
        /// Deletes the link named by the id query value, then returns to the list.
        /// </summary>
        public void Delete()
        {
            string id = Request.QueryString["id"];

            LinkBll bll = new LinkBll();
            bll.Delete(Convert.ToInt32(id));

            Response.Redirect("list.aspx");
        }
        public void Details()
        {
            string id = Request.QueryString["id"];
            LinkBll bll = new LinkBll();
            var Details = bll.Details(Convert.ToInt32(id));
            txtSiteName.Text = Details.SiteName;
            txtSiteUrl.Text = Details.SiteUrl;
            txtContact.Text = Details.Contact;
            // Sort is an int, so it is converted to text for the text box.
            txtSort.Text = Details.Sort.ToString();
        }

        //排序须为数字,否则提示并结束
        int ToSort(string sort)
        {
            // For example, "5" returns 5 and " 7" also returns 7 because TryParse allows
            // surrounding spaces; "abc" or "" triggers the message and Response.End, so the 0 that
            // TryParse leaves is never returned.
            int result;
            if (!int.TryParse(sort, out result))
            {
                Response.Write("排序必须为数字！");
                Response.End();
            }
            return result;
        }
    }
}
