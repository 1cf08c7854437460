/*
 * Adds an ID and name for a process record to ArgsBase, exchanged with the service through
 * GetData.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class WorkProcessArgs : ArgsBase
    {
        public int m_nID = 0;
        public string m_sProcessName;
    }
}
