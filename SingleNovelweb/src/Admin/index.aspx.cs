/*
 * Admin home page on the AdminPage base; its Page_Load is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin
{
    public partial class index : SingleNovel.common.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
