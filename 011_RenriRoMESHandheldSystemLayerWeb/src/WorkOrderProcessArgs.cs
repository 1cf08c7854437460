/*
 * Holds the same process step fields as MasterFileProcessArgs, but keyed by a work order ID
 * instead of a master file ID.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class WorkOrderProcessArgs : ArgsBase
    {
        public int m_nID;
        public int m_nWorkOrderID;
        public int m_nProcessSerial;
        public int m_nProcessID;
        public int m_nMachineID;
    }
}
