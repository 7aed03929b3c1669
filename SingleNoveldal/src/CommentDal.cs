/*
 * Comment storage in SingleBook_Comment, where each row is tied to a chapter through CBookID and
 * carries text, date, user name and IP. All reads map rows through ToList. Details takes the first
 * row or null, and the list methods return the oldest first by CID. GetAllCommentList returns one
 * page, newest first, together with the overall count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SingleNovel.model;

namespace SingleNovel.dal
{
    public class CommentDal
    {
        public int Add(CommentModel model)
        {
            // CID is not sent, so model.CID has no effect on insert.
            string sql = "insert into SingleBook_Comment(CBookID, CContent, CAddDate, CUserName, CIP) values(@CBookID, @CContent, @CAddDate, @CUserName, @CIP)";
            SqlParameter[] paras ={
                                     new SqlParameter("@CBookID",model.CBookID),
                                     new SqlParameter("@CContent",model.CContent),
                                     new SqlParameter("@CAddDate",model.CAddDate),
                                     new SqlParameter("@CUserName",model.CUserName),
                                     new SqlParameter("@CIP",model.CIP)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        public int Delete(int id)
        {
            // Returns 1 when the comment existed and 0 otherwise.
            string sql = "delete from SingleBook_Comment where CID=@CID";
            SqlParameter[] paras ={
                                     new SqlParameter("@CID",id)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        //后台只修改评论内容,作者、日期和IP保持不变
        public int Update(CommentModel model)
        {
            string sql = "update SingleBook_Comment set CContent=@CContent where CID=@CID";
            SqlParameter[] paras ={
                                     new SqlParameter("@CContent",model.CContent),
                                     new SqlParameter("@CID",model.CID)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        //没有数据返回null
        public CommentModel Details(int id)
        {
            string sql = "select * from SingleBook_Comment where CID=@CID";
            SqlParameter[] paras ={
                                     new SqlParameter("@CID",id)
                                 };
            List<CommentModel> list = ToList(SqlHelper.ExecuteDataTable(sql, paras));
            return list.Count > 0 ? list[0] : null;
        }

        public List<CommentModel> GetAllComments()
        {
            return ToList(SqlHelper.ExecuteDataTable("select * from SingleBook_Comment order by CID", new SqlParameter[0]));
        }

        public List<CommentModel> GetCommentsByBookID(int bookid)
        {
            // Returns only the comments of one chapter, oldest first; an unknown chapter ID gives
            // an empty list.
            string sql = "select * from SingleBook_Comment where CBookID=@CBookID order by CID";
            SqlParameter[] paras ={
                                     new SqlParameter("@CBookID",bookid)
                                 };
            return ToList(SqlHelper.ExecuteDataTable(sql, paras));
        }

        //分页:第pageIndex页(从1开始),最新的在前;rowCount为评论总数
        public List<CommentModel> GetAllCommentList(int pageIndex, int pageSize, out int rowCount)
        {
            // Counted in its own query before the page is read, so rowCount covers all comments,
            // not just the ones returned.
            rowCount = Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from SingleBook_Comment", new SqlParameter[0]));
            // Worked example with 11 comments and pageSize 10: page 1 skips 0 and returns the 10
            // highest CIDs, and page 2 skips 10 and returns the single lowest. A page past the end
            // returns an empty list.
            string sql = "select * from SingleBook_Comment order by CID desc offset @Skip rows fetch next @Size rows only";
            // The skip is (pageIndex - 1) * pageSize, so page 3 of size 10 skips 20, while page 0
            // would give a skip of -10. pageIndex must therefore be at least 1 and pageSize
            // positive.
            SqlParameter[] paras ={
                                     new SqlParameter("@Skip",(pageIndex - 1) * pageSize),
                                     new SqlParameter("@Size",pageSize)
                                 };
            return ToList(SqlHelper.ExecuteDataTable(sql, paras));
        }

        List<CommentModel> ToList(DataTable dt)
        {
            List<CommentModel> list = new List<CommentModel>();
            foreach (DataRow row in dt.Rows)
            {
                CommentModel model = new CommentModel();
                // Any NULL column makes its direct cast throw InvalidCastException.
                model.CID = (int)row["CID"];
                model.CBookID = (int)row["CBookID"];
                model.CContent = (string)row["CContent"];
                model.CAddDate = (DateTime)row["CAddDate"];
                model.CUserName = (string)row["CUserName"];
                model.CIP = (string)row["CIP"];
                list.Add(model);
            }
            return list;
        }
    }
}
