/*
 * Admin chapter list page on the AdminPage base; its Page_Load is empty, so nothing is prepared
 * here.
 */
using SingleNovel.bll;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.book
{
    public partial class list : SingleNovel.common.AdminPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
