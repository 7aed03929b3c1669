/*
 * Exercises the public reading pages end to end. Each test logs in through Site as admin, sets the
 * volume and comment switches, and creates uniquely named chapters, volumes or links through the
 * admin forms. It then fetches pages with a fresh Browser and matches exact HTML fragments.
 * Chapters from every test collect in the same site, so lookups go by unique title rather than by
 * position, except where the first listed row is wanted.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace SingleNovel.Tests
{
    public class ReaderTests
    {
        [Fact]
        public void HomeShowsChapterAndLinkAddedInAdmin()
        {
            var b = Site.Admin();
            Site.Settings(b, false, true);
            string title = Site.Unique("章"), site = Site.Unique("站");
            int id = Site.AddChapter(b, title);
            // Submit posts the add-link form, with field name and value pairs following the button
            // name; the URL also carries the unique site name, so both the href and the link text
            // can be matched.
            b.Submit("/Admin/link/edit.aspx?Action=Add", "btnButton", "txtSiteName", site, "txtSiteUrl", "http://example.org/" + site, "txtSort", "1", "txtContact", "qq");
            // The cache is cleared again after the new chapter and link exist, because Settings
            // only cleared it before they were added.
            Site.ClearCache(b);

            // A new Browser does not share the admin login, so the home page is fetched as an
            // anonymous reader.
            string home = new Browser().Get("/");
            Assert.Contains("<a href=\"/read/" + id + "\">" + title + "</a>", home);
            Assert.Contains("<a href=\"http://example.org/" + site + "\">" + site + "</a>", home);
        }

        [Fact]
        public void ReadShowsChapterAndNothingBeyondEitherEnd()
        {
            var b = Site.Admin();
            Site.Settings(b, false, true);
            string title = Site.Unique("章");
            int before = Site.AddChapter(b, Site.Unique("章"));
            int last = Site.AddChapter(b, title);
            // The first id cell on the admin chapter list is taken as the first chapter, whose
            // prev link must read 没有了; the newest chapter, last, must have no next chapter and
            // must point prev to before.
            int first = int.Parse(Regex.Match(b.Get("/Admin/book/list.aspx"), "<td>(\\d+)</td>").Groups[1].Value);

            var reader = new Browser();
            string page = reader.Get("/read/" + last);
            Assert.Contains("<h1>" + title + "</h1>", page);
            Assert.Contains("正文" + title, page);
            Assert.Contains("id=\"next\">没有了</a>", page);
            Assert.Contains("<a href=\"/read/" + before + "\" id=\"prev\">", page);
            Assert.Contains("id=\"prev\">没有了</a>", reader.Get("/read/" + first));
        }

        [Fact]
        public void UnknownChapterGoesBackHome()
        {
            var reader = new Browser();
            reader.Get("/read/987654321");
            // An id with no chapter must end on the home page, so the final URL path after any
            // redirect is checked to be /.
            Assert.Equal("/", reader.Url.AbsolutePath);
        }

        [Fact]
        public void VolumeListsItsChapters()
        {
            var b = Site.Admin();
            Site.Settings(b, true, true);
            string name = Site.Unique("卷"), title = Site.Unique("章");
            string vid = Site.AddVolume(b, name);
            int id = Site.AddChapter(b, title, vid);
            // Volumes are switched on only while the volume and its chapter are created; the
            // volume page is then fetched with the switch off.
            Site.Settings(b, false, true);

            string page = new Browser().Get("/volume/" + vid);
            Assert.Contains("<h1>" + name + "</h1>", page);
            Assert.Contains("<a href=\"/read/" + id + "\">" + title + "</a>", page);
        }

        [Fact]
        public void PostedCommentIsEncodedAndShownOnItsChapter()
        {
            var b = Site.Admin();
            Site.Settings(b, false, true);
            int id = Site.AddChapter(b, Site.Unique("章"));
            // Unique appends its suffix after the markup, so the text still holds tags that must
            // come back encoded.
            string text = Site.Unique("<b>评论</b>");

            var reader = new Browser();
            string json = reader.Post("/tools/addcomment.ashx", new[] { Site.Pair("username", "读者"), Site.Pair("content", text), Site.Pair("id", id.ToString()) });
            string encoded = System.Web.HttpUtility.HtmlEncode(text);
            var comment = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<System.Collections.Generic.Dictionary<string, object>>(json);
            // The handler's JSON must hold the HTML-encoded text, and the same encoded form must
            // appear on the chapter page.
            Assert.Equal(encoded, comment["Content"]);
            // JavaScriptSerializer returns small JSON numbers as int, so the boxed value compares
            // equal to id.
            Assert.Equal(id, comment["BookID"]);
            Assert.Contains(encoded, reader.Get("/read/" + id));
        }

        [Fact]
        public void HitsCountOnlyWithReferer()
        {
            var b = Site.Admin();
            Site.Settings(b, false, true);
            string title = Site.Unique("章");
            int id = Site.AddChapter(b, title);

            new Browser().Get("/tools/hits.ashx?id=" + id);
            // Group 3 of Chapter's match is the hit count: a request without the second argument
            // leaves it at 0, and the request that passes a /read/ page as the second argument
            // raises it to 1.
            Assert.Equal("0", Site.Chapter(b, title).Groups[3].Value);
            new Browser().Get("/tools/hits.ashx?id=" + id, "/read/" + id);
            Assert.Equal("1", Site.Chapter(b, title).Groups[3].Value);
        }
    }
}
