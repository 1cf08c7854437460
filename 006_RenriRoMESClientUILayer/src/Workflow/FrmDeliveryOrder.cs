/*
 * Shows work orders in the base browse grid and, under a splitter, one tab with the selected
 * order's delivery details and another with the report for the selected detail. Selecting an order
 * asks the web service for its details, and selecting a detail asks for its report. Both answers
 * arrive later in ThreadWebResultProcess, which fills the matching grid. Delete is wired to the
 * detail grid, so it removes the selected delivery detail rather than the order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    /// <summary>
    /// 送貨單：上方工作單列表（DeliveryOrderManager），選中後下方顯示其送貨明細；選中一條明細顯示送貨報告，刪除即刪這條明細。
    /// </summary>
    public class FrmDeliveryOrder : FrmBaseBrowse
    {
        private TabControl tabDetails = new TabControl();
        private DataGridView dgvDetails = NewGrid();
        private DataGridView dgvReport = NewGrid();

        public FrmDeliveryOrder()
        {
            ClientSize = new Size(842, 514);
            EnableNew = false;
            EnableEdit = false;
            EnableDelete = true;
            EnableSearch = false;
            EnableConfirm = false;
            FunctionKind = emMainOperationFunction.DeliveryOrderManager;
            FunctionTitle = "送貨單";
            KeyField = "序號";
            Name = "FrmDeliveryOrder";
            Text = "送貨單";
            tabDetails.Dock = DockStyle.Bottom;
            tabDetails.Height = 220;
            tabDetails.TabPages.Add("送貨明細");
            tabDetails.TabPages.Add("送貨報告");
            tabDetails.TabPages[0].Controls.Add(dgvDetails);
            tabDetails.TabPages[1].Controls.Add(dgvReport);
            // The splitter is added first so that it sits just above the tab control, since
            // docking places the last-added control against the edge first.
            panel1.Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            panel1.Controls.Add(tabDetails);
            OnSelectRow += FrmDeliveryOrder_OnSelectRow;
            dgvDetails.SelectionChanged += dgvDetails_SelectionChanged;
            BeforeDelete += FrmDeliveryOrder_BeforeDelete;
        }

        private static DataGridView NewGrid()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
        }

        private void FrmDeliveryOrder_OnSelectRow(DataGridViewRow row)
        {
            // The request is keyed by the order row's KeyField value; nothing is shown until the
            // reply is processed.
            CmdSet.Web_GetDeliveryDetails(Handle, Convert.ToString(row.Cells[KeyField].Value));
        }

        private void dgvDetails_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvDetails.CurrentRow != null)
                CmdSet.Web_PcGetDeliveryReport(Handle, Convert.ToString(dgvDetails.CurrentRow.Cells["序號"].Value));
        }

        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            // Replies for other functions, or replies with no table, are ignored, and both grids
            // keep what they had.
            if (args.MainOperationFunction != emMainOperationFunction.DeliveryOrderManager || args.ReturnData == null || args.ReturnData.Tables.Count == 0)
                return;
            if (args.SubOperationFunction == emSubOperationFunction.PcGetDeliveryDetails)
            {
                // Clearing the report keeps a report from the previously selected order from
                // showing beside the new details.
                dgvReport.DataSource = null;
                dgvDetails.DataSource = args.ReturnData.Tables[0];
            }
            else if (args.SubOperationFunction == emSubOperationFunction.PcGetDeliveryReport)
            {
                dgvReport.DataSource = args.ReturnData.Tables[0];
            }
        }

        private ArgsBase FrmDeliveryOrder_BeforeDelete()
        {
            // With no detail row current there is nothing to delete, so null is returned.
            if (dgvDetails.CurrentRow == null) return null;
            DeliveryOrderArgs args = new DeliveryOrderArgs();
            args.m_sID = Convert.ToString(dgvDetails.CurrentRow.Cells["序號"].Value);
            return args;
        }
    }
}
