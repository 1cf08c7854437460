/*
 * Adds customer record fields to ArgsBase, all as strings, so one customer's data goes to or comes
 * back from the service as a single serialized object.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class CustomerArgs : ArgsBase
    {
        public string CompanyCode;
        public string CompanyName;
        public string ShortName;
        public string Phone;
        public string Address;
        public string Remark;
        public string CustType;
    }
}
