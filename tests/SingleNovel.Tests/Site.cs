/*
 * Helpers shared by the tests that drive the admin back end only through its pages. Admin logs in
 * and returns the Browser whose session the later calls reuse, and every other helper takes that
 * Browser. Added items are found again by matching admin list tables with regexes keyed on their
 * unique names.
 */
using System;
using System.Text.RegularExpressions;

namespace SingleNovel.Tests
{
    // 测试共用的后台操作,全部经过网站页面
    public static class Site
    {
        public const string Password = "123456";

        public static Browser Admin()
        {
            var b = new Browser();
            b.Submit("/Admin/login.aspx", "btnLogin", "txtUserName", "admin", "txtPassWord", Password);
            return b;
        }

        public static string Unique(string prefix)
        {
            // Guid format N gives 32 hex digits without hyphens, so Unique("章") yields 章 followed
            // by 8 hex digits.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static System.Collections.Generic.KeyValuePair<string, string> Pair(string key, string value)
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(key, value);
        }

        public static string ClearCache(Browser b)
        {
            return b.Submit("/Admin/config/removecache.aspx", "btnClearCache");
        }

        // 保存分卷、评论开关,再清除缓存让前台读到新配置
        public static void Settings(Browser b, bool volume, bool comment)
        {
            b.Submit("/Admin/config/edit.aspx", "btnEdit", "chkIsEnableVolume", volume ? "on" : null, "chkIsEnableComment", comment ? "on" : null);
            ClearCache(b);
        }

        public static int AddChapter(Browser b, string title, string vid = null)
        {
            b.Submit("/Admin/book/edit.aspx?Action=Add", "btnButton", "txtTitle", title, "txtContent", "正文" + title, "DropDownListVolume", vid);
            // The id is read back by title from the admin list; if no row matches, the empty group
            // makes int.Parse throw.
            return int.Parse(Chapter(b, title).Groups[1].Value);
        }

        // 添加分卷,返回后台分卷列表中它的 VID
        public static string AddVolume(Browser b, string name)
        {
            b.Submit("/Admin/volume/edit.aspx?Action=Add", "Button1", "txtVName", name);
            // If no row matches, the empty group yields an empty string rather than an error.
            return Regex.Match(b.Get("/Admin/volume/list.aspx"), "<td>(\\d+)</td><td>" + name + "</td>").Groups[1].Value;
        }

        // 后台章节列表中的一行:ID、分卷、阅读量
        public static Match Chapter(Browser b, string title)
        {
            return Regex.Match(b.Get("/Admin/book/list.aspx"), "<td>(\\d+)</td><td>" + title + "</td><td>(\\d+)</td><td>(\\d+)</td>");
        }
    }
}
