/*
 * Carries one packing record for a work order: date, start and end time, and the finished count as
 * standard multiples plus a remainder below one multiple. It also holds the operator and an
 * optional FQC ID.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// The multiple and remainder quantities, their unit IDs and m_nFqcID each have an is-null
    /// flag. The packing date, start and end times, operator and operation time have none.
    /// </summary>
    public class PackingArgs : ArgsBase
    {
        //包装标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //包装日期
        public DateTime m_dtPackingDate;
        //开始时间
        public DateTime m_dtStartTime;
        //结束时间
        public DateTime m_dtEndTime;
        //完成标准倍数
        public decimal m_dMultipleQty;
        //完成标准倍数是否为空标识
        public bool m_bIsMultipleQtyNull;
        //倍数单位
        public int m_nMultipleQtyUnitID;
        //倍数单位是否为空标识
        public bool m_bIsMultipleQtyUnitIDNull;
        //完成后的余数,不够标准倍数
        public decimal m_dRemainderQty;
        //完成后的余数是否为空标识
        public bool m_bIsRemainderQtyNull;
        //余数单位
        public int m_nRemainderQtyUnitID;
        //余数单位是否为空标识
        public bool m_bIsRemainderQtyUnitIDNull;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
        //QC编号
        public int m_nFqcID;
        //QC编号是否为空标识
        public bool m_bIsFqcIDNull;
    }
}
