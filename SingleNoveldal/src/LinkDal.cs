/*
 * Friend-link records in SingleBook_Link, each holding a site name, URL, numeric Sort key and
 * contact. Add and Update share Paras, and Details returns the first matching row or null. GetAll
 * lists every link by Sort, and all reads map rows through ToList.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SingleNovel.model;

namespace SingleNovel.dal
{
    public class LinkDal
    {
        public int Add(LinkModel model)
        {
            // Paras also supplies @ID, which the insert never uses, so model.ID has no effect when
            // adding.
            string sql = "insert into SingleBook_Link(SiteName, SiteUrl, Sort, Contact) values(@SiteName, @SiteUrl, @Sort, @Contact)";
            return SqlHelper.ExecuteNonQuery(sql, Paras(model));
        }

        public int Delete(int id)
        {
            string sql = "delete from SingleBook_Link where ID=@ID";
            SqlParameter[] paras ={
                                     new SqlParameter("@ID",id)
                                 };
            // Returns 0 when no link has the ID.
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        public int Update(LinkModel model)
        {
            string sql = "update SingleBook_Link set SiteName=@SiteName, SiteUrl=@SiteUrl, Sort=@Sort, Contact=@Contact where ID=@ID";
            return SqlHelper.ExecuteNonQuery(sql, Paras(model));
        }

        //没有数据返回null
        public LinkModel Details(int id)
        {
            string sql = "select * from SingleBook_Link where ID=@ID";
            SqlParameter[] paras ={
                                     new SqlParameter("@ID",id)
                                 };
            List<LinkModel> list = ToList(SqlHelper.ExecuteDataTable(sql, paras));
            return list.Count > 0 ? list[0] : null;
        }

        //按排序列出全部
        public List<LinkModel> GetAll()
        {
            // ID breaks ties, so links with equal Sort come lowest ID first. For example, Sort 5
            // with ID 9 follows Sort 5 with ID 4 and precedes Sort 6 with ID 1.
            return ToList(SqlHelper.ExecuteDataTable("select * from SingleBook_Link order by Sort, ID", new SqlParameter[0]));
        }

        SqlParameter[] Paras(LinkModel model)
        {
            SqlParameter[] paras ={
                                     new SqlParameter("@SiteName",model.SiteName),
                                     new SqlParameter("@SiteUrl",model.SiteUrl),
                                     new SqlParameter("@Sort",model.Sort),
                                     new SqlParameter("@Contact",model.Contact),
                                     new SqlParameter("@ID",model.ID)
                                 };
            return paras;
        }

        List<LinkModel> ToList(DataTable dt)
        {
            List<LinkModel> list = new List<LinkModel>();
            foreach (DataRow row in dt.Rows)
            {
                LinkModel model = new LinkModel();
                model.ID = (int)row["ID"];
                model.SiteName = (string)row["SiteName"];
                model.SiteUrl = (string)row["SiteUrl"];
                // Sort must be a non-null integer; a DBNull in any column throws
                // InvalidCastException.
                model.Sort = (int)row["Sort"];
                model.Contact = (string)row["Contact"];
                list.Add(model);
            }
            return list;
        }
    }
}
