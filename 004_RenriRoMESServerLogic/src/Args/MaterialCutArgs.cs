/*
 * Carries one material slitting record for a work order: source material size, target label size,
 * quantity, planning and cutting remarks, start and end times, and the operator. Each size and the
 * quantity carry a unit ID, and m_nIsBack is held as an int rather than a bool.
 */
using System;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// Start time, end time, operator ID and operation time each have an is-null flag. The
    /// dimension, quantity and unit fields have none, so nothing here tells an unset one apart from
    /// zero.
    /// </summary>
    public class MaterialCutArgs : ArgsBase
    {
        //物料分切标识
        public int m_nID;
        //工单号
        public int m_nWorkOrderID;
        //物料编码
        public string m_sMaterialID;
        //物料名称
        public string m_sMaterialName;
        //物料宽
        public decimal m_dMaterialWidth;
        //物料宽度单位
        public int m_nMaterialWidthUnitID;
        //物料高
        public decimal m_dMaterialHeight;
        //物料高度单位
        public int m_nMaterialHeightUnitID;
        //是否需要余料信息
        public int m_nIsBack;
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
        //物料计划备注
        public string m_sPmcRemarks;
        //开始时间
        public DateTime m_dtStartTime;
        //开始时间是否为空标识
        public bool m_bIsStartTimeNull;
        //结束时间
        public DateTime m_dtEndTime;
        //结束时间是否为空标识
        public bool m_bIsEndTimeNull;
        //记录操作用户编号
        public int m_nOperateUserID;
        //记录操作用户编号是否为空标识
        public bool m_bIsOperateUserIDNull;
        //记录最后操作时间
        public DateTime m_dtOperateTime;
        //记录最后操作时间是否为空标识
        public bool m_bIsOperateTimeNull;
        //累计时间是否为空标识
        public bool m_bAddupTime;
        //备注
        public string m_sCutRemarks;
    }
}
