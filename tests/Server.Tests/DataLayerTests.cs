/*
 * Runs the server's data layer against the database named in the web user config. xUnit creates
 * one DataObject per test instance and disposes it through IDisposable. The tests cover change
 * counts and error codes inside a transaction, rollback of a batch, image writes through a
 * non-public method reached by reflection, the error members set by a failing batch, and a
 * parameterised single-row read.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Common.DataBase;
using Common.Xml;
using RenriRo.MES.Server.Logic.DataBase;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using SelmeVel.PublicClass;
using Xunit;

// The server's data layer (007 DataObject, 003/004 managers, 004 DbSqlServer) against the database of scripts/server start.
public class DataLayerTests : IDisposable
{
    private static readonly string Conn = Config.GetWebUserConfig("ConnectionString");
    private readonly DataObject db = new DataObject(emDataBaseType.SqlServer, Conn, 60);

    public void Dispose()
    {
        db.Dispose();
    }

    private DataTable Query(string sql)
    {
        DataSet ds = new DataSet();
        // NativeErrorMessage becomes the failure text when the query fails.
        Assert.True(db.ExecuteReturnDS(sql, ref ds), db.NativeErrorMessage);
        return ds.Tables[0];
    }

    [Fact]
    public void TransactionCountsChangedRowsAndRollbackLeavesNothing()
    {
        // Ticks give a department name unique to this run.
        string name = "DL" + DateTime.Now.Ticks;
        Assert.True(db.BeginTransaction());
        Assert.True(db.Execute("INSERT INTO DeptInfo (DeptName) VALUES (N'" + name + "')"), db.NativeErrorMessage);
        // ChangeRows reports the last statement alone: 1 after each of the insert, the update and
        // the delete.
        Assert.Equal(1, db.ChangeRows);
        Assert.True(db.Execute("UPDATE DeptInfo SET DeptAbbr='t' WHERE DeptName='" + name + "'", true), db.NativeErrorMessage);
        Assert.Equal(1, db.ChangeRows);
        Assert.True(db.Execute("DELETE DeptInfo WHERE DeptName='" + name + "'"), db.NativeErrorMessage);
        Assert.Equal(1, db.ChangeRows);
        // With the extra true argument, an update that touches no row fails. After the delete, the
        // same update returns false and sets ErrCodeID.
        Assert.False(db.Execute("UPDATE DeptInfo SET DeptAbbr='t' WHERE DeptName='" + name + "'", true));
        Assert.Equal(55, db.ErrCodeID);
        // The commit still succeeds after the refused update; the net change is none, since the
        // row was deleted.
        Assert.True(db.CommitTransaction());

        Assert.True(db.BeginTransaction());
        Assert.True(db.ExecuteBatch(new ArrayList { "INSERT INTO DeptInfo (DeptName) VALUES (N'" + name + "')" }), db.NativeErrorMessage);
        // The row is visible before rollback, so Query on the same DataObject runs inside the
        // transaction.
        Assert.Single(Query("SELECT DeptID FROM DeptInfo WHERE DeptName='" + name + "'").Rows);
        Assert.True(db.RollBackTransaction());
        Assert.Empty(Query("SELECT DeptID FROM DeptInfo WHERE DeptName='" + name + "'").Rows);
    }

    [Fact]
    public void ImageWrittenAsParameterIsReadBack()
    {
        string id = "DL" + DateTime.Now.Ticks;
        ArgsBase args = new ArgsBase();
        DataTableBase table = new DataTableBase(db, ref args);
        // UpdateImages is non-public, so it is invoked by reflection with an empty first argument,
        // the ID, a type string, the bytes and the connection string.
        MethodInfo updateImages = typeof(DataTableBase).GetMethod("UpdateImages", BindingFlags.NonPublic | BindingFlags.Instance);
        try
        {
            byte[] first = { 0, 1, 2, 255 }, second = new byte[9000];
            // A fixed seed of 1 makes the 9000 bytes the same on every run.
            new Random(1).NextBytes(second);
            Assert.True((bool)updateImages.Invoke(table, new object[] { "", id, "test", first, Conn }));
            // The second call, with the type in a different case, must replace the first: exactly
            // one row remains and it holds the second array.
            Assert.True((bool)updateImages.Invoke(table, new object[] { "", id, "TEST", second, Conn }));
            DataTable images = Query("SELECT Images FROM rImages WHERE ImageID='" + id + "'");
            Assert.Equal(second, (byte[])Assert.Single(images.Select())["Images"]);
        }
        finally
        {
            // Cleanup runs even when an assertion fails.
            db.Execute("DELETE rimages WHERE imageid='" + id + "'");
        }
    }

    [Fact]
    public void SqlErrorReachesErrorMembers()
    {
        // The first statement changes nothing and is not an error; the second names a missing
        // table.
        ArrayList sqls = new ArrayList { "UPDATE DeptInfo SET DeptAbbr=DeptAbbr WHERE 1=0", "SELECT * FROM NoSuchTable" };
        Assert.False(db.ExecuteBatch(sqls));
        Assert.Equal(53, db.ErrCodeID);
        // ErrorLine counts statements from 1, so the failing second one gives 2, and ErrorSQL
        // holds its text.
        Assert.Equal(2, db.ErrorLine);
        Assert.Equal("SELECT * FROM NoSuchTable", db.ErrorSQL);
        Assert.Contains("NoSuchTable", db.NativeErrorMessage);
        // A query after the failed batch still succeeds, so the DataObject stays usable.
        Assert.Single(Query("SELECT DeptID FROM DeptInfo WHERE DeptID=1").Rows);
    }

    [Fact]
    public void DbSqlServerRunsParameterisedQuery()
    {
        DbSqlServer server = new DbSqlServer();
        server.SetConnectString(Conn);
        DataRow row;
        // The ID is bound as a SqlParameter rather than written into the SQL text.
        Assert.True(server.GetFirstDataRow(out row, "SELECT DeptID, DeptName FROM DeptInfo WITH(NOLOCK) WHERE DeptID=@DeptID",
            new[] { new SqlParameter("@DeptID", 1) }), server.GetLastErrorMessage());
        Assert.Equal(1, (int)row["DeptID"]);
        // Department 1 must exist with the name seeded for the server database.
        Assert.Equal("管理部", row["DeptName"]);
        server.Dispose();
    }
}
