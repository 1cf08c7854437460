/*
 * Builds the SQL for groups in GroupInfo: all groups when Args.ValueString is empty, otherwise
 * only the groups tied to that identity in BaseIdentityRange. If an exception occurs, its message
 * goes to ErrorMsg and the method returns false.
 */
using System;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
public class IdentityGroupManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
{
    public IdentityGroupManager ( DataObject SqlDB , ref ArgsBase argsBase )
        :
        base( SqlDB , ref argsBase )
    {
    }

    public IdentityGroupManager ()
    {
    }

    protected override bool BeforeGetData ( ref string SQLStatement ,
                                          ref string ErrorMsg )
    {
        try
        {
            if ( Args.ValueString == string.Empty )
            {
                SQLStatement = "SELECT GroupID,GroupName FROM GroupInfo";
            }
            else
            {
                // Quotes are doubled, so an identity of X'1 becomes the literal 'X''1'.
                SQLStatement = string.Format(
              "SELECT a.GroupID,a.GroupName FROM GroupInfo a,BaseIdentityRange b WHERE a.GroupID=b.GroupID AND b.IdentityID='{0}' " , ( Args.ValueString ?? string.Empty ).Replace( "'" , "''" ) );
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
