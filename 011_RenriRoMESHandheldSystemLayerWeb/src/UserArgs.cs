/*
 * Adds user account fields to ArgsBase, covering login state, password change, card ID,
 * department, group, contact data and terminal or work station IDs.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class UserArgs : ArgsBase
    {
        /// <summary>
        /// These lists serialize as untyped items, so they can only hold types the serializer
        /// knows.
        /// </summary>
        public object[] UserIdentityList;
        public string PassWord;
        public string NewPassWord;
        public string DeptID;
        public object[] IdentityIDInfoList;
        public string IPAddress;
        public string TerminalFunID;
        public string TerminalWorkID;
        public string WorkStationID;
        public object[] FunIDList;
        public bool IsLogined;
        public string ShiftList;
        public string WorkStationKindID;
        public string NewUserCardID;
        public string GroupID;
        public string Email;
        public string Tel;
        public string Mobile;
        public string IDType;
        public string PostsDate;
        public string UndergoDate;
        /// <summary>
        /// Unlike the object[] lists, this and ShiftList are single strings, so any list they carry
        /// has to be packed into text.
        /// </summary>
        public string UserIDList;
        public string IsLock;
        public bool IsUserExisted;
        public string DeptName;
        public string Level;
    }
}
