/*
 * A DataTableBase subclass with no overrides. One of its two constructors passes the database
 * object and the shared args to the base.
 */
using System.Data.SqlClient;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;

using RenriRo.MES.Server.Logic.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
    public class LogicBase : DataTableBase
    {
        public LogicBase(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase): base(SqlDB, ref argsBase)
        { }
        public LogicBase()
        {

        }

    }
}
