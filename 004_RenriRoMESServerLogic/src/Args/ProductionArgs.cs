/*
 * Carries one production run for a work order as public fields. It holds the run's serial order,
 * setup, start and end times, and a quick reported count. It also holds patrol inspection details,
 * the stocking count with its count type, the true output, who stocked it and when, a finished
 * mark and remarks. Every quantity is a decimal with a separate unit ID.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// Almost every value field has an is-null flag; only m_nID, m_nWorkOrderID, m_nSerial,
    /// m_dtSetupTime and m_nQualified lack one. A freshly created object therefore has m_nQualified
    /// at 0, which is neither of the two values listed for it.
    /// </summary>
    public class ProductionArgs : ArgsBase
    {
        //生产单标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //生产次序
        public int m_nSerial;
        //开机时间
        public DateTime m_dtSetupTime;
        //开始时间
        public DateTime m_dtStartTime;
        //开始时间是否为空标识
        public bool m_bIsStartTimeNull;
        //生产简报数量
        public decimal m_dSimpleQty;
        //生产简报数量是否为空标识
        public bool m_bIsSimpleQtyNull;
        //生产简报数量单位
        public int m_nSimpleQtyUnitID;
        //生产简报数量单位是否为空标识
        public bool m_bIsSimpleQtyUnitIDNull;
        //是否合格,1表示合格,2表示不合格
        public int m_nQualified;
        //巡检人
        public int m_nInspectUserID;
        //巡检人是否为空标识
        public bool m_bIsInspectUserIDNull;
        //巡检开始时间
        public DateTime m_dtInspectStartTime;
        //巡检开始时间是否为空标识
        public bool m_bIsInspectStartTimeNull;
        //巡检结束时间
        public DateTime m_dtInspectEndTime;
        //巡检结束时间是否为空标识
        public bool m_bIsInspectEndTimeNull;
        //巡检备注
        public string m_sInspectRemarks;
        //巡检备注是否为空标识
        public bool m_bIsInspectRemarksNull;
        //是否切条 true为切条 false为插架
        public bool m_bCutted;
        //是否切条是否为空标识
        public bool m_bIsCuttedNull;
        //结束时间
        public DateTime m_dtEndTime;
        //结束时间是否为空标识
        public bool m_bIsEndTimeNull;
        //生产入库类型:0(实点++++)，1(实点----)，2(倍数++++)
        public int m_nCountType;
        //生产入库类型是否为空标识
        public bool m_bIsCountTypeNull;
        //生产入库数量
        public decimal m_dCountQuantity;
        //生产入库数量是否为空标识
        public bool m_bIsCountQuantityNull;
        //生产入库数量单位
        public int m_nCountQuantityUnitID;
        //生产入库数量单位是否为空标识
        public bool m_bIsCountQuantityUnitIDNull;
        //生产真实产量
        public decimal m_dProductQuantity;
        //生产真实产量是否为空标识
        public bool m_bIsProductQuantityNull;
        //生产真实产量单位
        public int m_nProductQuantityUnitID;
        //生产真实产量单位是否为空标识
        public bool m_bIsProductQuantityUnitIDNull;
        //生产入库人
        public int m_nProductUserID;
        //生产入库人是否为空标识
        public bool m_bIsProductUserIDNull;
        //生产入库日期
        public DateTime m_dtProductTime;
        //生产入库日期是否为空标识
        public bool m_bIsProductTimeNull;
        //完工标识
        public int m_nFinished;
        //完工标识是否为空标识
        public bool m_bIsFinishedNull;
        //生产备注
        public string m_sProductionRemarks;
        //生产备注是否为空标识
        public bool m_bIsProductionRemarksNull;
    }
}
