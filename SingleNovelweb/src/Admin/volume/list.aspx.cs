/*
 * Admin volume list. Both fields are loaded when the page object is constructed. When volumes are
 * disabled in the book configuration, Page_Load clears the list and hides HyperLink1, so the
 * markup sees null and no link.
 */
using SingleNovel.bll;
using SingleNovel.common;
using SingleNovel.model;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.volume
{
    public partial class list : SingleNovel.common.AdminPage
    {
        /// <summary>
        /// The configuration and list are fetched on every request, before Page_Load runs, even
        /// when the list is discarded.
        /// </summary>
        protected BookConfigModel bookconfig = new BookConfigBll().GetBookConfig();
        protected List<VolumeModel> VolumeList = new VolumeBll().GetAllVolumeList();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!bookconfig.IsEnableVolume)
            {
                // The markup reading VolumeList must therefore handle null.
                VolumeList = null;
                HyperLink1.Visible = false;
            }
        }
    }
}
