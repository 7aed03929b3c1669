/*
 * Builds the HTML pager for list.aspx. CommentListPageString joins first, previous, a window of up
 * to ten numbered page links, next and last links, each made by a helper that returns an empty
 * string at the matching boundary. Pages are 1-based and each link carries its number in the page
 * query parameter, except the first-page link, which goes to list.aspx with no query.
 */
using System.Linq;
using System.Text;
using System.Web;
namespace SingleNovel.Common
{
    /// <summary>
    /// 分页控件实现
    /// </summary>
    public class PageHelper
    {
        #region 连接串输出
        /// <summary>
        /// 输出html分页
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="rowCount"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        public static string CommentListPageString(int pageIndex, int rowCount, int pageCount)
        {
            StringBuilder sb = new StringBuilder();
            // With no rows only the no-data text is returned, and pageIndex and pageCount are not
            // read.
            if (rowCount <= 0)
            {
                return sb.Append("暂无数据").ToString();
            }
            sb.Append(" ");
            sb.Append(commentFirstPage(pageIndex));
            sb.Append(" ");
            sb.Append(commentPrevPage(pageIndex));
            sb.Append(" ");

            int start = 0;
            int lastpage = 0;
            // The window normally runs from four below to five above pageIndex, and near the end
            // it shifts to the last ten pages. Example: pageIndex 7 with pageCount 20 gives start
            // 3 and lastpage 12. pageIndex 18 gives start 11 and lastpage 23, which is cut to 20
            // below.
            start = ((pageIndex + 5) > pageCount) ? (pageCount - 9) : (pageIndex - 4);
            // Below page 5 the window is pinned to end at 10, so pageIndex 3 shows pages 1 to 10
            // once start is raised to 1.
            lastpage = (pageIndex < 5) ? 10 : (pageIndex + 5);
            if (start < 1) start = 1;
            // Clamping keeps the window within 1..pageCount. With pageCount 6 and pageIndex 3,
            // start -3 becomes 1 and lastpage 10 becomes 6.
            if (pageCount < lastpage) lastpage = pageCount;
            for (int i = start; i <= lastpage; i++)
            {
                // The current page's link is marked with the "current" CSS class.
                if (i == pageIndex)
                {
                    sb.Append(" ");
                    sb.Append(@"<a href=""");
                    sb.Append("list.aspx?page=");
                    sb.Append(i);
                    sb.Append(@""" class=""current"">" + i + "</a>");
                    sb.Append(" ");
                }
                else
                {
                    sb.Append(" ");
                    sb.Append(@"<a href=""");
                    sb.Append("list.aspx?page=");
                    sb.Append(i);
                    sb.Append(@""">" + i + "</a>");
                    sb.Append(" ");
                }
            }
            sb.Append(" ");
            sb.Append(commentNextPage(pageIndex, pageCount));
            sb.Append(" ");
            sb.Append(commentLastPage(pageCount, pageIndex));
            return sb.ToString();
        }
        #endregion

        #region 分页控件核心方法
        /// <summary>
        /// 输出首页链接
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static string commentFirstPage(int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Page 1 gets no first-page link.
            if (pageIndex == 1)
            {
                sb.Append("");
                return sb.ToString();
            }
            sb.Append(@"<a href=""");
            sb.Append("list.aspx");
            sb.Append(@""">首 页</a>");
            return sb.ToString();
        }
        /// <summary>
        /// 输出末页链接
        /// </summary>
        /// <param name="pageCount"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static string commentLastPage(int pageCount, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            if (pageCount == pageIndex)
            {
                sb.Append("");
                return sb.ToString();
            }
            sb.Append(@"<a href=""");
            sb.Append("list.aspx?page=" + pageCount);
            sb.Append(@""">尾 页</a>");
            return sb.ToString();
        }

        /// <summary>
        /// 输出上一页的链接
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static string commentPrevPage(int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Only pages after the first get a link, which points to pageIndex minus one.
            // Otherwise an empty string is returned.
            if (pageIndex > 1)
            {
                pageIndex--;
                sb.Append(@"<a href=""");
                sb.Append("list.aspx?page=");
                sb.Append(pageIndex);
                sb.Append(@""">上一页</a>");
                return sb.ToString();
            }
            else
            {
                pageIndex = 1;
            }
            sb.Append("");
            return sb.ToString();
        }


        /// <summary>
        ///输出下一页的链接
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        public static string commentNextPage(int pageIndex, int pageCount)
        {
            StringBuilder sb = new StringBuilder();
            if (pageIndex == pageCount)
            {
                sb.Append("");
                return sb.ToString();
            }
            // Past the last page the link is held at pageCount, so pageIndex 25 with pageCount 20
            // links to page 20.
            if (pageIndex < pageCount)
            {
                pageIndex++;
            }
            else
            {
                pageIndex = pageCount;
            }
            sb.Append(@"<a href=""");
            sb.Append("list.aspx?page=");
            sb.Append(pageIndex);
            sb.Append(@""">下一页</a>");
            return sb.ToString();
        }
        #endregion
    }
}
