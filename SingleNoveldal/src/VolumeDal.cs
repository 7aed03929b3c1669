/*
 * Reads and writes volume records in the SingleBook_Volume table, and hands book lookups by volume
 * to BookDal. Each method builds parameterized SQL, runs it through SqlHelper and maps the
 * returned rows onto VolumeModel objects. The methods keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SingleNovel.model;
using System.Data.SqlClient;

namespace SingleNovel.dal
{
    public class VolumeDal
    {
        /// <summary>
        /// Only VName is inserted. The value from SqlHelper.ExecuteNonQuery is returned unchanged.
        /// </summary>
        public int Add(VolumeModel model)
        {
            string sql = "insert into SingleBook_Volume(VName) values(@VName)";
            SqlParameter[] paras={
                                     new SqlParameter("@VName",model.VName)
                                 };
            int result = SqlHelper.ExecuteNonQuery(sql, paras);

            return result;
        }
        public int Delete(int id)
        {
            // An id that matches no row deletes nothing and raises no error here.
            string sql = "delete FROM SingleBook_Volume WHERE VID = @VID";
            SqlParameter[] paras={
                                     new SqlParameter("@VID",id)
                                 };
            int result = SqlHelper.ExecuteNonQuery(sql, paras);
            return result;
        }
        public int Update(VolumeModel model)
        {
            // model.VID selects the row and VName is the only column changed, so an unset VID
            // updates whichever row has that key value.
            string sql = "update SingleBook_Volume set VName=@VName WHERE VID = @VID";
            SqlParameter[] paras={
                                    new SqlParameter("@VName",model.VName),
                                    new SqlParameter("@VID",model.VID)
                                 };
            int result = SqlHelper.ExecuteNonQuery(sql, paras);
            return result;
        }
        public VolumeModel Details(int id)
        {
            string sql = "select VID, VName from SingleBook_Volume where VID=@VID";
            SqlParameter[] paras={
                                   new SqlParameter("@VID",id)
                                 };
            System.Data.DataTable dt = SqlHelper.ExecuteDataTable(sql, paras);
            // No matching row gives null rather than an exception, so callers must check for null.
            if (dt.Rows.Count <= 0)
            {
                return null;
            }
            else if (dt.Rows.Count > 1)
            {
                // Several rows sharing one VID are treated as corrupt data and throw, rather than
                // silently taking the first.
                throw new Exception("有多条id=" + id + "的数据，请联系管理员解决！");
            }
            System.Data.DataRow row = dt.Rows[0];
            VolumeModel model = new VolumeModel();
            // These direct casts throw InvalidCastException if the column holds DBNull.
            model.VName = (string)row["VName"];
            model.VID = (int)row["VID"];
            return model;
        }
        public List<VolumeModel> GetAllVolumeList()
        {
            // The query has no placeholders, so an empty parameter array is passed. With no ORDER
            // BY, the row order is whatever the database returns.
            System.Data.DataTable dt = SqlHelper.ExecuteDataTable("select VID,VName from SingleBook_Volume", new SqlParameter[0]);
            List<VolumeModel> list = new List<VolumeModel>();
            // An empty table yields an empty list, never null.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow row = dt.Rows[i];
                VolumeModel model = new VolumeModel();
                model.VID = (int)row["VID"];
                model.VName = (string)row["VName"];
                list.Add(model);
            }
            return list;
        }
        public List<BookModel> GetBookListByVolumeID(int id)
        {
            // A new BookDal is created on each call.
            return new BookDal().GetBookByVID(id);
        }
    }
}
