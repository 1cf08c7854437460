using System;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 機臺信息管理（Machines，KeyField 序號），編輯窗體 FrmMachineEdit。
    /// </summary>
    public class FrmMachines : FrmBaseBrowse
    {
        public FrmMachines()
        {
            ClientSize = new System.Drawing.Size(430, 394);
            FunctionKind = emMainOperationFunction.Machines;
            FunctionTitle = Text = "機臺信息管理";
            KeyField = "序號";
            Name = "FrmMachines";
            BeforeViewDetail += delegate { return new FrmMachineEdit(); };
            BeforeDelete += delegate { return new MachineArgs { m_nID = Convert.ToInt32(ToDeleteKeyValue.ToString()) }; };
        }
    }
}
