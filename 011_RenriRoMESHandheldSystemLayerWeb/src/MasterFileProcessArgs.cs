/*
 * Adds one process step of a master file to ArgsBase: its serial position, the process and the
 * machine, each referenced by int ID.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class MasterFileProcessArgs : ArgsBase
    {
        public int m_nID = 0;
        public int m_nMasterFileID;
        public int m_nProcessSerial;
        public int m_nProcessID;
        public int m_nMachineID;
    }
}
