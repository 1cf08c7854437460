/*
 * Adds a material cut record to ArgsBase: the work order and material, material and label sizes
 * with their unit IDs, quantity, times, operator and remarks.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class MaterialCutArgs : ArgsBase
    {
        public int m_nID;
        public int m_nWorkOrderID;
        public string m_sMaterialID;
        public string m_sMaterialName;
        public decimal m_dMaterialWidth;
        public int m_nMaterialWidthUnitID;
        public decimal m_dMaterialHeight;
        public int m_nMaterialHeightUnitID;
        /// <summary>
        /// Kept as an int, not a bool, so it is sent as a number.
        /// </summary>
        public int m_nIsBack;
        public decimal m_dLabelWidth;
        public int m_nLabelWidthUnitID;
        public decimal m_dLabelHeight;
        public int m_nLabelHeightUnitID;
        public decimal m_dQuantity;
        public int m_nQuantityUnitID;
        public string m_sPmcRemarks;
        /// <summary>
        /// Each time and the operator ID follow the same pattern of a value field plus a bool named
        /// as its null flag, because value types always serialize with some value.
        /// </summary>
        public DateTime m_dtStartTime;
        public bool m_bIsStartTimeNull;
        public DateTime m_dtEndTime;
        public bool m_bIsEndTimeNull;
        public int m_nOperateUserID;
        public bool m_bIsOperateUserIDNull;
        public DateTime m_dtOperateTime;
        public bool m_bIsOperateTimeNull;
        public bool m_bAddupTime;
        public string m_sCutRemarks;
    }
}
