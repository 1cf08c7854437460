/*
 * Declares an internal class with no members or behaviour.
 */
namespace RenriRo.MES.Server.Logic.Pub
{
    class Base64Decoder
    {

    }
}
