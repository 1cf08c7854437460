using System;
using System.Configuration;
using System.Reflection;
using System.Threading;
using RenriRo.MES.Client;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.SystemLayer.WebService;
using Xunit;
using static ClientTest;

// one test at a time: the server numbers some new rows MAX(ID)+1 (MasterFile), so two classes adding
// at once collide
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Login and password change through 009 CommandSet (the client's appSettings) against the running
// server (scripts/server), as FrmLogin and FrmChangePass send them.
public class LoginTests
{
    private static ArgsBase Login(string card, string password)
    {
        bool res;
        ArgsBase reply = Send(c => c.Web_Login(Hwnd, card, password, ""), out res);
        Assert.True(res, reply.ReturnMsg);
        Assert.Equal(emMainOperationFunction.UserManager, reply.MainOperationFunction);
        Assert.Equal(emSubOperationFunction.VerifyPassword, reply.SubOperationFunction);
        return reply;
    }

    [Fact]
    public void Login_RightPassword_FillsUserStatus()
    {
        ArgsBase reply = Login("admin", "888888");
        Assert.True(reply.OperatorResult, reply.ReturnMsg);
        MySelfStatus status = new MySelfStatus();
        status.PopedomDataSet = reply.ReturnData;
        Assert.Equal("1", status.UserID);
        Assert.Equal("admin", status.UserCard);
        Assert.NotEmpty(reply.ReturnData.Tables["UserPropedomAndInfo"].Select("FunKind='1'"));
    }

    [Fact]
    public void Login_WrongPassword_ReturnsServerMessage()
    {
        ArgsBase reply = Login("admin", "wrong");
        Assert.False(reply.OperatorResult);
        Assert.Equal("用戶名或密碼不正確!", reply.ReturnMsg);
    }

    [Fact]
    public void ChangePassword_NewPasswordLogsIn()
    {
        // A user of its own (new users start with 888888), so other tests' admin logins are untouched.
        string card = "pw" + DateTime.Now.Ticks % 100000000;
        bool res;
        UserArgs user = new UserArgs { UserCardID = card, UserName = card, DeptID = "1", IsLock = "0", IdentityIDInfoList = new object[0] };
        ArgsBase made = Send(c => c.Web_NewData(Hwnd, emMainOperationFunction.UserManager, user), out res);
        Assert.True(made.OperatorResult);

        ArgsBase reply = Send(c => c.Web_ChangePassword(Hwnd, card, "wrong", "123456"), out res);
        Assert.False(res);
        Assert.Equal("用戶卡號或密碼不正確，請重輸！", reply.ReturnMsg);

        reply = Send(c => c.Web_ChangePassword(Hwnd, card, "888888", "123456"), out res);
        Assert.True(res && reply.OperatorResult, reply.ReturnMsg);
        Assert.True(Login(card, "123456").OperatorResult);
        Assert.False(Login(card, "888888").OperatorResult);

        Assert.True(Send(c => c.Web_ChangePassword(Hwnd, card, "123456", "888888"), out res).OperatorResult);
        Assert.True(Login(card, "888888").OperatorResult);
        Assert.True(Send(c => c.Web_DeleteData(Hwnd, emMainOperationFunction.UserManager, new UserArgs { UserID = made.UserID, UserName = card, WorkLogUserID = "1" }), out res).OperatorResult);
    }
}

// What the client test classes share (using static ClientTest): the configuration workaround, admin
// signed in as FrmLogin does (the CommandSet calls read Manager.m_mySelfStatus), and one request
// through 009 CommandSet awaited on its reply event.
public static class ClientTest
{
    public static readonly IntPtr Hwnd = new IntPtr(42);

    static ClientTest()
    {
        // Mono's System.Web puts its own configuration system in place when the first proxy is
        // built; in the test host that one no longer reads this test's .dll.config (the client
        // exe reads its exe.config either way), so the test host's own system is put back.
        FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        object own = configSystem.GetValue(null);
        new Service().Dispose();
        configSystem.SetValue(null, own);
        bool res;
        Manager.m_mySelfStatus = new MySelfStatus();
        Manager.m_mySelfStatus.PopedomDataSet = Send(c => c.Web_Login(Hwnd, "admin", "888888", ""), out res).ReturnData;
    }

    public static ArgsBase Send(Action<CommandSet> send, out bool invokeResult)
    {
        CommandSet cmdSet = new CommandSet();
        ArgsBase reply = null;
        bool result = false;
        ManualResetEvent done = new ManualResetEvent(false);
        cmdSet.dgWebServiceResult += delegate(bool res, ArgsBase args) { result = res; reply = args; done.Set(); };
        try
        {
            Assert.True(cmdSet.OpenWebService());
            send(cmdSet);
            Assert.True(done.WaitOne(60000));
        }
        finally
        {
            cmdSet.Dispose();
        }
        Assert.Equal(0, reply.ErrCodeID);
        Assert.Equal(42, reply.Hwnd);
        invokeResult = result;
        return reply;
    }
}
