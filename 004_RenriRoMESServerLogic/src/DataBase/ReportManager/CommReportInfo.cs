/*
 * Defines a report data-table manager with only its two constructors, so all its behaviour is
 * inherited from DataTableBase.
 */
using Common.DataBase;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;

namespace RenriRo.MES.Server.Logic.DataBase.ReportManager
{
    public class CommReportInfo : DataTableBase
    {
        #region 構造
        public CommReportInfo(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {
        }

        public CommReportInfo()
            : base()
        {
        }
        #endregion
    }
}
