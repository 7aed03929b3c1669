/*
 * Checks the paging links that PageHelper.CommentListPageString builds for the admin comment list.
 * These are the empty placeholder, a window of at most ten page numbers, and first, previous, next
 * and last links only where they lead elsewhere.
 */
using SingleNovel.Common;
using Xunit;

namespace SingleNovel.Tests
{
    public class PageHelperTests
    {
        [Fact]
        public void NoRowsGiveOnlyThePlaceholder()
        {
            Assert.Equal("暂无数据", PageHelper.CommentListPageString(1, 0, 0));
        }

        [Fact]
        public void LinksShowATenPageWindowAndTheEnds()
        {
            string first = PageHelper.CommentListPageString(1, 25, 3);
            Assert.DoesNotContain("首 页", first);
            Assert.DoesNotContain("上一页", first);
            Assert.Contains("<a href=\"list.aspx?page=1\" class=\"current\">1</a>", first);
            Assert.Contains("<a href=\"list.aspx?page=3\">3</a>", first);
            Assert.DoesNotContain("page=4", first);
            Assert.Contains("<a href=\"list.aspx?page=2\">下一页</a>", first);

            // On page 12 of 30 the window runs from 8 to 17, four pages before the current one and
            // five after.
            string middle = PageHelper.CommentListPageString(12, 300, 30);
            Assert.Contains("<a href=\"list.aspx\">首 页</a>", middle);
            Assert.Contains("<a href=\"list.aspx?page=11\">上一页</a>", middle);
            Assert.Contains(">8</a>", middle);
            Assert.Contains(">17</a>", middle);
            Assert.DoesNotContain(">7</a>", middle);
            Assert.DoesNotContain(">18</a>", middle);
            Assert.Contains("<a href=\"list.aspx?page=30\">尾 页</a>", middle);

            // On the last page the window shifts back to keep ten numbers, 21 to 30, and the next
            // and last links are dropped.
            string last = PageHelper.CommentListPageString(30, 300, 30);
            Assert.Contains(">21</a>", last);
            Assert.DoesNotContain(">20</a>", last);
            Assert.DoesNotContain("下一页", last);
            Assert.DoesNotContain("尾 页", last);
        }
    }
}
