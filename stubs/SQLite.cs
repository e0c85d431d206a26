// Stand-in for System.Data.SQLite, whose builds served here can't encrypt on Linux: only the members
// CardDBAdapter calls, handing the work to Microsoft.Data.Sqlite over SQLite3 Multiple Ciphers.
using System.Text;
using Microsoft.Data.Sqlite;

namespace System.Data.SQLite
{
    // Not pooled, as in System.Data.SQLite: Close closes the file, and every Open sets the key anew.
    public class SQLiteConnection : SqliteConnection
    {
        private string password;
        public SQLiteConnection(string connectionString) : base(ExpandDataDirectory(connectionString) + ";Pooling=False") { }

        // |DataDirectory| is the AppDomain's "DataDirectory" value, else the application's base directory.
        private static string ExpandDataDirectory(string s)
        {
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            return s.Replace("|DataDirectory|", dir.TrimEnd('/', '\\') + IO.Path.DirectorySeparatorChar);
        }

        public void SetPassword(string password) { this.password = password; }
        public override void Open()
        {
            base.Open();
            if (password == null) return;
            // rc4 is System.Data.SQLite's own encryption format.
            using (var cmd = new SqliteCommand("PRAGMA cipher = 'rc4'", this)) cmd.ExecuteNonQuery();
            SqliteException.ThrowExceptionForRC(SQLitePCL.raw.sqlite3_key(Handle, Encoding.UTF8.GetBytes(password)), Handle);
        }
    }

    public class SQLiteCommand : SqliteCommand
    {
        public SQLiteCommand(string sql, SQLiteConnection cn) : base(sql, cn) { }
    }

    public class SQLiteDataAdapter
    {
        private readonly SQLiteCommand cmd;
        public SQLiteDataAdapter(string sql, SQLiteConnection cn) { cmd = new SQLiteCommand(sql, cn); }
        public int Fill(DataSet ds, string tableName)
        {
            using (var reader = cmd.ExecuteReader()) ds.Load(reader, LoadOption.OverwriteChanges, tableName);
            return ds.Tables[tableName].Rows.Count;
        }
    }
}
