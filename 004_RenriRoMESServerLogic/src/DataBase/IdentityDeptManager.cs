/*
 * Builds the SQL for departments from DeptInfo, joined to itself to show each parent department's
 * name. With no identity every department is listed; with an identity only departments linked in
 * BaseIdentityRange are returned. The column aliases become the result's column names, so callers
 * that read columns by name depend on them.
 */
using System;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
public class IdentityDeptManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
{
    public IdentityDeptManager ( DataObject SqlDB , ref ArgsBase argsBase )
        :
        base( SqlDB , ref argsBase )
    {
    }

    public IdentityDeptManager ()
    {
    }

    protected override bool BeforeGetData ( ref string SQLStatement ,
                                          ref string ErrorMsg )
    {
        try
        {
            if ( Args.ValueString == string.Empty )
            {
                // The LEFT JOIN keeps top-level departments. For them the parent name is NULL and
                // IsNull reports the parent ID as 0, while the filtered branch returns LastDeptID
                // as stored.
                SQLStatement = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱"+
                 ",IsNull(di.lastdeptid,0) 上級部門編號 " +
                 " FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";

            }
            else
            {
                SQLStatement = string.Format( 
                    "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,di.LastDeptID 上級部門編號 FROM DeptInfo di INNER JOIN BaseIdentityRange bir ON di.DeptID=bir.DeptID LEFT JOIN DeptInfo dil ON di.LastDeptID=dil.DeptID WHERE bir.IdentityID='{0}' " , ( Args.ValueString ?? string.Empty ).Replace( "'" , "''" ) );
            }
            return true;
        } catch ( Exception e )
        {
            ErrorMsg = e.Message;
            return false;
        }
    }
}
}
