/*
 * Logs in through CommandSet against a running server and checks the accepted reply and the
 * refused reply.
 */
using System;
using System.Threading;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;
using Xunit;

// Login through 012 CommandSet (Config.XML's Url) against the running server (scripts/server).
public class LoginTests
{
    /// <summary>
    /// The handle 42 is an arbitrary marker. The reply must carry it back in Hwnd, which ties the
    /// reply to this request. Both the result event and the exception event release the same wait.
    /// On an exception, reply stays null, so the NotNull check fails.
    /// </summary>
    private static ArgsBase Login(string card, string password)
    {
        CommandSet cmdSet = new CommandSet();
        ArgsBase reply = null;
        ManualResetEvent done = new ManualResetEvent(false);
        cmdSet.dgWebServiceResult += delegate(ArgsBase args) { reply = args; done.Set(); };
        cmdSet.OnWebServiceException += delegate(string msg) { done.Set(); };
        try
        {
            Assert.True(cmdSet.OpenWebService());
            cmdSet.Web_Login(new IntPtr(42), card, password);
            // Waits at most 60 seconds; Dispose in finally runs even when opening or waiting
            // fails.
            Assert.True(done.WaitOne(60000));
        }
        finally
        {
            cmdSet.Dispose();
        }
        Assert.NotNull(reply);
        Assert.Equal(42, reply.Hwnd);
        Assert.Equal(emSubOperationFunction.VerifyPassword, reply.SubOperationFunction);
        return reply;
    }

    [Fact]
    public void Login_RightPassword_ReturnsUserAndHandheldMenu()
    {
        ArgsBase reply = Login("admin", "888888");
        Assert.True(reply.OperatorResult);
        Assert.Equal("admin", reply.ReturnData.Tables["UserInfo"].Rows[0]["UserCardID"].ToString());
        // Filters the second returned table by kind, interface flag and the FunID range 800001 to
        // 800014, compared as strings; all 14 codes are expected.
        Assert.Equal(14, reply.ReturnData.Tables[1].Select("FunKind='2' AND IsInterface = '1' AND FunID >= '800001' AND FunID <= '800014'").Length);
    }

    [Fact]
    public void Login_WrongPassword_ReturnsServerMessage()
    {
        ArgsBase reply = Login("admin", "wrong");
        Assert.False(reply.OperatorResult);
        // The refusal text comes back from the server as ReturnMsg.
        Assert.Equal("用戶名或密碼不正確!", reply.ReturnMsg);
    }
}
