/*
 * Admin comment list. GetAllCommentList returns one page of ten comments, chosen by the page query
 * value, and as a side effect fills pagestring with pager links from PageHelper. Because of that
 * side effect, pagestring holds its value only after GetAllCommentList has been called.
 */
using SingleNovel.bll;
using SingleNovel.common;
using SingleNovel.model;
using SingleNovel.Common;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace SingleNovel.web.Admin.comment
{
    public partial class list : SingleNovel.common.AdminPage
    {
        protected string pagestring = string.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        public List<CommentModel> GetAllCommentList()
        {
            int currentPage = 1;
            int size = 10;
            #region 获取当前页
            // A missing or non-numeric page value falls back to page 1. For example, "?page=abc"
            // gives 1 and "?page=3" gives 3.
            object obj = Request.QueryString["page"];
            if (obj == null)
                currentPage = 1;
            else
            {
                int tempPage = 1;
                if (int.TryParse(obj.ToString(), out tempPage))
                    currentPage = tempPage;
                else
                    currentPage = 1;
            }
            #endregion
            int totalCount;
            List<CommentModel> list = new CommentBll().GetAllCommentList(currentPage, size, out totalCount);
            

            // Page count is the ceiling of total over size. For example, 23 comments at 10 per
            // page gives 2.3, which rounds up to 3 pages.
            pagestring = PageHelper.CommentListPageString(currentPage, totalCount, (int)Math.Ceiling((double)totalCount / size));

            
            return list;

        }
    }
}
