/*
 * Adds the quantities, times, stock flags and result of an FQC record to ArgsBase, for exchange
 * with the service through GetData.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class FQCArgs : ArgsBase
    {
        public int m_nID;
        public int m_nWorkOrderID;
        public DateTime m_dtStartTime;
        public DateTime m_dtEndTime;
        /// <summary>
        /// decimal and int fields always serialize with some value, so each quantity and unit ID
        /// below travels with a bool named as its null flag; a zero quantity on its own does not
        /// show that the value is missing.
        /// </summary>
        public decimal m_dFqcMultipleQty;
        public bool m_bIsFqcMultipleQtyNull;
        public int m_nFqcMultipleQtyUnitID;
        public bool m_bIsFqcMultipleQtyUnitIDNull;
        public decimal m_dFqcRemainderQty;
        public bool m_bIsFqcRemainderQtyNull;
        public int m_nFqcRemainderQtyUnitID;
        public bool m_bIsFqcRemainderQtyUnitIDNull;
        public bool m_bIsOutStock;
        public decimal m_dOutQty;
        public bool m_bIsOutQtyNull;
        public int m_nOutQtyUnitID;
        public bool m_bIsOutQtyUnitIDNull;
        public decimal m_dRemainderQty;
        public bool m_bIsRemainderQtyNull;
        public int m_nRemainderQtyUnitID;
        public bool m_bIsRemainderQtyUnitIDNull;
        public string m_sBackMaterialPosition;
        public bool m_bQualified;
        public int m_nOperateUserID;
        public DateTime m_dtOperateTime;
    }
}
