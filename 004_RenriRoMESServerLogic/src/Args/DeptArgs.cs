/*
 * Extends ArgsBase with department fields: ID, name, LastDeptID, abbreviation, IsEnd flag,
 * ReaponseMan and nBillID.
 */
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class DeptArgs : ArgsBase
    {
        //Dept
        public string DeptID;
        public string DeptName;
        public string LastDeptID;
        public string DeptAbbr;
        public bool IsEnd;
        public string ReaponseMan;
        public string nBillID;
    }

}
