/*
 * Carries one final quality check record for a work order as public fields. It holds the start and
 * end time, the finished quantity as multiples plus a remainder, shortage and leftover quantities,
 * where the leftover goes, the result, and who last changed it.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// Each optional decimal quantity and unit ID has a bool is-null flag beside it, because those
    /// types cannot be null. m_bIsOutStock and m_bQualified are plain bools with no flag, so an
    /// unset one reads the same as false.
    /// </summary>
    public class FQCArgs : ArgsBase
    {
        //FQC标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //QC开始时间
        public DateTime m_dtStartTime;
        //QC结束时间
        public DateTime m_dtEndTime;
        //成品的标多少倍
        public decimal m_dFqcMultipleQty;
        //成品的倍数是否为空标识
        public bool m_bIsFqcMultipleQtyNull;
        //成品倍数单位
        public int m_nFqcMultipleQtyUnitID;
        //成品倍数单位是否为空标识
        public bool m_bIsFqcMultipleQtyUnitIDNull;
        //成品标的余数是多少张
        public decimal m_dFqcRemainderQty;
        //余数是否为空标识
        public bool m_bIsFqcRemainderQtyNull;
        //余数单位
        public int m_nFqcRemainderQtyUnitID;
        //余数单位是否为空标识
        public bool m_bIsFqcRemainderQtyUnitIDNull;
        //是否欠料
        public bool m_bIsOutStock;
        //欠料数量
        public decimal m_dOutQty;
        //欠料数量是否为空标识
        public bool m_bIsOutQtyNull;
        //欠料单位
        public int m_nOutQtyUnitID;
        //欠料单位是否为空标识
        public bool m_bIsOutQtyUnitIDNull;
        //余料数量
        public decimal m_dRemainderQty;
        //余料数量是否为空标识
        public bool m_bIsRemainderQtyNull;
        //余料单位
        public int m_nRemainderQtyUnitID;
        //余料单位是否为空标识
        public bool m_bIsRemainderQtyUnitIDNull;
        //余料位置
        public string m_sBackMaterialPosition;
        //QC结果
        public bool m_bQualified;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
    }
}
