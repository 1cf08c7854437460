/*
 * Builds the SQL for stores in rStockInfo, with the department name and the responsible worker
 * joined in. The two branches return different column sets. With no identity, every store is
 * listed with its parent store. With an identity, only stores whose FInStockID matches a
 * BaseIdentityRange row are listed, along with their FInStockID and user ID. Callers must read the
 * columns of the branch they triggered.
 */
using System;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
public class IdentityRangeManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
{
    public IdentityRangeManager ( DataObject SqlDB , ref ArgsBase argsBase )
        :
        base( SqlDB , ref argsBase )
    {
    }

    public IdentityRangeManager ()
    {
    }

    protected override bool BeforeGetData ( ref string SQLStatement ,
                                          ref string ErrorMsg )
    {
        try
        {
            if ( Args.ValueString == string.Empty )
            {
                // Keeps rows whose Property is NULL, empty or does not contain '委外'. The LEFT
                // JOINs keep stores with no department, parent or responsible user, and those
                // columns come back NULL.
                SQLStatement = "SELECT a.StockID AS 倉庫ID,a.Stock + ',' + a.ShortStockName + ',' + a.Stockname AS 倉庫名稱,a.Stock 工廠,a.ShortStockName AS 庫存地,b.deptname AS 部門名稱,a.Property AS 屬性 ,wug.UserName AS 倉庫負責人,wug.UserCardID AS 倉庫負責人工卡號,a.DeptID AS 部門ID,bir.stockid as 上級倉庫ID,bir.stockname AS 上級倉庫名稱 FROM rStockInfo a with(nolock) left JOIN DeptInfo b with(nolock) ON a.DeptID=b.DeptID left JOIN rStockInfo bir with(nolock) ON a.Parentstockid=bir.StockID  LEFT JOIN WorkUser wug with(nolock) ON a.userid=wug.UserID WHERE a.Property is null or a.Property ='' or charindex('委外',a.Property)=0  " ;
            }
            else
            {
                SQLStatement = string.Format(
                    "SELECT a.StockID AS 倉庫ID,a.Stockname AS 倉庫名稱,a.ShortStockName AS 簡稱,b.deptname AS 部門名稱,a.Property AS 屬性 ,wug.UserName AS 總負責人,wug.UserCardID AS 總負責人卡號,a.DeptID AS 部門ID,a.Finstockid AS 倉庫內碼,a.userid AS 負責人ID FROM rStockInfo a INNER JOIN BaseIdentityRange bir ON a.FInStockID=bir.FInStockID left JOIN DeptInfo b ON a.DeptID=b.DeptID  LEFT JOIN WorkUser wug ON a.userid=wug.UserID WHERE bir.IdentityID='{0}'" , ( Args.ValueString ?? string.Empty ).Replace( "'" , "''" ) );
            }
            return true;
        }
        catch ( Exception e )
        {
            ErrorMsg = e.Message;
            return false;
        }
    }

}
}
