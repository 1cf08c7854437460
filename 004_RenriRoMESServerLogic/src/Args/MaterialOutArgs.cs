/*
 * Carries one material issue record for a work order. It holds the material and label size, the
 * quantity, and the planning position and remarks. After those come a warehouse stage and a
 * production stage, each with its own user, time and remarks.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// The warehouse and production user IDs and times each have an is-null flag, so either stage
    /// can be stored as empty. The label height unit is held in m_nLabelHeightID.
    /// </summary>
    public class MaterialOutArgs : ArgsBase
    {
        //物料出库标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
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
        //标签高度单位
        public int m_nLabelHeightID;
        //数量
        public decimal m_dQuantity;
        //数量单位
        public int m_nQuantityUnitID;
        //PMC位置
        public string m_sPmcPosition;
        //PMC备注
        public string m_sPmcRemarks;
        //仓库操作人员
        public int m_nStockUserID;
        //仓库操作人员是否为空标识
        public bool m_bIsStockUserIDNull;
        //仓库出库时间
        public DateTime m_dtStockOutTime;
        //仓库出库时间是否为空标识
        public bool m_bIsStockOutTimeNull;
        //仓库备注
        public string m_sStockRemarks;
        //生产操作人员
        public int m_nProductUserID;
        //生产操作人员是否为空标识
        public bool m_bIsProductUserIDNull;
        //生产出库时间
        public DateTime m_dtProductTime;
        //生产出库时间是否为空标识
        public bool m_bIsProductTimeNull;
        //生产备注
        public string m_sProductRemarks;
    }
}
