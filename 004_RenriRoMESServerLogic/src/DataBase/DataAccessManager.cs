/*
 * A thin DataTableBase subclass. One constructor passes a DataObject and an ArgsBase by reference
 * to the base constructor, and the other does nothing.
 */
using Common.DataBase;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Pub.Args;
namespace RenriRo.MES.Server.Logic.DataBase
{
	public class DataAccessManager:DataTableBase
	{
        public DataAccessManager(DataObject SqlDB,ref ArgsBase argsBase) : base(SqlDB,ref argsBase){ }
        public DataAccessManager()
        { 

           
        }
        
	}
}
