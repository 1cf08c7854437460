/*
 * Adds a master file number and two mould cavity counts to ArgsBase for exchange with the service.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class MasterFileArgs : ArgsBase
    {
        public int m_nID;
        public string m_sMasterFileNo;
        public int m_nMouldCarvityA;
        /// <summary>
        /// An int cannot be null, so each cavity count is followed by a bool named as its null
        /// flag.
        /// </summary>
        public bool m_bIsMouldCarvityANull;
        public int m_nMouldCarvityB;
        public bool m_bIsMouldCarvityBNull;
    }
}
