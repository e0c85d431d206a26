/*
 * Runs SQL text against the encrypted SQLite file JS.db in the data directory, opening a fresh
 * connection for each call and closing it afterwards. sql_Getlist fills a new DataSet under the
 * given table name, and sql_Execute runs a statement without reading rows and returns true when
 * nothing throws. Both methods store their connection, adapter and command in instance fields, so
 * overlapping calls on one instance overwrite each other's connection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
namespace QiDian
{
    class CardDBAdapter
    {
        /// <summary>
        /// Static, so the last connection state text is shared by every instance.
        /// </summary>
        private static String state = null;
        private SQLiteConnection cn;
        private SQLiteDataAdapter sql_da;
        private SQLiteCommand sql_cmd;
        /// <summary>
        /// The |DataDirectory| token is resolved when the connection opens.
        /// </summary>
        private String sql_str = "Data Source=|DataDirectory|JS.db;";
        private void con_open()
        {
            cn = new SQLiteConnection(sql_str);
            // The key is set before Open so the encrypted file can be read.
            cn.SetPassword("DB_PASSWORD_PLACEHOLDER");//连接加密数据库
            cn.Open();
        }
        private void con_close()
        {
            cn.Close();
        }
        /// <param name="str"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataSet sql_Getlist(string str, string tableName)
        {
            try
            {
                con_open();//先打开连接数据库 把str（sql语句）传输到指向数据库请求数据
                sql_da = new SQLiteDataAdapter(str, cn);//它表示用于填充DataSet和更新DataTable的一组数据命令和一个数据库连接。 
                DataSet ds = new DataSet();//开辟dataset内存[把连过去的数据放到dataset中其实是开辟内存]
                // Fill creates the named table if it is absent and adds one row per result row; an
                // empty result still leaves the table with its columns.
                sql_da.Fill(ds, tableName);
                con_close();//关闭数据库连接
                return ds;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                con_close();
            }
        }
        /// <param name="str"></param>
        /// <returns></returns>
        public bool sql_Execute(string str)
        {
            try
            {
                con_open();//打开数据库
                state = cn.State.ToString();
                // The command runs only when the connection reports Open, but true is returned
                // either way unless an exception occurs.
                if (state == "Open")//如果数据库连接打开状态
                {
                    sql_cmd = new SQLiteCommand(str, cn);
                    sql_cmd.ExecuteNonQuery();
                    sql_cmd.Dispose();
                }
                con_close();
                return true;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                
                con_close();
            }
        }
    }
}
