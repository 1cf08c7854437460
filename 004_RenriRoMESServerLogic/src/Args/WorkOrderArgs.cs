/*
 * Carries one work order as public fields. It holds the number, type, date, master file, customer
 * and customer order, and the ordered and actual quantity. It also holds the label size, the
 * material with its stock on hand and position, the machine count, two mould cavity counts,
 * expected hours, the operator and a finished mark. Most optional numbers have an is-null flag,
 * and each measured value has a unit ID.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// Some fields have no flag: the ID, number, type, date, master file, customer fields, ordered
    /// quantity and its unit, material code, operator, operation time and finished mark. Each of
    /// these always holds its raw value, so an unset one reads as 0, DateTime.MinValue or null.
    /// </summary>
    public class WorkOrderArgs : ArgsBase
    {
        //工单标识
        public int m_nID;
        //工单号
        public string m_sWorkOrderNo;
        //工单类型
        public int m_nWorkOrderType;
        //工单日期
        public DateTime m_dtWorkOrderDate;
        //主档ID
        public int m_nMasterFileID;
        //客户编号
        public string m_sCustomerNo;
        //客户订单号
        public string m_sCustomerOrderNo;
        //订单数量
        public decimal m_dOrderQuantity;
        //订单数量单位
        public int m_nOrderQuantityUnitID;
        //标标宽
        public decimal m_dLabelWidth;
        //标签宽是否为空标识
        public bool m_bIsLabelWidthNull;
        //宽度单位
        public int m_nWidthUnitID;
        //宽度单位是否为空标识
        public bool m_bIsWidthUnitIDNull;
        //标签高
        public decimal m_dLabelHeight;
        //标签高是否为空标识
        public bool m_bIsLabelHeightNull;
        //高度单位:mm=1 cm=2 m=3 in=4
        public int m_nHeightUnitID;
        //高度单位是否为空标识
        public bool m_bIsHeightUnitIDNull;
        //物料编码
        public string m_sMaterialID;
        //原料库存
        public decimal m_dSpotInventory;
        //原料库存是否为空标识
        public bool m_bIsSpotInventoryNull;
        //原料库存单位
        public int m_nSpotInventoryUnitID;
        //原料库存单位是否为空标识
        public bool m_bIsSpotInventoryUnitIDNull;
        //原料位置
        public string m_sSpotPosition;
        //原料位置是否为空标识
        public bool m_bIsSpotPositionNull;
        //订单数量(实际)
        public decimal m_dQuantity;
        //订单数量(实际)是否为空标识
        public bool m_bIsQuantityNull;
        //订单数量单位(实际)
        public int m_nQuantityUnitID;
        //订单数量单位(实际)是否为空标识
        public bool m_bIsQuantityUnitIDNull;
        //机器部数(针对多联式)
        public int m_nMachineQuantity;
        //机器部数是否为空标识
        public bool m_bIsMachineQuantityNull;
        //机器部数单位
        public int m_nMachineQuantityUnitID;
        //机器部数是否为空标识单位
        public bool m_bIsMachineQuantityUnitIDNull;
        //模具穴数A
        public int m_nMouldCavityA;
        //模具穴数A是否为空标识
        public bool m_bIsMouldCavityANull;
        //模具穴数B
        public int m_nMouldCavityB;
        //模具穴数B是否为空标识
        public bool m_bIsMouldCavityBNull;
        //预计工时
        public decimal m_dExpectedTime;
        //预计工时是否为空标识
        public bool m_bIsExpectedTimeNull;
        //备注是否为空标识
        public bool m_bIsRemarksNull;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
        //完工标识
        public int m_nFinished;
    }
}
