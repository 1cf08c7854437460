/*
 * Exercises the base-data screens end to end against the running server, one CommandSet request
 * per step through the shared ClientTest.Send, which blocks until the reply event fires. Each test
 * creates rows under names built from Tag, reads them back through list and get-one calls, changes
 * them, then deletes them and checks that they are gone. Only the server connects the steps: row
 * keys come back from list columns or from reply fields and are fed into later requests. The
 * master-file test depends on processes the same test created.
 */
using System;
using System.Data;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.SystemLayer.WebService;
using Xunit;
using static ClientTest;

// Base-data screens 001001-001007 through 009 CommandSet, sent as the browse and edit forms send
// them (FrmBaseBrowse list/delete, FrmBaseEdit get-one/new/update), against the running server.
public class BaseDataTests
{
    /// <summary>
    /// Set once when the class is first used, so every test in a run shares it; it is the last
    /// eight digits of the tick count, with leading zeros dropped (ticks ending in 0012345678 give
    /// "12345678").
    /// </summary>
    private static readonly string Tag = (DateTime.Now.Ticks % 100000000).ToString();

    /// <summary>
    /// With ok true (the default), the call asserts that the request both ran and succeeded on the
    /// server. With false, it asserts that these were not both true, and null skips the check so a
    /// refusal can be inspected by the caller.
    /// </summary>
    private static ArgsBase Send(Action<CommandSet> send, bool? ok = true)
    {
        bool result;
        // ClientTest.Send has already asserted a zero error code and the echoed window handle 42,
        // so only the success flags are left to check here.
        ArgsBase reply = ClientTest.Send(send, out result);
        if (ok != null) Assert.True(ok == (result && reply.OperatorResult), reply.ReturnMsg);
        return reply;
    }

    /// <summary>
    /// Passes null so that a refused login returns its ReturnMsg instead of failing the test.
    /// </summary>
    private static ArgsBase Login(string card, string password)
    {
        return Send(c => c.Web_Login(Hwnd, card, password, ""), null);
    }

    private static DataTable List(emMainOperationFunction kind, string cond)
    {
        // Asks for page 1 with up to 50 rows, filtered by cond, a condition string that uses the
        // server's table aliases, and returns the first table of the reply.
        return Send(c => c.Web_GetData(Hwnd, kind, emCompressType.None, cond, 1, 50, "")).ReturnData.Tables[0];
    }

    /// <summary>
    /// New -> listed -> get one -> update -> get one -> delete -> no longer listed, for the
    /// single-name tables; returns nothing, asserts each step.
    /// </summary>
    private static void NameTableRoundTrip<T>(emMainOperationFunction kind, string listCond, Func<T, string> name, Action<T, string> setName,
        Func<T, int> id, Action<T, int> setId) where T : ArgsBase, new()
    {
        // The two prefixes keep the created name and the updated name apart, so the final list
        // call can only miss the row if the delete removed it.
        string first = "t" + Tag, second = "u" + Tag;
        T args = new T();
        setName(args, first);
        Send(c => c.Web_NewData(Hwnd, kind, args));
        // listCond holds {0} for the name; Assert.Single requires exactly one row with it, and
        // that row's "序號" column is the key used by every later request.
        DataRow[] rows = List(kind, string.Format(listCond, first)).Select();
        Assert.Single(rows);
        int key = Convert.ToInt32(rows[0]["序號"]);

        T one = new T();
        setId(one, key);
        Assert.Equal(first, name((T)Send(c => c.Web_GetOneData(Hwnd, kind, one))));
        T upd = new T();
        setId(upd, key);
        setName(upd, second);
        Send(c => c.Web_UpdateData(Hwnd, kind, upd));
        one = new T();
        setId(one, key);
        Assert.Equal(second, name((T)Send(c => c.Web_GetOneData(Hwnd, kind, one))));

        T del = new T();
        setId(del, key);
        Send(c => c.Web_DeleteData(Hwnd, kind, del));
        // The list is searched by the updated name because that is the row's name at the moment it
        // is deleted.
        Assert.Empty(List(kind, string.Format(listCond, second)).Rows);
    }

    [Fact]
    public void Processes_Machines_HaltReasons_AddEditDelete()
    {
        NameTableRoundTrip<WorkProcessArgs>(emMainOperationFunction.WorkProcess, "p.ProcessName='{0}'", a => a.m_sProcessName, (a, v) => a.m_sProcessName = v, a => a.m_nID, (a, v) => a.m_nID = v);
        NameTableRoundTrip<MachineArgs>(emMainOperationFunction.Machines, "m.MachineName='{0}'", a => a.m_sMachineName, (a, v) => a.m_sMachineName = v, a => a.m_nID, (a, v) => a.m_nID = v);
        NameTableRoundTrip<HaltReasonArgs>(emMainOperationFunction.HaltReason, "m.HaltReason='{0}'", a => a.m_sHaltReason, (a, v) => a.m_sHaltReason = v, a => a.m_nID, (a, v) => a.m_nID = v);
    }

    [Fact]
    public void MasterFiles_AddEditDelete_WithEmptyCavity()
    {
        // The name setter also fills cavity A with 2 and marks cavity B as null, so both the
        // create and the update requests carry an empty cavity B.
        NameTableRoundTrip<MasterFileArgs>(emMainOperationFunction.MasterFile, "mf.MasterFileNo='{0}'", a => a.m_sMasterFileNo,
            (a, v) => { a.m_sMasterFileNo = v; a.m_nMouldCarvityA = 2; a.m_bIsMouldCarvityBNull = true; }, a => a.m_nID, (a, v) => a.m_nID = v);
    }

    [Fact]
    public void MasterFileRouting_AddChangeDeleteStep()
    {
        // FrmMasterFileProcessEdit's steps on a new master file, with two processes of the list
        int id = ((MasterFileArgs)Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.MasterFile, new MasterFileArgs { m_sMasterFileNo = "r" + Tag }))).m_nID;
        // Creates processes named "r0" and "r1" followed by Tag.
        for (int i = 0; i < 2; i++)
            Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.WorkProcess, new WorkProcessArgs { m_sProcessName = "r" + i + Tag }));
        // In LIKE, "_" matches one character, so the pattern finds exactly the two processes just
        // made; sorting by "名稱" puts r0 in procs[0] and r1 in procs[1].
        DataRow[] procs = List(emMainOperationFunction.WorkProcess, "p.ProcessName LIKE 'r_" + Tag + "'").Select("", "名稱");
        int serial = ((MasterFileProcessArgs)Send(c => c.Web_GetMasterFileMaxSerial(Hwnd, id))).m_nProcessSerial;
        // A master file that has no steps yet is expected to get serial 1 for its first step.
        Assert.Equal(1, serial);
        // ValueString1 carries the step's process key followed by a comma.
        MasterFileProcessArgs step = new MasterFileProcessArgs { m_nMasterFileID = id, m_nProcessSerial = serial, ValueString1 = procs[0]["序號"] + ",", ValueString2 = "" };
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.MasterFileProcess, step));
        step.ValueString1 = procs[1]["序號"] + ",";
        Send(c => c.Web_UpdateData(Hwnd, emMainOperationFunction.MasterFileProcess, step));
        DataTable route = Send(c => c.Web_GetMasterFileProcess(Hwnd, id)).ReturnData.Tables[0];
        // A single route row naming r1 shows that the update replaced the step's process rather
        // than adding a second step.
        Assert.Equal("r1" + Tag, Assert.Single(route.Select())["ProcessName"]);

        // The step is removed before the master file and its processes are deleted, so the cleanup
        // runs in the reverse order of creation.
        Send(c => c.Web_DeleteMasterFileProcess(Hwnd, id, serial));
        Assert.Empty(Send(c => c.Web_GetMasterFileProcess(Hwnd, id)).ReturnData.Tables[0].Rows);
        Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.MasterFile, new MasterFileArgs { m_nID = id }));
        foreach (DataRow p in procs)
            Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.WorkProcess, new WorkProcessArgs { m_nID = Convert.ToInt32(p["序號"]) }));
    }

    [Fact]
    public void Departments_TreeAndAddEditDelete()
    {
        Assert.NotEmpty(Send(c => c.Web_ComMandGetData(Hwnd, emMainOperationFunction.DeptManager)).ReturnData.Tables[0].Select("部門名稱='管理部'"));
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.DeptManager, new DeptArgs { DeptName = "d" + Tag, LastDeptID = "1" }));
        DataRow row = List(emMainOperationFunction.DeptManager, "di.DeptName='d" + Tag + "'").Rows[0];
        Assert.Equal("管理部", row["上級部門名稱"]);
        string id = row["部門編號"].ToString();

        // An empty LastDeptID detaches the department from its parent, which the get-one call then
        // shows as "".
        Send(c => c.Web_UpdateData(Hwnd, emMainOperationFunction.DeptManager, new DeptArgs { DeptID = id, DeptName = "e" + Tag, LastDeptID = "" }));
        DeptArgs one = (DeptArgs)Send(c => c.Web_GetOneData(Hwnd, emMainOperationFunction.DeptManager, new DeptArgs { DeptID = id }));
        Assert.Equal("e" + Tag, one.DeptName);
        Assert.Equal("", one.LastDeptID);

        Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.DeptManager, new DeptArgs { DeptID = id, DeptName = "e" + Tag }));
        // The key is put into the condition unquoted, as a number.
        Assert.Empty(List(emMainOperationFunction.DeptManager, "di.DeptID=" + id).Rows);
    }

    [Fact]
    public void Users_IdentityGrantsAndRights_ShowAtNextLogin()
    {
        // an identity granted only 001004 (FrmIdentityEdit's save)
        IdentityArgs identity = new IdentityArgs { IdentityName = "i" + Tag, Mnemonic = "", Remark = "", IDType = "0", FunID = "001001",
            FunInfoList = new object[] { "001", "001004" }, DeptList = new object[0], StockList = new object[0], BillTypeList = new object[0] };
        // The identity grants only function 001004 under group 001; FunID names the screen that
        // saves it.
        Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.IdentityManager, identity));
        // The list is taken without a condition and filtered on the client by the "身份名稱" column to
        // find the new identity's key.
        string identityId = List(emMainOperationFunction.IdentityManager, "").Select("身份名稱='i" + Tag + "'")[0]["身份ID"].ToString();

        // the identities a user may grant (001002), also asked page by page
        Assert.Single(Send(c => c.Web_GetData(Hwnd, emMainOperationFunction.IdentityManager, emCompressType.None, "", 1, 50, "001002")).ReturnData.Tables[0].Select("身份ID=" + identityId));

        // FrmUserInfoEdit's new user with that identity
        string card = "c" + Tag;
        string userId = Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.UserManager, new UserArgs { UserCardID = card, UserName = card, DeptID = "1",
            Tel = "", Email = "", IsLock = "0", IdentityIDInfoList = new object[] { identityId }, WorkLogUserID = "1" })).UserID;
        Assert.Equal(userId, List(emMainOperationFunction.UserManager, "wu.UserCardID='" + card + "'").Rows[0]["用戶編號"].ToString());
        UserArgs user = (UserArgs)Send(c => c.Web_GetOneData(Hwnd, emMainOperationFunction.UserManager, new UserArgs { UserID = userId }));
        Assert.Equal(new object[] { identityId }, user.IdentityIDInfoList);
        // A new user signs in with 888888; the menu must hold the granted 001004 but not 001001,
        // which the identity did not grant.
        DataTable menu = Login(card, "888888").ReturnData.Tables["UserPropedomAndInfo"];
        Assert.Single(menu.Select("funid='001004'"));
        Assert.Empty(menu.Select("funid='001001'"));

        // FrmUserSetRight: made an operator (degree 3)
        DataSet ds = new DataSet();
        // The "Degree" table holds one row per user whose degree changes; here the user is set to
        // degree 3, which the next login reports in UserInfo.
        ds.Tables.Add("Degree").Columns.AddRange(new[] { new DataColumn("UserID"), new DataColumn("UserName"), new DataColumn("Degree") });
        ds.Tables[0].Rows.Add(userId, card, "3");
        Send(c => c.Web_SaveUserSetRight(Hwnd, ds, new System.Collections.ArrayList()));
        Assert.Equal("3", Login(card, "888888").ReturnData.Tables["UserInfo"].Rows[0]["degree"].ToString());

        // FrmUserInfoEdit's update: locked, no identities -> login refused
        user.IsLock = "1";
        user.IdentityIDInfoList = new object[0];
        user.WorkLogUserID = "1";
        Send(c => c.Web_UpdateData(Hwnd, emMainOperationFunction.UserManager, user));
        Assert.Equal("您無使用該系統的權限！", Login(card, "888888").ReturnMsg);

        // The user is deleted before its identity, which is still assigned to the user until then.
        Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.UserManager, new UserArgs { UserID = userId, UserName = card, WorkLogUserID = "1" }));
        Assert.Empty(List(emMainOperationFunction.UserManager, "wu.UserID=" + userId).Rows);
        Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.IdentityManager, new IdentityArgs { IdentityID = Convert.ToInt32(identityId) }));
    }
}
