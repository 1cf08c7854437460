/*
 * Carries user-related values as public fields on an ArgsBase subclass, with no methods or checks
 * of its own. Code that fills or reads these fields must agree on their formats, since most of
 * them are plain strings.
 */
using System.Collections;
using RenriRo.MES.Server.Pub.Args;
using Common.DataBase;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// 員工傳遞參數類
    /// </summary>
    public class UserArgs :  ArgsBase
    {
        public ArrayList UserIdentityList ;
        public string  PassWord ;
        public string NewPassWord;
        public string DeptID;
        public ArrayList IdentityIDInfoList ;
        public string IPAddress;
        public string TerminalFunID ;
        public string TerminalWorkID ;
        public string WorkStationID ;
        public ArrayList FunIDList ;
        public bool IsLogined;
        public string ShiftList;
        public string WorkStationKindID ;
        public string NewUserCardID;
        public string GroupID;
        public string Email;
        public string Tel ;
        public string Mobile;
        public string IDType ;
        public string PostsDate;
        public string UndergoDate;
        public string UserIDList ;
        public string IsLock;
        public bool IsUserExisted;
        public string DeptName ;
        public string Level ;

        /// <summary>
        /// Leaves every field at its default: the strings and lists null, and the two bool flags
        /// false.
        /// </summary>
        public UserArgs()
        {
        }
    }
}
