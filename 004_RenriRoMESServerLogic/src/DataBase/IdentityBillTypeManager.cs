/*
 * Builds the SQL for the bill types in rBillType. With an empty Args.ValueString it lists all of
 * them; otherwise it lists only those that BaseIdentityRange grants to the given identity. The
 * method only builds the statement; if an exception occurs, the message goes to ErrorMsg and it
 * returns false.
 */
using System;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
public class IdentityBillTypeManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
{
    public IdentityBillTypeManager ( DataObject SqlDB , ref ArgsBase argsBase )
        :
        base( SqlDB , ref argsBase )
    {
    }

    public IdentityBillTypeManager ()
    {
    }

    protected override bool BeforeGetData ( ref string SQLStatement ,
                                          ref string ErrorMsg )
    {
        try
        {
            if ( Args.ValueString == string.Empty )
            {
                SQLStatement = "SELECT BillTypeID,BillTypeName FROM rBillType";
            }
            else
            {
                // A null ValueString fails the empty check and filters on IdentityID=''. Quotes in
                // the value are doubled before it is placed in the literal.
                SQLStatement = string.Format(
                  "SELECT a.BillTypeID,a.BillTypeName FROM rBillType a,BaseIdentityRange b WHERE a.BillTypeID=b.BillTypeID AND b.IdentityID='{0}' " , ( Args.ValueString ?? string.Empty ).Replace( "'" , "''" ) );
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
