/*
 * End-to-end tests that drive the running admin site through Browser and Site. They cover sign-in
 * and sign-out, the lock after wrong passwords, saving settings and clearing the cache, and
 * adding, editing and deleting chapters, volumes, links and comments, plus the password change.
 * All tests share one site and database. Tests that turn volumes on turn them off again before
 * asserting, so the next test starts with volumes off.
 */
using System;
using System.Text.RegularExpressions;
using MySqlConnector;
using SingleNovel.common;
using Xunit;

namespace SingleNovel.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// This is the redirect script admin pages send to visitors who are not signed in, so its
        /// presence means access was refused.
        /// </summary>
        const string LoginScript = "location.href='/Admin/login.aspx'";

        [Fact]
        public void SignInAndOutGuardAdminPages()
        {
            var b = new Browser();
            // A fresh Browser has no cookies, so the index page must answer with the redirect
            // script.
            Assert.Contains(LoginScript, b.Get("/Admin/index.aspx"));

            b.Submit("/Admin/login.aspx", "btnLogin", "txtUserName", "admin", "txtPassWord", Site.Password);
            // Url is the address after redirects, so this shows that sign-in landed on the index
            // page.
            Assert.Equal("/Admin/index.aspx", b.Url.AbsolutePath);
            string index = b.Get("/Admin/index.aspx");
            Assert.Contains("<a href=\"/Admin/logout.aspx\">", index);
            Assert.DoesNotContain(LoginScript, index);

            // The same Browser still holds its cookies, so being refused again proves that logging
            // out dropped the session.
            b.Get("/Admin/logout.aspx");
            Assert.Contains(LoginScript, b.Get("/Admin/index.aspx"));
        }

        [Fact]
        public void ThreeWrongPasswordsLockTheNameAndUnknownNamesAreRefused()
        {
            string name = Site.Unique("lock");
            // The account is inserted straight into the database with a hashed password, zero
            // errors and an old LastErrorDateTime, so the lock starts clear.
            using (var conn = new MySqlConnection("Server=127.0.0.1;Database=singlenovel;User ID=singlenovel;Password=singlenovel"))
            {
                conn.Open();
                var cmd = new MySqlCommand("insert into SingleBook_Admin(UserName, PassWord, ErrorCount, LastErrorDateTime) values(@UserName, @PassWord, 0, @Time)", conn);
                cmd.Parameters.AddWithValue("@UserName", name);
                cmd.Parameters.AddWithValue("@PassWord", MD5Hash.StrTOMD5("right-pass"));
                cmd.Parameters.AddWithValue("@Time", new DateTime(2000, 1, 1));
                cmd.ExecuteNonQuery();
            }
            var b = new Browser();
            // Each of the three wrong passwords gives the wrong-password message. The fourth
            // attempt, with the right password, must still be refused with the fifteen-minute lock
            // message and leave the Browser signed out.
            for (int i = 0; i < 3; i++)
                Assert.Contains("密码错误", b.Submit("/Admin/login.aspx", "btnLogin", "txtUserName", name, "txtPassWord", "wrong"));
            Assert.Contains("错误次数太多，15分钟内禁止登录", b.Submit("/Admin/login.aspx", "btnLogin", "txtUserName", name, "txtPassWord", "right-pass"));
            Assert.Contains(LoginScript, b.Get("/Admin/index.aspx"));

            // A name with no admin row gets the no-such-user message instead of a password error.
            Assert.Contains("无此用户", b.Submit("/Admin/login.aspx", "btnLogin", "txtUserName", Site.Unique("nobody"), "txtPassWord", "x"));
        }

        [Fact]
        public void SettingsAreSavedAndCacheIsCleared()
        {
            var b = Site.Admin();
            string author = Site.Unique("作者");
            // Passing null for chkIsEnableVolume removes the field from the post, which is how an
            // unchecked box is sent, while "on" ticks comments.
            b.Submit("/Admin/config/edit.aspx", "btnEdit", "txtBookAuthor", author, "chkIsEnableVolume", null, "chkIsEnableComment", "on");
            string page = b.Get("/Admin/config/edit.aspx");
            Assert.Contains("value=\"" + author + "\"", page);
            // The checkbox name may carry a naming-container prefix, hence the [^"]* before the
            // control ID.
            Assert.Matches("name=\"[^\"]*chkIsEnableComment\" checked=\"checked\"", page);
            Assert.DoesNotMatch("name=\"[^\"]*chkIsEnableVolume\" checked", page);

            // The home page is visited anonymously first, so that ClearCache has a cached
            // bookconfig to report as cleared. A fresh Browser then sees the new author.
            new Browser().Get("/");
            Assert.Contains("bookconfig已经被清除", Site.ClearCache(b));
            Assert.Contains("作者：" + author, new Browser().Get("/"));
        }

        [Fact]
        public void ChapterIsAddedEditedAndNeedsAVolumeWhenVolumesAreOn()
        {
            var b = Site.Admin();
            // Volumes are off and comments on, so a chapter can be saved without choosing a
            // volume.
            Site.Settings(b, false, true);
            string title = Site.Unique("章"), renamed = Site.Unique("新章");
            int id = Site.AddChapter(b, title);
            // Only the title is changed, and Submit posts every other field as the form already
            // holds it.
            b.Submit("/Admin/book/edit.aspx?Action=Edit&bookid=" + id, "btnButton", "txtTitle", renamed);
            Assert.Equal(id.ToString(), Site.Chapter(b, renamed).Groups[1].Value);
            // This check uses an anonymous Browser, so the chapter must be readable without
            // signing in.
            Assert.Contains("正文" + title, new Browser().Get("/read/" + id));

            Site.Settings(b, true, true);
            // With volumes on, an empty DropDownListVolume value must be rejected with the
            // volume-ID error.
            string page = b.Submit("/Admin/book/edit.aspx?Action=Add", "btnButton", "txtTitle", Site.Unique("章"), "txtContent", "x", "DropDownListVolume", "");
            // Settings are put back before the assertion, so a failure here does not leave volumes
            // on for later tests.
            Site.Settings(b, false, true);
            Assert.Contains("分卷ID错误！", page);
        }

        [Fact]
        public void VolumeIsAddedEditedAndDeleted()
        {
            var b = Site.Admin();
            Site.Settings(b, true, true);
            string name = Site.Unique("卷"), renamed = Site.Unique("新卷");
            string vid = Site.AddVolume(b, name);
            b.Submit("/Admin/volume/edit.aspx?Action=Edit&vid=" + vid, "Button1", "txtVName", renamed);
            // The list row shows the same ID cell followed by the new name, which proves the edit
            // kept the same vid.
            Assert.Contains("<td>" + vid + "</td><td>" + renamed + "</td>", b.Get("/Admin/volume/list.aspx"));
            // Delete goes through the edit page with Action=Delete and returns the list, which
            // must no longer hold the name; settings are reset before asserting.
            string list = b.Submit("/Admin/volume/edit.aspx?Action=Delete&vid=" + vid, "Button1");
            Site.Settings(b, false, true);
            Assert.DoesNotContain(renamed, list);
        }

        [Fact]
        public void LinkIsAddedEditedAndDeleted()
        {
            var b = Site.Admin();
            string name = Site.Unique("站"), renamed = Site.Unique("新站");
            // An empty Sort is refused with the sort-must-be-a-number message.
            Assert.Contains("排序必须为数字！", b.Submit("/Admin/link/edit.aspx?Action=Add", "btnButton", "txtSiteName", name, "txtSort", ""));
            b.Submit("/Admin/link/edit.aspx?Action=Add", "btnButton", "txtSiteName", name, "txtSiteUrl", "http://example.org/", "txtSort", "5", "txtContact", "qq");
            // The new link's ID is read from its list row, where the ID cell comes before the name
            // cell.
            string id = Regex.Match(b.Get("/Admin/link/list.aspx"), "<td>(\\d+)</td><td>" + name + "</td>").Groups[1].Value;
            b.Submit("/Admin/link/edit.aspx?Action=Edit&id=" + id, "btnButton", "txtSiteName", renamed);
            // Only the name was changed, so the URL, sort 5 and contact qq must come through
            // unchanged from the form.
            Assert.Contains("<td>" + id + "</td><td>" + renamed + "</td><td>http://example.org/</td><td>5</td><td>qq</td>", b.Get("/Admin/link/list.aspx"));
            Assert.DoesNotContain(renamed, b.Submit("/Admin/link/edit.aspx?Action=Delete&id=" + id, "btnButton"));
        }

        [Fact]
        public void CommentIsEditedKeepingItsAuthorDeletedAndPaged()
        {
            var b = Site.Admin();
            Site.Settings(b, false, true);
            int chapter = Site.AddChapter(b, Site.Unique("章"));
            string author = Site.Unique("读者"), text = Site.Unique("评论"), edited = Site.Unique("改");
            // Eleven comments from anonymous Browsers, numbered 0 to 10, so that the list spills
            // onto a second page.
            for (int i = 0; i < 11; i++)
                new Browser().Post("/tools/addcomment.ashx", new[] { Site.Pair("username", author), Site.Pair("content", text + i), Site.Pair("id", chapter.ToString()) });

            string first = b.Get("/Admin/comment/list.aspx");
            Assert.Contains(text + "10", first);
            // Newest first: comment 10 is on page 1 and comment 0 only on page 2. The trailing <
            // pins the match to the end of the cell text.
            Assert.DoesNotContain(text + "0<", first);
            Assert.Contains("<a href=\"list.aspx?page=2\">下一页</a>", first);
            Assert.Contains(text + "0<", b.Get("/Admin/comment/list.aspx?page=2"));

            // The comment ID is taken from the HTML-encoded edit link, where & appears as &amp;.
            string cid = Regex.Match(first, text + "10</td><td><a href=\"edit.aspx\\?Action=Edit&amp;id=(\\d+)\"").Groups[1].Value;
            b.Submit("/Admin/comment/edit.aspx?Action=Edit&id=" + cid, "btnButton", "txtCContent", edited);
            // The row must still show the original author next to the new text, matching
            // CommentDal.Update, which changes only the content.
            Assert.Matches("<td>" + author + "</td><td>[^<]+</td><td>" + edited + "</td>", b.Get("/Admin/comment/list.aspx"));

            // Delete is a GET on the edit page, and the returned list must no longer contain the
            // edited text.
            Assert.DoesNotContain(edited, b.Get("/Admin/comment/edit.aspx?Action=Delete&id=" + cid));
        }

        [Fact]
        public void PasswordChangeChecksLengthAndConfirmationThenSignsOut()
        {
            var b = Site.Admin();
            // A five-character password is below the 6 to 16 length rule.
            Assert.Contains("密码长度在6-16位之间", b.Submit("/Admin/user/changepassword.aspx", "btnEdit", "txtPassWord", "12345"));
            Assert.Contains("两次输入的密码不一致", b.Submit("/Admin/user/changepassword.aspx", "btnEdit", "txtPassWord", "1234567", "txtConfirmPassWord", "7654321"));
            // The password is set back to Site.Password so other tests can still sign in. A
            // successful change ends the session, and a new Site.Admin() sign-in must then work.
            Assert.Contains("修改成功", b.Submit("/Admin/user/changepassword.aspx", "btnEdit", "txtPassWord", Site.Password, "txtConfirmPassWord", Site.Password));
            Assert.Contains(LoginScript, b.Get("/Admin/index.aspx"));
            Assert.DoesNotContain(LoginScript, Site.Admin().Get("/Admin/index.aspx"));
        }
    }
}
