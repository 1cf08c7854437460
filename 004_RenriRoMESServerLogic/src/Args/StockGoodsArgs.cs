/*
 * Carries one finished-goods stock-in record for a work order: a quantity and its unit ID, each
 * with an is-null flag, the storage position, and the last operator and time.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class StockGoodsArgs : ArgsBase
    {
        //成品入库单标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //入库数量
        public decimal m_dStockQty;
        //入库数量是否为空标识
        public bool m_bIsStockQtyNull;
        //入库的数量单位
        public int m_nStockQtyUnitID;
        //入库的数量单位是否为空标识
        public bool m_bIsStockQtyUnitIDNull;
        //入库仓位
        public string m_sStockPosition;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
    }
}
