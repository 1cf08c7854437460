/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
namespace RenriRo.MES.Server.Logic.Pub
{
    class Base64Encoder
    {
        public Base64Encoder()
        { }
    }
}
