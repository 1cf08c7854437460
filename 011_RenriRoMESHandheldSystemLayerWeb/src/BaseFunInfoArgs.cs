/*
 * Adds function definition fields to the common ArgsBase body, so the service can receive and
 * return them through GetData; it can be sent only because ArgsBase lists it in its XmlInclude
 * attributes.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class BaseFunInfoArgs : ArgsBase
    {
        public string FunName;
        public string MneMonic;
        public string FunKind;
        public string LastFunctionID;
        public string LastFunName;
        public string IsInterface;
        public string Remark;
        public string ErpFunID;
        public int MenuSeq;
        public string FunENName;
    }
}
