/*
 * Supplies search SQL to ShowDataCommandBase for each emShowDataFunction value. Only None is
 * handled, and it sets Sql to an empty string. Any other value leaves Sql exactly as the caller
 * passed it.
 */
using System.Data.SqlClient;


using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Pub.Args.DataBase;


namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class ShowDataCommand : ShowDataCommandBase
    {
        protected override void GetSearchSQL(emShowDataFunction ShowDataFun, ref string Sql, ArgsBase args)
        {
            switch (ShowDataFun)
            {
                case emShowDataFunction.None:
                    Sql = string.Empty;
                    break;
            }
        }





        #region 构造函数

        public ShowDataCommand()
        {
        }

        #endregion
    }
}
