/*
 * Adds identity fields and several related lists to ArgsBase for exchange with the service.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class IdentityArgs : ArgsBase
    {
        public int IdentityID;
        public string IdentityName;
        public string Mnemonic;
        public string Remark;
        public string IDType;
        /// <summary>
        /// These lists serialize as untyped items, so only types known to the serializer can be
        /// placed in them.
        /// </summary>
        public object[] FunInfoList;
        public object[] StockList;
        public object[] DeptList;
        public object[] GroupList;
        public object[] BillTypeList;
        public int AllowLendQty;
    }
}
