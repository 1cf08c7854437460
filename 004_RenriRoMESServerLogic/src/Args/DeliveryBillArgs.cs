/*
 * Carries one delivery-bill record between callers and the server logic as public fields on an
 * ArgsBase subclass, with no methods or checks of its own. Quantities are split into a multiple
 * part and a remainder part, for labels and for cartons. Each quantity has its own unit ID field.
 * Value-type fields that may be absent are paired with a bool flag marking them as null.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// Int, decimal and DateTime fields cannot hold null, so a flag set to true is the only way
    /// this object can mark an optional quantity or unit as empty; set a flag together with its
    /// value. The ID, work-order ID, delivery date, operator and operation time have no flag.
    /// </summary>
    public class DeliveryBillArgs : ArgsBase
    {
        //送货单标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //送货单号
        public string m_sDeliveryNo;
        //送货日期
        public DateTime m_dtDeliveryDate;
        //送货标多少倍
        public decimal m_dMultipleQty;
        //送货倍数是否为空标识
        public bool m_bIsMultipleQtyNull;
        //送货倍数单位
        public int m_nMultipleQtyUnitID;
        //送货倍数单位是否为空标识
        public bool m_bIsMultipleQtyUnitIDNull;
        //送货标余数是多少张
        public decimal m_dRemainderQty;
        //送货余数是否为空标识
        public bool m_bIsRemainderQtyNull;
        //送货余数单位
        public int m_nRemainderQtyUnitID;
        //送货余数单位是否为空标识
        public bool m_bIsRemainderQtyUnitIDNull;
        //每箱多少倍
        public decimal m_dMultiplePerCarton;
        //每箱倍数是否为空标识
        public bool m_bIsMultiplePerCartonNull;
        //每箱倍数单位
        public int m_nMultiplePerCartonUnitID;
        //每箱倍数单位是否为空标识
        public bool m_bIsMultiplePerCartonUnitIDNull;
        //倍数箱的箱数
        public decimal m_dMultipleCartons;
        //箱数是否为空标识
        public bool m_bIsMultipleCartonsNull;
        //箱数单位
        public int m_nMultipleCartonsUnitID;
        //箱数单位是否为空标识
        public bool m_bIsMultipleCartonsUnitIDNull;
        //倍数箱的箱号
        public string m_sMultipleCartonNo;
        //余数箱每箱数量
        public decimal m_dRemainderPerCarton;
        //每箱数量是否为空标识
        public bool m_bIsRemainderPerCartonNull;
        //每箱数量单位
        public int m_nRemainderPerCartonUnitID;
        //每箱数量单位是否为空标识
        public bool m_bIsRemainderPerCartonUnitIDNull;
        //余数箱的箱数
        public decimal m_dRemainderCartons;
        //余数箱箱数是否为空标识
        public bool m_bIsRemainderCartonsNull;
        //余数箱箱数单位
        public int m_nRemainderCartonsUnitID;
        //余数箱箱数单位是否为空标识
        public bool m_bIsRemainderCartonsUnitIDNull;
        //余数的箱号
        public string m_sRemainderCartonNo;
        //领料人姓名
        public string m_sReceiver;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
    }
}
