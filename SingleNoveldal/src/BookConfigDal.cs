/*
 * Stores the single row of site settings in SingleBook_BookConfig. IsExists reports how many rows
 * there are, so a caller can choose between Add, which inserts, and Update, which rewrites every
 * row. Both take their parameters from Paras, and GetBookConfig maps the first row back to a
 * model.
 */
using System.Data;
using System.Data.SqlClient;
using SingleNovel.model;

namespace SingleNovel.dal
{
    //网站配置只有一行,所以不需要ID
    public class BookConfigDal
    {
        public int Add(BookConfigModel model)
        {
            string sql = "insert into SingleBook_BookConfig(BookName, BookSubject, BookAuthor, BookKeywords, BookDescription, BookStatus, IsEnableVolume, IsEnableComment) values(@BookName, @BookSubject, @BookAuthor, @BookKeywords, @BookDescription, @BookStatus, @IsEnableVolume, @IsEnableComment)";
            // Add does not check for an existing row, so calling it when one exists leaves two
            // rows, and GetBookConfig then reads whichever comes first.
            return SqlHelper.ExecuteNonQuery(sql, Paras(model));
        }

        public int Update(BookConfigModel model)
        {
            // There is no WHERE clause, so every row is rewritten, which matches the one-row
            // design. On an empty table it returns 0, and nothing is saved until Add runs.
            string sql = "update SingleBook_BookConfig set BookName=@BookName, BookSubject=@BookSubject, BookAuthor=@BookAuthor, BookKeywords=@BookKeywords, BookDescription=@BookDescription, BookStatus=@BookStatus, IsEnableVolume=@IsEnableVolume, IsEnableComment=@IsEnableComment";
            return SqlHelper.ExecuteNonQuery(sql, Paras(model));
        }

        //获取配置,没有返回null
        public BookConfigModel GetBookConfig()
        {
            // There is no ORDER BY, so if more than one row exists, the database decides which one
            // comes first.
            DataTable dt = SqlHelper.ExecuteDataTable("select * from SingleBook_BookConfig", new SqlParameter[0]);
            if (dt.Rows.Count <= 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            BookConfigModel model = new BookConfigModel();
            model.BookName = (string)row["BookName"];
            model.BookSubject = (string)row["BookSubject"];
            model.BookAuthor = (string)row["BookAuthor"];
            model.BookKeywords = (string)row["BookKeywords"];
            model.BookDescription = (string)row["BookDescription"];
            model.BookStatus = (string)row["BookStatus"];
            // These direct casts need non-null values; a DBNull in any column throws
            // InvalidCastException.
            model.IsEnableVolume = (bool)row["IsEnableVolume"];
            model.IsEnableComment = (bool)row["IsEnableComment"];
            return model;
        }

        //配置的行数
        public int IsExists()
        {
            // Convert.ToInt32 accepts whatever numeric type the provider boxes for count(*). The
            // result is 0 before the first Add and 1 after it.
            return System.Convert.ToInt32(SqlHelper.ExecuteScalar("select count(*) from SingleBook_BookConfig", new SqlParameter[0]));
        }

        SqlParameter[] Paras(BookConfigModel model)
        {
            // These names must match the @ placeholders in both Add and Update; a null string
            // property is sent as NULL by SqlHelper.CreateCommand.
            SqlParameter[] paras ={
                                     new SqlParameter("@BookName",model.BookName),
                                     new SqlParameter("@BookSubject",model.BookSubject),
                                     new SqlParameter("@BookAuthor",model.BookAuthor),
                                     new SqlParameter("@BookKeywords",model.BookKeywords),
                                     new SqlParameter("@BookDescription",model.BookDescription),
                                     new SqlParameter("@BookStatus",model.BookStatus),
                                     new SqlParameter("@IsEnableVolume",model.IsEnableVolume),
                                     new SqlParameter("@IsEnableComment",model.IsEnableComment)
                                 };
            return paras;
        }
    }
}
