/*
 * Base page for admin screens that hooks its own Load handler in the constructor. On each load it
 * requires both the "admin" and "pwd" session entries and otherwise sends the browser to the admin
 * login page.
 */
using System;
using System.Web;
using System.Web.UI;

namespace SingleNovel.common
{
    public class AdminPage : Page
    {
        public AdminPage()
        {
            this.Load += new EventHandler(AdminPage_Load);
        }

        protected void AdminPage_Load(object sender, EventArgs e)
        {
            //这种方法使用了继承技术
            if (!IsAdminLogin()) //判断是否已经登录
            {
                Response.Write("<script>location.href='/Admin/login.aspx'</script>");
                // Ending the response here stops the derived page's content from being written
                // after the redirect script.
                Response.End();
            }
        }

        public bool IsAdminLogin()
        {
            //检验是否登录时的判断
            if (Session["admin"] != null && Session["pwd"] != null)
            {
                return true;
            }
            return false;
        }
    }
}
