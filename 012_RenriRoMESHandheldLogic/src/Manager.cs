using System.Data;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld.Logic
{
    /// <summary>
    /// 发送数据委托: raised by CommandSet.SendData with each request it has queued.
    /// </summary>
    public delegate void Delegate_OnSendRequest(ArgsBase args);

    /// <summary>
    /// 当前登录操作员: filled by the login screen from the server's reply.
    /// </summary>
    public class MySelfStatus
    {
        public string UserID;
        public string UserCard;
        /// <summary>
        /// VerifyPassword's reply: Tables[0] UserInfo, Tables[1] the user's functions (menu).
        /// </summary>
        public DataSet PopedomDataSet;
    }

    /// <summary>
    /// The program's single command set and logged-in operator, shared by every screen.
    /// </summary>
    public static class Manager
    {
        public static CommandSet CmdSet = new CommandSet();
        public static MySelfStatus m_mySelfStatus = new MySelfStatus();
    }
}
