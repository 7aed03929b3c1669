/*
 * Admin page for one volume. It fills the name field when a vid query value is present. The button
 * dispatches on the Action query value to add, rename or delete the volume through VolumeBll, then
 * redirects to list.aspx.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.volume
{
    public partial class edit : SingleNovel.common.AdminPage
    {
        VolumeBll bll = new VolumeBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Convert.ToInt32 throws FormatException on a non-numeric vid.
                if (Request.QueryString["vid"] != null)
                {
                    string id = Request.QueryString["vid"];
                    Show(Convert.ToInt32(id));
                }
            }
        }
        /// <summary>
        /// Each branch redirects after its write; an unknown or missing Action leaves the user on
        /// this page.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            string action = Request.QueryString["Action"];

            if (action == "Add")
            {
                this.Add();
                Response.Redirect("list.aspx");
            }
            else if (action == "Edit")
            {
                this.Update();
                Response.Redirect("list.aspx");
            }
            else if (action == "Delete")
            {
                this.Delete();
                Response.Redirect("list.aspx");
            }
            
        }

        protected void Add()
        {
            string vname = txtVName.Text.Trim();
            VolumeModel model = new VolumeModel();
            model.VName = vname;
            bll.Add(model);
        }

        /// <summary>
        /// Only the name is changed; the vid query value picks which volume.
        /// </summary>
        protected void Update()
        {
            string vname = txtVName.Text.Trim();
            string id = Request.QueryString["vid"];
            VolumeModel model = new VolumeModel();
            model.VName = vname;
            model.VID = Convert.ToInt32(id);
            bll.Update(model);
        }
        /// <summary>
        /// Deletes the volume named by vid; nothing here touches the chapters whose VID points at
        /// it.
        /// </summary>
        public void Delete()
        {
            string id = Request.QueryString["vid"];
            bll.Delete(Convert.ToInt32(id));
        }

        /// <summary>
        /// Copies the stored volume name into the text box.
        /// </summary>
        public void Show(int id)
        {
            VolumeModel model = bll.Details(id);
            txtVName.Text = model.VName;
        }

    }
}
