/*
 * Admin login. It looks up the user by name and rejects unknown or locked users. It compares the
 * MD5 of the entered password with the stored value. On success it stores the name and hash in
 * session and clears the error count. On failure it records the failed attempt through
 * AdminBll.UpdateErrorCount, restarting the count from 1 when an earlier run of three or more
 * failures is at least 15 minutes old.
 */
using SingleNovel.bll;
using SingleNovel.common;
using SingleNovel.model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SingleNovel.web.Admin
{
    public partial class login : System.Web.UI.Page
    {
        AdminBll bll = new AdminBll();
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            string name = txtUserName.Text.Trim();
            // The password is hashed without trimming, while the user name is trimmed, so leading
            // or trailing spaces in a password count.
            string pwd = MD5Hash.StrTOMD5(txtPassWord.Text);

            if (bll.IsExists(name))
            {
                if (!bll.IsLocked(name))
                {
                    AdminModel user = bll.GetAdminByAdminName(name);
                    if (user.PassWord == pwd)
                    {                        
                        // The session keys "admin" and "pwd" are the same ones logout.aspx and
                        // changepassword.aspx clear.
                        Session["admin"] = name;
                        Session["pwd"] = pwd;

                        Session.Timeout = 60;

                        // A successful login resets the error count to 0 while keeping the last
                        // error time unchanged.
                        bll.UpdateErrorCount(name, 0, user.LastErrorDateTime);

                        Response.Redirect("index.aspx");
                    }
                    else
                    {
                        DateTime lastErrorTime = user.LastErrorDateTime;
                        DateTime currentTime = DateTime.Now;
                        double diff = (currentTime - lastErrorTime).TotalMinutes;
                        int count = user.ErrorCount;
                        // For example, with 3 prior failures and the last one 20 minutes ago, the
                        // count restarts at 1. With 3 failures only 5 minutes ago, it becomes 4.
                        // With 1 failure at any age, it becomes 2. Each branch stamps the current
                        // time.
                        if (count >= 3 && diff >= 15)
                        {
                            bll.UpdateErrorCount(name, 1, DateTime.Now);
                        }
                        else
                        {
                            bll.UpdateErrorCount(name, count + 1, DateTime.Now);
                        }
                        Response.Write("<script>alert('密码错误，请重新输入！');window.location='login.aspx';</script>");
                    }
                }
                else
                {
                    // Reached when AdminBll.IsLocked reports the account as locked; no error count
                    // is updated on this path.
                    Response.Write("<script>alert('错误次数太多，15分钟内禁止登录');window.location='login.aspx';</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('无此用户');window.location='login.aspx';</script>");
            }
        }
    }
}
