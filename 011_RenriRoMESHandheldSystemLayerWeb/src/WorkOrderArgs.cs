/*
 * Adds a full work order to ArgsBase: identity, type and date, master file, customer and order
 * numbers, quantities with unit IDs, label size, spot inventory, mould cavities, expected time,
 * operator and a finished marker.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class WorkOrderArgs : ArgsBase
    {
        public int m_nID;
        public string m_sWorkOrderNo;
        public int m_nWorkOrderType;
        public DateTime m_dtWorkOrderDate;
        public int m_nMasterFileID;
        public string m_sCustomerNo;
        public string m_sCustomerOrderNo;
        public decimal m_dOrderQuantity;
        public int m_nOrderQuantityUnitID;
        /// <summary>
        /// From here on most value fields, including unit IDs, are followed by a bool named as
        /// their null flag; decimal and int always serialize with some value, so a zero alone does
        /// not show that a value is missing.
        /// </summary>
        public decimal m_dLabelWidth;
        public bool m_bIsLabelWidthNull;
        public int m_nWidthUnitID;
        public bool m_bIsWidthUnitIDNull;
        public decimal m_dLabelHeight;
        public bool m_bIsLabelHeightNull;
        public int m_nHeightUnitID;
        public bool m_bIsHeightUnitIDNull;
        public string m_sMaterialID;
        public decimal m_dSpotInventory;
        public bool m_bIsSpotInventoryNull;
        public int m_nSpotInventoryUnitID;
        public bool m_bIsSpotInventoryUnitIDNull;
        public string m_sSpotPosition;
        public bool m_bIsSpotPositionNull;
        public decimal m_dQuantity;
        public bool m_bIsQuantityNull;
        public int m_nQuantityUnitID;
        public bool m_bIsQuantityUnitIDNull;
        /// <summary>
        /// Unlike the other quantities this one is an int, so fractional machine quantities cannot
        /// be sent.
        /// </summary>
        public int m_nMachineQuantity;
        public bool m_bIsMachineQuantityNull;
        public int m_nMachineQuantityUnitID;
        public bool m_bIsMachineQuantityUnitIDNull;
        public int m_nMouldCavityA;
        public bool m_bIsMouldCavityANull;
        public int m_nMouldCavityB;
        public bool m_bIsMouldCavityBNull;
        public decimal m_dExpectedTime;
        public bool m_bIsExpectedTimeNull;
        public bool m_bIsRemarksNull;
        public int m_nOperateUserID;
        public DateTime m_dtOperateTime;
        /// <summary>
        /// Kept as an int, not a bool, so it is sent as a number.
        /// </summary>
        public int m_nFinished;
    }
}
