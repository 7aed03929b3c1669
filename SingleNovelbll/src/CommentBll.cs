/*
 * Comment business layer: each method hands its arguments to one CommentDal held by the CommentBll
 * instance and returns that result untouched.
 */
using System.Collections.Generic;
using SingleNovel.model;
using SingleNovel.dal;

namespace SingleNovel.bll
{
    public class CommentBll
    {
        //声明数据访问层类实例
        CommentDal dal = new CommentDal();

        //发表评论
        public int Add(CommentModel model)
        {
            return dal.Add(model);
        }

        //删除评论
        public int Delete(int id)
        {
            return dal.Delete(id);
        }

        //修改评论
        public int Update(CommentModel model)
        {
            return dal.Update(model);
        }

        //获得单个评论的详细内容
        public CommentModel Details(int id)
        {
            return dal.Details(id);
        }

        //获得所有评论信息
        public List<CommentModel> GetAllComments()
        {
            return dal.GetAllComments();
        }

        //获取某小说下的所有评论信息
        public List<CommentModel> GetCommentsByBookID(int bookid)
        {
            // Filtering by book id happens in the data layer; no id check is made here.
            return dal.GetCommentsByBookID(bookid);
        }

        /// <summary>
        /// Paged list: pageIndex and pageSize pass through unchanged, and rowCount receives
        /// whatever the data layer assigns to its out parameter.
        /// </summary>
        public List<CommentModel> GetAllCommentList(int pageIndex, int pageSize, out int rowCount)
        {
            return dal.GetAllCommentList(pageIndex, pageSize, out rowCount);
        }
    }
}
