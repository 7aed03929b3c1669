/*
 * Logs the admin out by removing the "admin" and "pwd" session keys that login.aspx sets, then
 * redirects to the login page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin
{
    public partial class logout : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Remove("admin");
            Session.Remove("pwd");
            Response.Redirect("login.aspx");
        }
    }
}
