/*
 * Wraps a Jet/Access database reached through OleDb behind static helpers, and loads site images
 * from it. Each helper opens the per-thread connection, runs one text command on the shared
 * per-thread command object, and closes the connection in a finally block. The reader helpers are
 * the exception: they leave the connection open, and closing the returned reader closes it.
 * PublicImages calls these helpers from its static constructor to fill static fields with a logo,
 * an index image and a table of slide rows.
 */
using System;
using System.Configuration;
using System.Web;
using System.Data.OleDb;
using System.Data;
namespace SyriTia.privates.classes
{
    public class SqlData
    {
        /// <summary>
        /// ThreadStatic gives each thread its own connection and command. There are no
        /// initializers, so both start null on each new thread and openConnection creates them
        /// lazily.
        /// </summary>
        [ThreadStatic]
        protected static OleDbConnection conn;
        [ThreadStatic]
        protected static OleDbCommand comm;
        public SqlData()
        {
        }

        /// <summary>
        /// Builds the connection string from the appSettings "AccessProvider", "Path" and "Pwd"
        /// only when the connection is closed, so repeated calls on an open connection do nothing.
        /// The path goes through HttpContext.Current.Server.MapPath, so this needs a current HTTP
        /// request.
        /// </summary>
        private static void openConnection()
        {
            if (conn == null)
            {
                conn = new OleDbConnection();
                comm = new OleDbCommand();
            }
            if (conn.State == System.Data.ConnectionState.Closed)
            {
                string path = ConfigurationManager.AppSettings["Path"];
                string pwd = ConfigurationManager.AppSettings["Pwd"];
                string accessProvider = ConfigurationManager.AppSettings["AccessProvider"];
                string connStr = accessProvider + ";Data Source=" +
                    HttpContext.Current.Server.MapPath(path) + ";Jet OLEDB:DataBase";
                // The password is appended directly after "Jet OLEDB:DataBase", completing the
                // key. For example, "abc" gives ";Jet OLEDB:DataBase Password='abc'". An empty or
                // missing setting leaves the bare key at the end of the string.
                if (!string.IsNullOrEmpty(pwd))
                {
                    connStr += " Password='" + pwd + "'";
                }
                conn.ConnectionString = connStr;
                comm.Connection = conn;
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // Callers receive a plain Exception that carries only the original message.
                    throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Acts only on an open connection. It disposes both the connection and the command, but
        /// the fields keep their references for the next openConnection on this thread.
        /// </summary>
        private static void closeConnection()
        {
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
                conn.Dispose();
                comm.Dispose();
            }
        }

        /// <summary>
        /// Runs a non-query and returns the affected row count. The connection is closed again
        /// whether the command succeeds or fails.
        /// </summary>
        public static int excuteSql(string sqlstr)
        {
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                return comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
        }
        /// <summary>
        /// OleDb binds parameters by position, so the order of parms must match the order of the ?
        /// markers in sqlstr. A null array runs the text with no parameters.
        /// </summary>
        public static int excuteSql(string sqlstr, params OleDbParameter[] parms)
        {
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                // The command is shared per thread, so parameters left from an earlier call are
                // cleared before adding new ones and cleared again afterwards.
                comm.Parameters.Clear();
                if (parms != null)
                {
                    foreach (OleDbParameter parm in parms)
                    {
                        comm.Parameters.Add(parm);
                    }
                }
                return comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                comm.Parameters.Clear();
                closeConnection();
            }
        }
        /// <summary>
        /// On failure the exception is swallowed and null is returned, so callers must check for
        /// null. On success the caller owns the reader and must close it to release the connection.
        /// </summary>
        public static OleDbDataReader dataReader(string sqlstr)
        {
            OleDbDataReader dr = null;
            try
            {
                openConnection();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                // CloseConnection ties the connection's lifetime to the reader, which is why no
                // finally block closes it here.
                dr = comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                try
                {
                    if (dr != null) dr.Close();
                    closeConnection();
                }
                catch
                {
                }
            }
            return dr;
        }
        /// <summary>
        /// Same as the returning overload, except that on failure dr keeps whatever value the
        /// caller passed in.
        /// </summary>
        public static void dataReader(string sqlstr, ref OleDbDataReader dr)
        {
            try
            {
                openConnection();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                dr = comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                try
                {
                    if (!(dr == null || dr.IsClosed)) dr.Close();
                }
                catch { 
                }
                finally { closeConnection(); }
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows.
        /// </summary>
        public static object executeScalar(string sqlstr)
        {
            object obj = null;
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                obj = comm.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
            return obj;
        }

        /// <summary>
        /// The adapter uses the shared command as its SelectCommand and fills a fresh DataSet while
        /// the connection is already open.
        /// </summary>
        public static DataSet dataSet(string sqlstr)
        {
            DataSet ds = new DataSet();
            OleDbDataAdapter oda = new OleDbDataAdapter();
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                oda.SelectCommand = comm;
                oda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
            return ds;
        }
        /// <summary>
        /// Fills the caller's existing DataSet, so tables and rows already in it are kept alongside
        /// the new results.
        /// </summary>
        public static void dataSet(string sqlstr, ref DataSet ds)
        {
            OleDbDataAdapter oda = new OleDbDataAdapter();
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                oda.SelectCommand = comm;
                oda.Fill(ds);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
        }
        public static DataTable dataTable(string sqlstr)
        {
            DataTable dt = new DataTable();
            OleDbDataAdapter oda = new OleDbDataAdapter();
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                oda.SelectCommand = comm;
                oda.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
            return dt;
        }
        /// <summary>
        /// Fills the caller's existing DataTable, merging the results into any columns and rows it
        /// already has.
        /// </summary>
        public static void dataTable(string sqlstr, ref DataTable dt)
        {
            OleDbDataAdapter oda = new OleDbDataAdapter();
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                oda.SelectCommand = comm;
                oda.Fill(dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
        }

        /// <summary>
        /// Returns the default view of the first table the query produces.
        /// </summary>
        public static DataView dataView(string sqlstr)
        {
            OleDbDataAdapter oda = new OleDbDataAdapter();
            DataView dv = new DataView();
            DataSet ds = new DataSet();
            try
            {
                openConnection();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                oda.SelectCommand = comm;
                oda.Fill(ds);
                dv = ds.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                closeConnection();
            }
            return dv;
        }

    }

    /// <summary>
    /// Holds site images read once per AppDomain. The static constructor fills these fields on
    /// first access to the class, and later calls to the public loaders refresh them.
    /// </summary>
    public class PublicImages
    {
        public static string logoPath;
        public static DataTable dt;
        public static string itemName;
        public static string imagePath;
        public static string url;
        static PublicImages()
        {
            GetLogoAndIndexImage();
            GetSlideImg();
        }
        /// <summary>
        /// One query fetches classid 1 (the logo) and classid 3 (the index image with its name and
        /// URL). If several rows share a classid, the last row read wins.
        /// </summary>
        public static void GetLogoAndIndexImage()
        {
            string _strsql = "Select itemname,imagepath,url,classid From public_item Where classid = 1 or classid = 3";
            OleDbDataReader dr = SqlData.dataReader(_strsql);
            if (dr != null)
            {
                int _classid;
                while (dr.Read())
                {
                    _classid = PublicClass.ToInt32(dr["classid"]);
                    if (_classid == 1)
                    {
                        logoPath = PublicClass.ToString(dr["imagepath"]);
                    }
                    else if (_classid == 3)
                    {
                        itemName = PublicClass.ToString(dr["itemname"]);
                        imagePath = PublicClass.ToString(dr["imagepath"]);
                        url = PublicClass.ToString(dr["url"]);
                    }
                }
                // Closing the reader also closes the connection, because dataReader opened it with
                // CommandBehavior.CloseConnection.
                dr.Close();
            }
        }
        /// <summary>
        /// Stores the classid 2 rows as the slide table, replacing the previous table on each call.
        /// </summary>
        public static void GetSlideImg()
        {
            string _strsql = "Select itemname,imagepath,url,classid From public_item Where classid = 2";
            dt = SqlData.dataTable(_strsql);
        }
    }
}
