/*
 * Chapter data access for SingleBook_Book, where each row holds a volume VID, title, content, date
 * and hit count. Single-row lookups go through First, which binds one @ID and takes the first row
 * of ToList. List queries order by ID, so chapter order follows ascending IDs. Add and Update
 * share Paras, and Hits bumps the read count in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SingleNovel.model;

namespace SingleNovel.dal
{
    public class BookDal
    {
        public int Add(BookModel model)
        {
            // Paras also supplies @ID, which this insert never refers to, so model.ID has no
            // effect when adding.
            string sql = "insert into SingleBook_Book(VID, Title, Content, AddDate, Hits) values(@VID, @Title, @Content, @AddDate, @Hits)";
            return SqlHelper.ExecuteNonQuery(sql, Paras(model));
        }

        //按ID修改所有列
        public int Update(BookModel model)
        {
            // All five columns are overwritten, including Hits and AddDate, so the model must
            // carry their current values or they are replaced.
            string sql = "update SingleBook_Book set VID=@VID, Title=@Title, Content=@Content, AddDate=@AddDate, Hits=@Hits where ID=@ID";
            return SqlHelper.ExecuteNonQuery(sql, Paras(model));
        }

        public int Delete(int id)
        {
            string sql = "delete from SingleBook_Book where ID=@ID";
            SqlParameter[] paras ={
                                     new SqlParameter("@ID",id)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras);
        }

        public BookModel Details(int id)
        {
            return First("select * from SingleBook_Book where ID=@ID", id);
        }

        //上一篇:ID比当前小的最近一章,没有返回null
        public BookModel GetPrev(int id)
        {
            // Example with IDs 3, 7 and 9: GetPrev(9) gives 7, and GetPrev(8) also gives 7 because
            // the given ID need not exist. GetPrev(3) finds no smaller ID, so max() is NULL, no
            // row matches and null is returned. Neighbours are found across all volumes, not
            // within one VID.
            return First("select * from SingleBook_Book where ID=(select max(ID) from SingleBook_Book where ID<@ID)", id);
        }

        //下一篇:ID比当前大的最近一章,没有返回null
        public BookModel GetNext(int id)
        {
            // Mirrors GetPrev: with IDs 3, 7 and 9, GetNext(3) gives 7 and GetNext(9) gives null.
            return First("select * from SingleBook_Book where ID=(select min(ID) from SingleBook_Book where ID>@ID)", id);
        }

        public bool IsExists(int id)
        {
            string sql = "select count(*) from SingleBook_Book where ID=@ID";
            SqlParameter[] paras ={
                                     new SqlParameter("@ID",id)
                                 };
            // True when at least one row has the ID; Convert.ToInt32 copes with whichever numeric
            // type count(*) is boxed as.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(sql, paras)) > 0;
        }

        public List<BookModel> GetAllBook()
        {
            return ToList(SqlHelper.ExecuteDataTable("select * from SingleBook_Book order by ID", new SqlParameter[0]));
        }

        public List<BookModel> GetBookByVID(int id)
        {
            // An unknown VID gives an empty list, never null.
            string sql = "select * from SingleBook_Book where VID=@VID order by ID";
            SqlParameter[] paras ={
                                     new SqlParameter("@VID",id)
                                 };
            return ToList(SqlHelper.ExecuteDataTable(sql, paras));
        }

        //阅读量加1,有行被修改返回true
        public bool Hits(int id)
        {
            // The increment happens inside the UPDATE, so Hits is never read first. An unknown ID
            // matches nothing and gives false.
            string sql = "update SingleBook_Book set Hits=Hits+1 where ID=@ID";
            SqlParameter[] paras ={
                                     new SqlParameter("@ID",id)
                                 };
            return SqlHelper.ExecuteNonQuery(sql, paras) > 0;
        }

        SqlParameter[] Paras(BookModel model)
        {
            SqlParameter[] paras ={
                                     new SqlParameter("@VID",model.VID),
                                     new SqlParameter("@Title",model.Title),
                                     new SqlParameter("@Content",model.Content),
                                     new SqlParameter("@AddDate",model.AddDate),
                                     new SqlParameter("@Hits",model.Hits),
                                     new SqlParameter("@ID",model.ID)
                                 };
            return paras;
        }

        //按ID查询的第一行,没有数据返回null
        BookModel First(string sql, int id)
        {
            SqlParameter[] paras ={
                                     new SqlParameter("@ID",id)
                                 };
            List<BookModel> list = ToList(SqlHelper.ExecuteDataTable(sql, paras));
            // ToList never returns null, so an empty result becomes null here, and rows beyond the
            // first are dropped.
            return list.Count > 0 ? list[0] : null;
        }

        List<BookModel> ToList(DataTable dt)
        {
            List<BookModel> list = new List<BookModel>();
            foreach (DataRow row in dt.Rows)
            {
                BookModel model = new BookModel();
                // Direct casts require every column to be non-null; one DBNull throws
                // InvalidCastException and aborts the whole list.
                model.ID = (int)row["ID"];
                model.VID = (int)row["VID"];
                model.Title = (string)row["Title"];
                model.Content = (string)row["Content"];
                model.AddDate = (DateTime)row["AddDate"];
                model.Hits = (int)row["Hits"];
                list.Add(model);
            }
            return list;
        }
    }
}
