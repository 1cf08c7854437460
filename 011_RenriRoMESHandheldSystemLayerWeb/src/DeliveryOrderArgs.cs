/*
 * Adds delivery order fields to ArgsBase for exchange through GetData.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class DeliveryOrderArgs : ArgsBase
    {
        public string m_sDeliveryNo;
        public string m_sWorkNo;
        public string m_sOrderNo;
        public string m_sMaterialID;
        public string m_sMasterNo;
        /// <summary>
        /// Each label size is paired with an int unit ID, so a width or height only has meaning
        /// together with its unit field.
        /// </summary>
        public decimal m_dLabelWidth;
        public int m_nWidthUnitID;
        public decimal m_dLabelHeight;
        public int m_nHeightUnitID;
        public DateTime m_dtOperateTime;
        public int m_nFinished;
    }
}
