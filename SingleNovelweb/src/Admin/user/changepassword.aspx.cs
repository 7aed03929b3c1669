/*
 * Admin page for changing the login name and password of the account returned by
 * AdminBll.GetAdmin. The new password must be 6 to 16 characters and match the confirmation,
 * otherwise the request ends with an alert. A valid password is stored as its MD5 hash, the error
 * count is reset, and on a successful update the session is cleared so the admin must log in
 * again.
 */
using SingleNovel.bll;
using SingleNovel.common;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin.user
{
    public partial class changepassword : SingleNovel.common.AdminPage
    {
        AdminBll bll = new AdminBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // The user name box is prefilled once; on postback its edited value is what gets
                // saved.
                AdminModel model = this.bll.GetAdmin();
                txtUserName.Text = model.UserName;
            }
        }
        protected void btnEdit_Click(object sender, EventArgs e)
        {

            string userName = txtUserName.Text.Trim();
            string passWord = txtPassWord.Text;
            // For example, "abc12" (5 characters) or a 17-character password is rejected; length
            // is checked on the raw, untrimmed text.
            if (passWord.Length < 6 || passWord.Length > 16)
            {
                Response.Write("<script>alert('密码长度在6-16位之间');window.location='/admin/user/changepassword.aspx';</script>");
                Response.End();
            }
            else if (passWord != txtConfirmPassWord.Text)
            {
                Response.Write("<script>alert('两次输入的密码不一致');window.location='/admin/user/changepassword.aspx';</script>");
                Response.End();
            }
            else
            {
                // Hashing uses the same MD5Hash.StrTOMD5 as login.aspx, so the stored value
                // matches what login compares against.
                passWord = MD5Hash.StrTOMD5(passWord);
            }
            
            
            AdminModel model = new AdminModel();
            model.UserName = userName;
            model.PassWord = passWord;
            model.ErrorCount = 0;
            // The last error time and AdminID are re-read from the stored account so the update
            // targets the same record and keeps its lockout timestamp.
            model.LastErrorDateTime = this.bll.GetAdmin().LastErrorDateTime;
            model.AdminID = this.bll.GetAdmin().AdminID;


            int result = this.bll.Update(model);
            // Only an update result of exactly 1 clears the session; any other result leaves the
            // page without a message.
            if (result == 1)
            {
                Session["admin"] = null;
                Session["pwd"] = null;
                Response.Write("<script>alert('修改成功');window.location='/admin/login.aspx';</script>");
                Response.End();
            }
        }
    }
}
