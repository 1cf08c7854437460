/*
 * Lists machine halt records read-only. New, edit, delete, search and confirm are all switched
 * off, so the base browse form only loads and shows rows for the MachineHalt function, keyed on
 * 序號.
 */
using System.Drawing;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    /// <summary>
    /// 設備停機記錄瀏覽（手持終端錄入，服務器 MachineHalt 列出）。
    /// </summary>
    public class FrmMachineHalt : FrmBaseBrowse
    {
        public FrmMachineHalt()
        {
            ClientSize = new Size(842, 514);
            EnableNew = false;
            EnableEdit = false;
            EnableDelete = false;
            EnableSearch = false;
            EnableConfirm = false;
            FunctionKind = emMainOperationFunction.MachineHalt;
            FunctionTitle = "設備停機";
            KeyField = "序號";
            Name = "FrmMachineHalt";
            Text = "設備停機";
        }
    }
}
