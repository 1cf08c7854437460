/*
 * Holds a delivery order's lookup values as public fields: delivery, work-order and customer-order
 * numbers as strings, material and master IDs, label width and height each with a unit ID, a
 * finished mark and the last operation time. No field has a paired is-null flag.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class DeliveryOrderArgs : ArgsBase
    {
        //送货单号
        public string m_sDeliveryNo;
        //工单号 同样工单号，不同送货时间，需要分开送货。 工单号如果不为空的时候，忽略客户订单号。
        public string m_sWorkNo;
        //客户订单号
        public string m_sOrderNo;
        //物料编码
        public string m_sMaterialID;
        //主档ID;
        public string m_sMasterNo;
        //标签宽
        public decimal m_dLabelWidth;
        //标签宽单位标识
        public int m_nWidthUnitID;
        //标签高
        public decimal m_dLabelHeight;
        //标签高单位标识
        public int m_nHeightUnitID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;

        //完工
        public int m_nFinished;
    }
}
