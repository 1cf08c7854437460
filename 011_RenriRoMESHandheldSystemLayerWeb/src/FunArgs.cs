/*
 * Adds function fields plus an IdentityID to ArgsBase, so one request can pair a function entry
 * with an identity.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class FunArgs : ArgsBase
    {
        public string FunName;
        public string Mnemonic;
        public string LastFunID;
        public string FunKind;
        public string IsInterface;
        public string Remark;
        public int IdentityID;
    }
}
