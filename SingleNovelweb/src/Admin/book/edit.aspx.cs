/*
 * Admin page for creating or editing one chapter (a BookModel). Page_Load fills the volume list
 * only when volumes are enabled, then loads the chapter when a bookid query value is present. The
 * button handler dispatches on the Action query value to Add or Update. Both build a model from
 * the form, save it through BookBll and redirect to list.aspx. The volume list carries an
 * empty-valued placeholder, which both save paths reject.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.book
{
    public partial class edit : SingleNovel.common.AdminPage
    {
        /// <summary>
        /// Loaded directly from BookConfigBll on every construction, not from the cache the master
        /// page uses, so volume settings take effect here immediately after a config change.
        /// </summary>
        protected BookConfigModel bookconfig = new BookConfigBll().GetBookConfig();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Volumes must be bound before Details runs below, because Details selects the
                // chapter's volume in this list.
                if (bookconfig.IsEnableVolume)
                {
                    BindDropDownListVolume();
                }
                else
                {
                    DropDownListVolume.Visible = false;
                }
                if (Request.QueryString["bookid"] != null)
                {
                    Details();
                }

            }
        }
        /// <summary>
        /// Any Action value other than "Add" or "Edit", including a missing one, makes the click do
        /// nothing.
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
        }
        public void Add()
        {
            string title = txtTitle.Text.Trim();
            string content = txtContent.Text.Trim();

            BookModel model = new BookModel();
            model.Title = title;
            model.Content = content;
            model.AddDate = DateTime.Now;
            model.Hits = 0;

            // With volumes enabled a volume must be chosen; with them disabled every chapter is
            // stored with VID 0.
            if (bookconfig.IsEnableVolume)
            {
                string v_id = DropDownListVolume.SelectedValue;
                // The empty value comes from the placeholder item added in BindDropDownListVolume.
                // Response.End stops the request here, so bll.Add below is never reached.
                if (v_id == "")
                {
                    Response.Write("分卷ID错误！");
                    Response.End();
                }
                else
                {
                    model.VID = Convert.ToInt32(v_id);
                }
            }
            else
            {
                model.VID = 0;
            }


            BookBll bll = new BookBll();
            bll.Add(model);

            Response.Redirect("list.aspx");
        }
        /// <summary>
        /// Rewrites the chapter identified by the bookid query value, keeping its hit count and
        /// resetting AddDate to now.
        /// </summary>
        public void Update()
        {
            string id = Request.QueryString["bookid"];
            string title = txtTitle.Text.Trim();
            string content = txtContent.Text.Trim();

            BookModel model = new BookModel();
            // Convert.ToInt32 throws FormatException on a non-numeric bookid; a missing bookid
            // converts to 0.
            model.ID = Convert.ToInt32(id);
            if (bookconfig.IsEnableVolume)
            {
                string v_id = DropDownListVolume.SelectedValue;
                if (v_id == "")
                {
                    Response.Write("分卷ID错误！");
                    Response.End();
                }
                else
                {
                    model.VID = Convert.ToInt32(v_id);
                }
            }
            else
            {
                model.VID = 0;
            }
            model.Title = title;
            model.Content = content;
            model.AddDate = DateTime.Now;
            // Reads the stored record first so the update does not zero the hit count. For
            // example, a chapter with 57 hits still has 57 after the edit.
            model.Hits = new BookBll().Details(Convert.ToInt32(id)).Hits;


            BookBll bll = new BookBll();
            bll.Update(model);

            Response.Redirect("list.aspx");
        }
        /// <summary>
        /// Copies the chapter named by the bookid query value into the form; only called on the
        /// first, non-postback load.
        /// </summary>
        public void Details()
        {
            string id = Request.QueryString["bookid"];
            BookBll bll = new BookBll();

            var DetailsModel = bll.Details(Convert.ToInt32(id));
            // Volume IDs are stored as strings in the list, so VID is converted with ToString to
            // match an item value.
            DropDownListVolume.SelectedValue = DetailsModel.VID.ToString();
            txtTitle.Text = DetailsModel.Title;
            txtContent.Text = DetailsModel.Content;
        }

        /// <summary>
        /// Appends one item per volume, with VName as text and VID as value, after a leading
        /// placeholder.
        /// </summary>
        public void BindDropDownListVolume()
        {
            VolumeBll bll = new VolumeBll();
            List<VolumeModel> volumeList = bll.GetAllVolumeList();
            // The placeholder's empty value is how Add and Update detect that no volume was
            // picked.
            DropDownListVolume.Items.Add(new ListItem("请选择类别...", ""));
            for (int i = 0; i < volumeList.Count; i++)
            {
                DropDownListVolume.Items.Add(new ListItem(volumeList[i].VName, volumeList[i].VID.ToString()));
            }
        }
    }
}
