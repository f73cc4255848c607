/*
 * Static helpers run SQL text, or commands of a given CommandType with parameters, through ADO.NET
 * SqlClient against the "sqlCon" connection string from the application config. Each query method
 * first calls init, which puts a newly opened connection into the thread-static conn, then builds
 * a new SqlCommand in the thread-static cmd on that connection. The scalar, non-query, DataSet and
 * DataTable methods close the connection on the success path. The ExecuteReader methods return a
 * reader opened with CommandBehavior.CloseConnection, so the connection stays open until the
 * caller closes that reader. Because conn and cmd are per thread, each call on a thread overwrites
 * what the previous call on that thread left there.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
namespace ZalvaVel.Util
{
    public class SQLHelper
    {
        /// <summary>
        /// Read once, when the class is first touched; if "sqlCon" is absent from the config, the
        /// indexer yields null and this initializer throws, which surfaces as a
        /// TypeInitializationException on the first use of SQLHelper.
        /// </summary>
        public static string connstr = ConfigurationManager.ConnectionStrings["sqlCon"].ConnectionString;
        public SQLHelper() { }
        /// <summary>
        /// 一般用于查询
        /// </summary>
        [ThreadStatic]
        public static SqlCommand cmd = null;

        /// <summary>
        /// 一般用于爬虫 与本系统用同一数据库时调用
        /// </summary>
        [ThreadStatic]
        public static SqlConnection conn = null;
        /// <summary>
        /// 一般用于爬虫 与本系统用不同意数据库时调用
        /// </summary>
        /// <returns></returns>
        public static SqlConnection init()
        {
            
            // Every call builds a fresh SqlConnection from connstr, stores it in conn and returns
            // that same object, so callers may use either the return value or the field.
            try
            {
                conn = new SqlConnection(connstr);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
            }
            catch (Exception ex)
            {
                // Rethrows a plain Exception that carries only the original message.
                throw new Exception(ex.Message.ToString());
            }

            
            return conn;
        }
        /// <summary>
        /// 参数配置
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdParms"></param>
        private static void SetCommand(SqlCommand cmd, String cmdText, CommandType cmdType, SqlParameter[] cmdParms)
        {
            // Binds to the thread-static conn, so init must already have run on this thread.
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = cmdType;
            if (cmdParms != null)
            {
                // A SqlParameter can belong to only one command's collection at a time, which is
                // why callers clear the collection after running the command.
                cmd.Parameters.AddRange(cmdParms);
            }

        }
        /// <summary>
        /// 获取数据集合
        /// </summary>
        /// <param name="sqlstr">查询字符串</param>
        /// <returns>返回Dataset数据集合</returns>
        public static DataSet GetDataSet(string sqlstr)
        {
            DataSet ds = new DataSet();
            try
            {
                init();
                try
                {
                    // When Fill is given a connection that is already open, it leaves that
                    // connection open, so the finally block closes it even if Fill throws.
                    SqlDataAdapter sda = new SqlDataAdapter(sqlstr, conn);
                    sda.Fill(ds);
                }
                finally
                {
                    conn.Close();
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }

            return ds;
        }
        public static DataSet GetDataSet(string sqlstr, string tableName)
        {
            DataSet ds = new DataSet();
            try
            {
                init();
                SqlDataAdapter sda = new SqlDataAdapter(sqlstr, conn);
                // The filled DataTable is named tableName instead of the default "Table".
                sda.Fill(ds, tableName);
                conn.Close();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }

            return ds;
        }
        /// <summary>
        /// 增删改(一般用于爬虫) 与本系统采取不同数据库 调用
        /// </summary>
        /// <param name="cmdText"></param>
        public static void Update(string cmdText)
        {
            try
            {
                init();
                // Unlike the other methods, the bare throw below passes the original exception on
                // unchanged.
                cmd = new SqlCommand(cmdText, conn);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 增删改
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(String cmdText)
        {
            int result = 0;
            try
            {
                init();

                try
                {
                    cmd = new SqlCommand(cmdText, conn);
                    // Holds the number of rows affected; SqlClient returns -1 for statements such
                    // as SELECT that change no rows.
                    result = cmd.ExecuteNonQuery();
                }
                finally
                {
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }

            return result;
        }
        /// <summary>
        /// 增删改
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(String cmdText, CommandType cmdType, SqlParameter[] cmdParms)
        {
            int result = 0;
            try
            {
                init();

                cmd = new SqlCommand();

                SetCommand(cmd, cmdText, cmdType, cmdParms);
                result = cmd.ExecuteNonQuery();
                // Detaches the caller's SqlParameter objects so the same array can be added to
                // another command; this line is skipped if execution throws.
                cmd.Parameters.Clear();
                conn.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
            return result;
        }
        /// <summary>
        /// 广泛使用的查询方式
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static SqlDataReader ExecuteReader(String cmdText)
        {
            SqlDataReader dr;
            try
            {
                init();
                cmd = new SqlCommand(cmdText, conn);
                // CloseConnection ties the connection's life to the reader: the caller owns dr,
                // and closing it closes conn.
                dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }

            return dr;
        }
        /// <summary>
        /// 广泛使用的查询方式
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static SqlDataReader ExecuteReader(String cmdText, CommandType cmdType, SqlParameter[] cmdParms)
        {
            try
            {
                init();
                cmd = new SqlCommand();
                SetCommand(cmd, cmdText, cmdType, cmdParms);

                // The parameters are not cleared here, so output and return-value parameters in
                // cmdParms are filled in once the caller closes the reader.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 获取表
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(String cmdText)
        {
            DataTable dt = new DataTable();

            try
            {
                init();
                cmd = new SqlCommand(cmdText, conn);
                SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                try
                {
                    // Load reads every row and builds the columns from the reader's schema.
                    dt.Load(dr);
                }
                finally
                {
                    // Closing the reader also closes conn, through CloseConnection, even when Load
                    // fails.
                    dr.Close();
                }

            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message.ToString());
            }

            return dt;
        }
        /// <summary>
        ///  获取表
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(String cmdText, CommandType cmdType, SqlParameter[] cmdParms)
        {
            DataTable dt = new DataTable();
            try
            {
                init();
                cmd = new SqlCommand();
                SetCommand(cmd, cmdText, cmdType, cmdParms);
                SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                dt.Load(dr);
                dr.Close();

            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message.ToString());
            }

            return dt;
        }
        /// <summary>
        /// 统计行数--方式1
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static Object ExecuteScalar(String cmdText)
        {
            Object result;
            try
            {
                init();
                cmd = new SqlCommand(cmdText, conn);
                // Returns the first column of the first row: null when there are no rows, and
                // DBNull.Value when that cell is NULL; for example "SELECT COUNT(*) FROM t"
                // returns a boxed int.
                result = cmd.ExecuteScalar();
                conn.Close();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
            return result;


        }
        /// <summary>
        /// 统计行数--方式2
        /// </summary>
        /// <param name="cmdText"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public static Object ExecuteScalar(String cmdText, CommandType cmdType, SqlParameter[] cmdParms)
        {
            Object result;
            try
            {
                init();
                cmd = new SqlCommand();
                SetCommand(cmd, cmdText, cmdType, cmdParms);
                // Same result rules as the text-only overload, but the parameters stay attached to
                // cmd after the call.
                result = cmd.ExecuteScalar();
                conn.Close();

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message.ToString());
            }
            return result;


        }
    }
}
