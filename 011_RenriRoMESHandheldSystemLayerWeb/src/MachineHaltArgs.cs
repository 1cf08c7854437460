/*
 * Adds a halt record to ArgsBase that links a work order, a machine and a halt reason by int ID,
 * with start, end and operate times.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class MachineHaltArgs : ArgsBase
    {
        public int m_nID;
        public int m_nWorkOrderID;
        public int m_nMachineID;
        public int m_nHaltReasonID;
        public DateTime m_dtStartTime;
        public DateTime m_dtEndTime;
        /// <summary>
        /// DateTime cannot be null, so the end time travels with a bool named as its null flag.
        /// </summary>
        public bool m_bIsEndTimeNull;
        public int m_nOperateUserID;
        public DateTime m_dtOperateTime;
        public bool m_bIsRemarksNull;
    }
}
