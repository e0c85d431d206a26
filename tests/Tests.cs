/*
 * Tests network detection, the card database and the update service client with xUnit. All
 * database tests use CardDBAdapter on the same JS.db file in the base directory, so each test sets
 * up the table it reads. The update tests start Service.exe under mono for each using block, with
 * a version it treats as current, and kill it when the block ends. Client calls inside a block
 * therefore reach a live service, and calls made after it find none.
 */
using System;
using System.Diagnostics;
using Microsoft.Data.Sqlite;
using QiDian;
using QiDian.ServiceReference1;
using Xunit;

public class OnlineTests
{
    [Fact]
    public void ThisMachineIsOnline()
    {
        Assert.True(new Intnet().IsInterNet());
    }
}

public class CardDBTests
{
    private readonly CardDBAdapter db = new CardDBAdapter();

    [Fact]
    public void StoresAndReadsRowsInTheNamedTable()
    {
        // Dropping the table first lets reruns start from an empty table, since the file outlives
        // each run.
        Assert.True(db.sql_Execute("DROP TABLE IF EXISTS card"));
        Assert.True(db.sql_Execute("CREATE TABLE card (no TEXT)"));
        Assert.True(db.sql_Execute("INSERT INTO card VALUES ('A1'), ('B2')"));
        var rows = db.sql_Getlist("SELECT no FROM card ORDER BY no", "cards").Tables["cards"].Rows;
        Assert.Equal("A1,B2", rows[0][0] + "," + rows[1][0]);
    }

    [Fact]
    public void DatabaseFileIsEncrypted()
    {
        // Makes sure the file exists and holds a table before it is opened without the key.
        db.sql_Execute("CREATE TABLE IF NOT EXISTS card (no TEXT)");
        using (var plain = new SqliteConnection("Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "/JS.db"))
        {
            plain.Open();
            var ex = Assert.Throws<SqliteException>(() => new SqliteCommand("SELECT * FROM sqlite_master", plain).ExecuteScalar());
            Assert.Equal(26, ex.SqliteErrorCode); // SQLITE_NOTADB
        }
    }

    [Fact]
    public void BadStatementThrows()
    {
        Assert.Throws<SqliteException>(() => db.sql_Execute("NOT SQL"));
    }
}

public class UpdateServiceTests
{
    // The stand-in web service, saying that the given version is current, until disposed.
    private sealed class StandIn : IDisposable
    {
        private readonly Process service;

        public StandIn(string version)
        {
            service = Process.Start(new ProcessStartInfo("mono", "Service.exe " + version)
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
            service.StandardOutput.ReadLine(); // its first line says that it listens
        }

        public void Dispose() { service.Kill(); service.WaitForExit(); }
    }

    [Fact]
    public void GetUpdateSaysWhetherThisVersionIsCurrent()
    {
        using (new StandIn("1.0.0.0"))
            Assert.True(new Service1Client().getUpdate(Program.AssemblyFileVersion()));
        using (new StandIn("1.0.0.1"))
            Assert.False(new Service1Client().getUpdate(Program.AssemblyFileVersion()));
        // Both service processes have exited by now, so this call must fail.
        Assert.ThrowsAny<Exception>(() => new Service1Client().getUpdate(Program.AssemblyFileVersion()));
    }

    [Fact]
    public void OtherCallsReachTheService()
    {
        using (new StandIn("1.0.0.0"))
        {
            var client = new Service1Client();
            Assert.Equal(0, client.GetCpu("cpu", "hd", 1));
            Assert.False(client.getAct("cpu", "hd", "code"));
            Assert.True(client.getYijian("feedback"));
        }
    }
}
