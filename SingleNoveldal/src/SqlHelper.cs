/*
 * Runs every statement on a new connection built from the SingleNovel connection string and its
 * provider factory. Callers pass SqlParameter arrays, but only each name and value is copied into
 * the provider's own parameters. Each public method opens, runs and disposes its connection in one
 * call.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace SingleNovel.dal
{
    //数据库访问帮助类,连接串与数据提供程序由Web.config的SingleNovel连接串决定
    public static class SqlHelper
    {
        /// <summary>
        /// Static initializers run once, on first use. If the SingleNovel entry is missing, setting
        /// is null and reading ProviderName throws, so every later call fails with
        /// TypeInitializationException.
        /// </summary>
        static ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["SingleNovel"];
        static DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);

        //创建命令,把参数复制为数据提供程序自己的参数
        static DbCommand CreateCommand(DbConnection conn, string sql, SqlParameter[] paras)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            foreach (SqlParameter p in paras)
            {
                DbParameter para = cmd.CreateParameter();
                para.ParameterName = p.ParameterName;
                // Type, size and direction are not copied, so the provider infers them from the
                // value. A null value becomes DBNull.Value so that it is sent as SQL NULL.
                para.Value = p.Value ?? System.DBNull.Value;
                cmd.Parameters.Add(para);
            }
            return cmd;
        }

        static DbConnection Open()
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = setting.ConnectionString;
            conn.Open();
            return conn;
        }

        //执行增删改,返回受影响行数
        public static int ExecuteNonQuery(string sql, SqlParameter[] paras)
        {
            using (DbConnection conn = Open())
            {
                // The using block disposes the connection after the statement runs, even if it
                // throws.
                return CreateCommand(conn, sql, paras).ExecuteNonQuery();
            }
        }

        //执行查询,返回首行首列
        public static object ExecuteScalar(string sql, SqlParameter[] paras)
        {
            using (DbConnection conn = Open())
            {
                return CreateCommand(conn, sql, paras).ExecuteScalar();
            }
        }

        //执行查询,返回数据表
        public static DataTable ExecuteDataTable(string sql, SqlParameter[] paras)
        {
            using (DbConnection conn = Open())
            {
                DataTable dt = new DataTable();
                // Load reads every row before the using block closes the connection, so the
                // returned DataTable needs no open connection.
                dt.Load(CreateCommand(conn, sql, paras).ExecuteReader());
                return dt;
            }
        }
    }
}
