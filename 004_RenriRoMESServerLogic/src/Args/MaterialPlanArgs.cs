/*
 * Carries one planned material line for a work order: material code and name, material width and
 * height each with a unit ID, and planning remarks. There are no is-null flags, so every numeric
 * field always holds a plain value.
 */
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    public class MaterialPlanArgs : ArgsBase
    {
        //物料计划标识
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
        //PMC备注
        public string m_sPmcRemarks;
    }
}
