/*
 * Master page for the admin area. It makes the book configuration available to its markup through
 * the bookconfig field. On each load it reads the object cached under "bookconfig" if one exists,
 * and otherwise fetches a fresh copy through BookConfigBll without caching it.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin
{
    public partial class admin : System.Web.UI.MasterPage
    {

        protected BookConfigModel bookconfig = new BookConfigModel();


        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Cache["bookconfig"] != null)
            {
                bookconfig = (BookConfigModel)this.Cache["bookconfig"];
            }
            else
            {
                bookconfig = new BookConfigBll().GetBookConfig();
            }
            
            
        }
    }
}
