/*
 * Reads and writes rows of SingleBook_Admin through SqlHelper for sign-in and account upkeep.
 * Login counts the rows whose name and password both match. UpdateErrorCount records failed
 * attempts by name, and Update rewrites a whole row by AdminID. GetAdmin and GetAdminByAdminName
 * both pass their DataTable through ToModel, which keeps only the first row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SingleNovel.model;

namespace SingleNovel.dal
{
    public class AdminDal
    {
        //返回用户名和密码都匹配的管理员个数
        public object Login(string username, string password)
        {
            // The password is compared exactly as passed with the stored PassWord column, so the
            // caller must pass the same form that is stored; the tests store a hash made by
            // MD5Hash.StrTOMD5.
            string sql = "select count(*) from SingleBook_Admin where UserName=@UserName and PassWord=@PassWord";
            SqlParameter[] paras ={
                                     new SqlParameter("@UserName",username),
                                     new SqlParameter("@PassWord",password)
                                 };
            // The count comes back boxed as object, just as the provider returns it, and 0 means
            // no match. Reading it through Convert.ToInt32, as BookConfigDal.IsExists does, works
            // whatever numeric type the provider boxes.
            return SqlHelper.ExecuteScalar(sql, paras);
        }

        //按AdminID修改管理员信息,返回匹配行数
        public int Update(AdminModel model)
        {
            // Every column is overwritten, so the model must carry current values for all of them,
            // not just the changed one. An unknown AdminID updates nothing and returns 0.
            string sql = "update SingleBook_Admin set UserName=@UserName, PassWord=@PassWord, ErrorCount=@ErrorCount, LastErrorDateTime=@LastErrorDateTime where AdminID=@AdminID";
            SqlParameter[] paras ={
                                     new SqlParameter("@UserName",model.UserName),
                                     new SqlParameter("@PassWord",model.PassWord),
                                     new SqlParameter("@ErrorCount",model.ErrorCount),
                                     new SqlParameter("@LastErrorDateTime",model.LastErrorDateTime),
                                     new SqlParameter("@AdminID",model.AdminID)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        //修改密码错误次数和最后出错时间
        public int UpdateErrorCount(string username, int errorcount, DateTime errortime)
        {
            // Keyed on UserName rather than AdminID, so it can run with only the typed name. An
            // unknown name changes no row and returns 0, and if several rows share the name, all
            // of them are updated.
            string sql = "update SingleBook_Admin set ErrorCount=@ErrorCount, LastErrorDateTime=@LastErrorDateTime where UserName=@UserName";
            SqlParameter[] paras ={
                                     new SqlParameter("@ErrorCount",errorcount),
                                     new SqlParameter("@LastErrorDateTime",errortime),
                                     new SqlParameter("@UserName",username)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        //网站管理员:AdminID最小的一行
        public AdminModel GetAdmin()
        {
            // The subquery picks the smallest AdminID. On an empty table min() is NULL, the outer
            // match finds nothing, and ToModel returns null.
            string sql = "select * from SingleBook_Admin where AdminID=(select min(AdminID) from SingleBook_Admin)";
            return ToModel(SqlHelper.ExecuteDataTable(sql, new SqlParameter[0]));
        }

        public AdminModel GetAdminByAdminName(string username)
        {
            // If several rows share the name, only the first row the database returns reaches the
            // model.
            string sql = "select * from SingleBook_Admin where UserName=@UserName";
            SqlParameter[] paras ={
                                     new SqlParameter("@UserName",username)
                                 };
            return ToModel(SqlHelper.ExecuteDataTable(sql, paras));
        }

        //第一行转为实体,没有数据返回null
        AdminModel ToModel(DataTable dt)
        {
            // Each cast is a direct unboxing, so every column must be non-null and of the matching
            // type; a DBNull value throws InvalidCastException rather than giving a default.
            if (dt.Rows.Count <= 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            AdminModel model = new AdminModel();
            model.AdminID = (int)row["AdminID"];
            model.UserName = (string)row["UserName"];
            model.PassWord = (string)row["PassWord"];
            model.ErrorCount = (int)row["ErrorCount"];
            model.LastErrorDateTime = (DateTime)row["LastErrorDateTime"];
            return model;
        }
    }
}
