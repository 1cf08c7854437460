/*
 * Calls the server's web service class in-process. Each call sets the main and sub operation on an
 * args object, passes it by ref to Service.GetData, and reads the answer back from that same
 * variable. The tests cover login, department creation with its duplicate refusal, file upload
 * with listing and download, and identity scopes kept across repeated saves. Names are tagged with
 * the current Ticks so that repeated runs against the same database do not collide.
 */
using System;
using System.Data;
using Common.DataBase;
using Common.Xml;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.System;
using Xunit;

// Calls the web service class as the ASMX host does, against the database of scripts/server start.
public class ServiceTests
{
    /// <summary>
    /// GetData receives args by ref and reports on it (ReturnMsg, ReturnData, OperatorResult), so
    /// the variable returned holds the reply. Passing expected=false lets a test require a refusal,
    /// as the duplicate department does.
    /// </summary>
    private static ArgsBase Call(ArgsBase args, emMainOperationFunction main, emSubOperationFunction sub, bool expected = true)
    {
        args.MainOperationFunction = main;
        args.SubOperationFunction = sub;
        Assert.True(new Service().GetData(ref args) == expected, args.ReturnMsg);
        return args;
    }

    private static ArgsBase Login(string password)
    {
        return Call(new UserArgs { UserCardID = "admin", PassWord = password }, emMainOperationFunction.UserManager, emSubOperationFunction.VerifyPassword);
    }

    [Fact]
    public void LoginWithRightPasswordReturnsRights()
    {
        ArgsBase args = Login("888888");
        Assert.True(args.OperatorResult, args.ReturnMsg);
        // The column of the UserInfo table is read in lower case, as usercardid.
        Assert.Equal("admin", args.ReturnData.Tables["UserInfo"].Rows[0]["usercardid"].ToString());
        Assert.NotEmpty(args.ReturnData.Tables["UserPropedomAndInfo"].Rows);
    }

    [Fact]
    public void LoginWithWrongPasswordIsRefused()
    {
        ArgsBase args = Login("wrong");
        Assert.False(args.OperatorResult);
        Assert.Equal("用戶名或密碼不正確!", args.ReturnMsg);
    }

    [Fact]
    public void NewDeptIsListed()
    {
        // The full Ticks keep the name unique across runs, so the second NewData below is refused
        // only because of this test's first one.
        string name = "Dept" + DateTime.Now.Ticks;
        Assert.True(Call(new DeptArgs { DeptName = name }, emMainOperationFunction.DeptManager, emSubOperationFunction.NewData).OperatorResult);
        ArgsBase list = Call(new DeptArgs(), emMainOperationFunction.DeptManager, emSubOperationFunction.GetData);
        Assert.Single(list.ReturnData.Tables[0].Select("部門名稱='" + name + "'"));
        // The second NewData with the same name must return false, with a message containing the
        // duplicate text.
        Assert.Contains("已存在", Call(new DeptArgs { DeptName = name }, emMainOperationFunction.DeptManager, emSubOperationFunction.NewData, false).ReturnMsg);
    }

    [Fact]
    public void UploadedFileIsListedAndDownloaded()
    {
        string system = "Test" + DateTime.Now.Ticks;
        byte[] content = { 1, 2, 3, 250 };
        FileArgs file = new FileArgs { SystemName = system, FileName = "a.dll", Dir = "lib", UserID = "1", isMain = "0", Status = "0", Photo = content };
        Assert.True(Call(file, emMainOperationFunction.AutoUpdateManager, emSubOperationFunction.NewData).OperatorResult, file.ReturnMsg);
        // FileID was filled in on the upload args by the NewData call.
        FileArgs one = new FileArgs { SystemName = system, FileID = file.FileID };
        Assert.Equal("a.dll", ((FileArgs)Call(one, emMainOperationFunction.AutoUpdateManager, emSubOperationFunction.GetOneData)).FileName);

        Service service = new Service();
        DataSet ds = null;
        string error = null;
        // The list is read straight after NewData; the 0 argument and the ref DataSet and error
        // follow the service's signature.
        Assert.True(service.GetFileList(system, 0, ref ds, ref error), error);
        DataRow row = ds.Tables[0].Rows[0];
        Assert.Equal(new object[] { "a.dll", "lib" }, new[] { row["FileName"], row["Directory"] });
        int id = Convert.ToInt32(row["FileID"]);

        byte[] fs = null;
        Assert.True(service.DownloadFile(system, id, ref fs, ref error), error);
        Assert.Equal(content, fs);
        // GetFileDataList takes a comma-terminated ID list and returns the bytes in an Images
        // column.
        Assert.True(service.GetFileDataList(id + ",", ref ds, ref error), error);
        Assert.Equal(content, (byte[])ds.Tables[0].Rows[0]["Images"]);
    }

    [Fact]
    public void IdentityKeepsStockGroupAndBillTypeRangesOnNewAndUpdate()
    {
        // an identity saved with one stock, group and bill type in its scope, then saved again as read
        string tag = (DateTime.Now.Ticks % 100000000).ToString();
        // Direct database access, using the web config's connection string and a timeout of 60,
        // creates the stock, group and bill-type rows the identity will refer to.
        DataObject db = new DataObject(emDataBaseType.SqlServer, Config.GetWebUserConfig("ConnectionString"), 60);
        // The stock row's FInStockID is the numeric tag, and StockList below holds that number
        // rather than the S-prefixed StockID.
        Assert.True(db.Execute("INSERT INTO rStockInfo(StockID,FInStockID) VALUES('S" + tag + "'," + tag + ");INSERT INTO GroupInfo(GroupID) VALUES('G" + tag
            + "');INSERT INTO rBillType(BillTypeID) VALUES('B" + tag + "')"), db.NativeErrorMessage);
        IdentityArgs identity = new IdentityArgs { IdentityName = "R" + tag, Mnemonic = "", Remark = "", IDType = "0", FunID = "001001", UserID = "1" };
        identity.StockList.Add(tag);
        identity.GroupList.Add("G" + tag);
        identity.BillTypeList.Add("B" + tag);
        Call(identity, emMainOperationFunction.IdentityManager, emSubOperationFunction.NewData);
        // Two rounds: each reads the identity back, checks all three scope lists and saves it
        // unchanged, so the second round shows that the first update kept them.
        for (int save = 0; save < 2; save++)
        {
            IdentityArgs one = (IdentityArgs)Call(new IdentityArgs { IdentityID = identity.IdentityID }, emMainOperationFunction.IdentityManager, emSubOperationFunction.GetOneData);
            Assert.Equal(new object[] { tag, "G" + tag, "B" + tag }, new[] { one.StockList[0], one.GroupList[0], one.BillTypeList[0] });
            // UserID is set before each update; the rest of the read-back args go back exactly as
            // they came.
            one.UserID = "1";
            Call(one, emMainOperationFunction.IdentityManager, emSubOperationFunction.UpdateData);
        }
        Call(new IdentityArgs { IdentityID = identity.IdentityID, UserID = "1" }, emMainOperationFunction.IdentityManager, emSubOperationFunction.DeleteData);
        // Removes the helper rows by the same tag once the identity is deleted.
        db.Execute("DELETE rStockInfo WHERE FInStockID=" + tag + ";DELETE GroupInfo WHERE GroupID='G" + tag + "';DELETE rBillType WHERE BillTypeID='B" + tag + "'");
        db.Dispose();
    }
}
