/*
 * Carries one leftover-material return record for a work order. It holds the material, the label
 * size with units and the quantity. It also has three sign-off stages, production, QA and
 * warehouse, each with its own user, time and remarks.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// The QA and warehouse user IDs and times have is-null flags, so either stage can be stored as
    /// empty. The production user and time have none, so an unset one reads as 0 or
    /// DateTime.MinValue.
    /// </summary>
    public class MaterialBackArgs : ArgsBase
    {
        //余料标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //余料类型
        public int m_nBackType;
        //物料编码
        public string m_sMaterialID;
        //物料名称
        public string m_sMaterialName;
        //标签宽
        public decimal m_dLabelWidth;
        //标签宽单位
        public int m_nLabelWidthUnitID;
        //标签高
        public decimal m_dLabelHeight;
        //标签高单位
        public int m_nLabelHeightUnitID;
        //数量
        public decimal m_dQuantity;
        //数量单位
        public int m_nQuantityUnitID;
        //生产部备注
        public string m_sProductRemarks;
        //记录操作用户编号(生产部操作人员)
        public int m_nOperateUserID;
        //记录最后操作时间(生产部日期)
        public DateTime m_dtOperateTime;
        //QA确认人编号
        public int m_nQCConfirmUserID;
        //QA是否为空标识
        public bool m_bIsQCConfirmUserIDNull;
        //QA确认时间
        public DateTime m_dtQCConfirmTime;
        //QA确认时间是否为空标识
        public bool m_bIsQCConfirmTimeNull;
        //QA备注
        public string m_sQCRemarks;
        //仓库确认人编号
        public int m_nStockConfirmUserID;
        //仓库是否为空标识
        public bool m_bIsStockConfirmUserIDNull;
        //仓库确认时间
        public DateTime m_dtStockConfirmTime;
        //仓库确认时间是否为空标识
        public bool m_bIsStockConfirmTimeNull;
        //仓库备注
        public string m_sStockRemarks;
    }
}
