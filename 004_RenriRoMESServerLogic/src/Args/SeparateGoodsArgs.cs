/*
 * Carries one finished-goods split-packing record for a work order: start and end time, a quantity
 * with its unit ID, and the last operator and time. None of the fields has an is-null flag.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class SeparateGoodsArgs : ArgsBase
    {
        //成品分装单标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //开始时间
        public DateTime m_dtStartTime;
        //结束时间
        public DateTime m_dtEndTime;
        //数量
        public decimal m_dQuantity;
        //数量单位
        public int m_nQuantityUnitID;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
    }
}
