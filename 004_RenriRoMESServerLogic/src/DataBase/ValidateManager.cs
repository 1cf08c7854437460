/*
 * Exposes DataTableBase as a concrete class with both constructors; it overrides nothing, so all
 * behaviour comes from the base.
 */
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;
namespace RenriRo.MES.Server.Logic.DataBase
{
public class ValidateManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
{
    public ValidateManager ( DataObject SqlDB , ref ArgsBase argsBase )
        :
        base( SqlDB , ref argsBase )
    {
    }

    public ValidateManager ()
    {
    }
}
}
