/*
 * Handles the work order form's child grids for material cutting, warehouse material out, planned
 * material use and production steps. Each add, update or delete builds an args object with a data
 * operation flag, adds the work order key m_nKeyID for add and update, and hands it to a CmdSet
 * web call along with the form's window handle. No grid is refreshed here after those calls. Row
 * IDs such as m_nMaterialPlanID hold the chosen record; dgvMaterialPlan_Click sets it for the plan
 * grid, and these IDs gate the update and delete paths. Steps are edited in a modal
 * FrmWorkOrderProcessEdit dialog, and its save event reloads the step list.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.UILayer.Base;
using RenriRo.MES.Client.SystemLayer.WebService;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    public partial class FrmWorkOrderEdit : FrmBaseEdit
    {
        #region 事件处理
        /// <summary>
        /// 删除分切物料数据
        /// </summary>
        private void btnDeleteMaterialCut_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected; the error message below only covers a
            // selected row with no stored ID.
            if (this.dgvMaterialCut.SelectedRows.Count > 0)
            {
                if (this.m_nMaterialCutID > 0)
                {
                    // The 序號 column is used only in the confirmation text; the record actually
                    // deleted is m_nMaterialCutID.
                    DataRow Row = (this.dgvMaterialCut.SelectedRows[0].DataBoundItem as DataRowView).Row;
                    if (null != Row)
                    {
                        string sTips = "確認刪除嗎序號爲" + Row["序號"].ToString() + "記錄嗎？";
                        if (DialogResult.Yes == MessageBox.Show(sTips, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2))
                        {
                            // A database null in 開始時間 becomes an empty string through ToString, so
                            // a row whose cutting has not started passes. The confirmation comes
                            // before this check, so a started row shows the dialog first and then
                            // the error.
                            if (string.IsNullOrEmpty(Row["開始時間"].ToString()))
                            {
                                MaterialCutArgs Args = new MaterialCutArgs();
                                // Delete sends only the flag and the record ID; no work order or
                                // material fields are filled.
                                Args.m_nFlag = (int)emDataOperatorFlag.Delete;
                                Args.m_nID = this.m_nMaterialCutID;
                                CmdSet.Web_PcSaveWorkOrderMaterialCut(this.Handle, Args);
                            }
                            else
                            {
                                this.ShowError("該物料已分切，不允許刪除！");
                            }
                        }
                    }
                }
                else
                {
                    ShowError("請先選擇一條記錄以便刪除！");
                }
            }
        }
        /// <summary>
        /// 删除庫房提料數據
        /// </summary>
        private void btnDeleteMaterialOut_Click(object sender, EventArgs e)
        {
            if (this.dgvMaterialOut.SelectedRows.Count > 0)
            {
                if (this.m_nMaterialOutID > 0)
                {
                    DataRow Row = (this.dgvMaterialOut.SelectedRows[0].DataBoundItem as DataRowView).Row;
                    if (null != Row)
                    {
                        // Unlike the cut delete, the issue-time check comes before the
                        // confirmation, so an already-issued row goes straight to the error
                        // without asking.
                        if (string.IsNullOrEmpty(Row["發料時間"].ToString()))
                        {
                            string sTips = "確認刪除嗎序號爲" + Row["序號"].ToString() + "記錄嗎？";
                            if (DialogResult.Yes == MessageBox.Show(sTips, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2))
                            {
                                MaterialOutArgs Args = new MaterialOutArgs();
                                Args.m_nFlag = (int)emDataOperatorFlag.Delete;
                                // The ID sent is the stored m_nMaterialOutID, not a value read
                                // from the selected row.
                                Args.m_nID = this.m_nMaterialOutID;
                                CmdSet.Web_PcSaveWorkOrderMaterialOut(this.Handle, Args);
                            }
                        }
                        else
                        {
                            this.ShowError("該物料已提料，不允許刪除！");
                        }
                    }
                }
                else
                {
                    ShowError("請先選擇一條記錄以便刪除！");
                }
            }
        }
        #endregion

        #region 庫房提料
        /// <summary>
        /// 保存庫房提料數據
        /// </summary>
        /// <param name="nFlag"></param>
        private void SaveMaterialOut(int nFlag)
        {
            string sValue = "";
            MaterialOutArgs Args = new MaterialOutArgs();
            // Only an update carries m_nID; an append leaves it unset on the new args object.
            if ((int)emDataOperatorFlag.Update == nFlag)
            {
                Args.m_nID = this.m_nMaterialOutID;
            }
            Args.m_nFlag = nFlag;
            Args.m_nWorkOrderID = this.m_nKeyID;
            Args.m_sMaterialID = this.tbOutMaterialID.Text.Trim();
            Args.m_sMaterialName = this.tbOutMaterialName.Text.Trim();
            sValue = this.tbOutLabelWidth.Text.Trim();
            // Convert.ToDecimal throws FormatException on text that is not a number, so this
            // method depends on ValidMaterialOut having run first, as both button handlers do.
            Args.m_dLabelWidth = Convert.ToDecimal(sValue);
            // Convert.ToInt32 turns a null SelectedValue into 0, so an unselected unit combo would
            // be sent as 0 rather than failing.
            Args.m_nLabelWidthUnitID = Convert.ToInt32(this.cbOutWidthUnitID.SelectedValue);
            sValue = this.tbOutLabelHeight.Text.Trim();
            Args.m_dLabelHeight = Convert.ToDecimal(sValue);
            Args.m_nLabelHeightID = Convert.ToInt32(this.cbOutHeightUnitID.SelectedValue);
            sValue = this.tbOutQuantity.Text.Trim();
            Args.m_dQuantity = Convert.ToDecimal(sValue);
            Args.m_nQuantityUnitID = Convert.ToInt32(this.cbOutQuantityUnitID.SelectedValue);
            Args.m_sPmcPosition = this.tbPmcPosition.Text.Trim();
            Args.m_sPmcRemarks = this.tbPmcOutRemarks.Text.Trim();
            CmdSet.Web_PcSaveWorkOrderMaterialOut(this.Handle, Args);
        }
        /// <summary>
        /// 添加按钮事件
        /// </summary>
        private void btnAppendMaterialOut_Click(object sender, EventArgs e)
        {
            // A non-positive m_nKeyID is treated as an unsaved work order, so no child row is sent
            // without a parent key to use as m_nWorkOrderID.
            if (this.m_nKeyID > 0)
            {
                if (this.ValidMaterialOut())
                {
                    this.SaveMaterialOut((int)emDataOperatorFlag.Append);
                }
            }
            else
            {
                ShowError("請先保存工作單，再增加庫房提料數據！");
            }
        }
        /// <summary>
        /// 更新按钮事件
        /// </summary>
        private void btnUpdateMaterialOut_Click(object sender, EventArgs e)
        {
            // Update depends on m_nMaterialOutID pointing at the chosen record; zero means no
            // record is selected.
            if (this.m_nMaterialOutID > 0)
            {
                if (this.ValidMaterialOut())
                {
                    this.SaveMaterialOut((int)emDataOperatorFlag.Update);
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以便修改！");
            }
        }
        #endregion

        #region 物料預計使用情況
        /// <summary>
        /// 輸入有效性驗證
        /// </summary>
        private bool ValidMaterialPlan()
        {
            // Checks run in screen order and stop at the first failure, because each block runs
            // only while bResult is still true. Only one error shows, and focus lands on that
            // control.
            bool bResult = true;
            string sContext = "";
            sContext = this.tbPlanMaterialID.Text.Trim();
            if (string.IsNullOrEmpty(sContext))
            {
                bResult = false;
                this.ShowError("請輸入物料編碼！");
                this.tbPlanMaterialID.Focus();
            }
            if (bResult)
            {
                sContext = this.tbPlanMaterialName.Text.Trim();
                if (string.IsNullOrEmpty(sContext))
                {
                    bResult = false;
                    this.ShowError("請輸入物料名稱！");
                    this.tbPlanMaterialName.Focus();
                }
            }
            if (bResult)
            {
                sContext = this.tbPlanLabelWidth.Text.Trim();
                if (string.IsNullOrEmpty(sContext))
                {
                    bResult = false;
                    this.ShowError("請輸入闊度！");
                    this.tbPlanLabelWidth.Focus();
                }
                else if (!this.ValidDecimal(sContext))
                {
                    bResult = false;
                    this.ShowError("請輸入正確的闊度！");
                    this.tbPlanLabelWidth.Focus();
                    // SelectAll marks the bad text so the next keystroke replaces it.
                    this.tbPlanLabelWidth.SelectAll();
                }
                else if (this.cbPlanWidthUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    this.ShowError("請輸入闊度單位！");
                    this.cbPlanWidthUnitID.Focus();
                }
            }
            if (bResult)
            {
                sContext = this.tbPlanLabelHeight.Text.Trim();
                if (string.IsNullOrEmpty(sContext))
                {
                    bResult = false;
                    this.ShowError("請輸入長度！");
                    this.tbPlanLabelHeight.Focus();
                }
                else if (!this.ValidDecimal(sContext))
                {
                    bResult = false;
                    this.ShowError("請輸入正確的長度！");
                    this.tbPlanLabelHeight.Focus();
                    this.tbPlanLabelHeight.SelectAll();
                }
                else if (this.cbPlanHeightUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    this.ShowError("請輸入長度單位！");
                    this.cbPlanHeightUnitID.Focus();
                }
            }
            // The remarks box is never checked, so an empty remark is allowed.
            return bResult;
        }
        /// <summary>
        /// 清楚輸入框數據
        /// </summary>
        private void ClearMaterialPlan()
        {
            // Resetting the ID to 0 makes the update and delete buttons refuse until a grid row is
            // clicked again.
            this.m_nMaterialPlanID = 0;
            this.tbPlanMaterialID.Text = "";
            this.tbPlanMaterialName.Text = "";
            this.tbPlanLabelWidth.Text = "";
            // -1 clears the combo selection, which ValidMaterialPlan then reports as a missing
            // unit.
            this.cbPlanWidthUnitID.SelectedIndex = -1;
            this.tbPlanLabelHeight.Text = "";
            this.cbPlanHeightUnitID.SelectedIndex = -1;
            this.tbPmcPlanRemarks.Text = "";
        }
        /// <summary>
        /// 保存物料預計數據
        /// </summary>
        /// <param name="nFlag"></param>
        private void SaveMaterialPlan(int nFlag)
        {
            string sValue = "";
            MaterialPlanArgs Args = new MaterialPlanArgs();
            if ((int)emDataOperatorFlag.Update == nFlag)
            {
                // As with material out, only updates carry the record ID.
                Args.m_nID = this.m_nMaterialPlanID;
            }
            Args.m_nFlag = nFlag;
            Args.m_nWorkOrderID = this.m_nKeyID;
            Args.m_sMaterialID = this.tbPlanMaterialID.Text.Trim();
            Args.m_sMaterialName = this.tbPlanMaterialName.Text.Trim();
            sValue = this.tbPlanLabelWidth.Text.Trim();
            // Example: the text " 12.5 " is trimmed and becomes 12.5m. Text that ValidDecimal
            // rejects never reaches here from the shown buttons.
            Args.m_dMaterialWidth = Convert.ToDecimal(sValue);
            Args.m_nMaterialWidthUnitID = Convert.ToInt32(this.cbPlanWidthUnitID.SelectedValue);
            sValue = this.tbPlanLabelHeight.Text.Trim();
            Args.m_dMaterialHeight = Convert.ToDecimal(sValue);
            Args.m_nMaterialHeightUnitID = Convert.ToInt32(this.cbPlanHeightUnitID.SelectedValue);
            Args.m_sPmcRemarks = this.tbPmcPlanRemarks.Text.Trim();
            CmdSet.Web_PcSaveWorkOrderMaterialPlan(this.Handle, Args);
        }
        /// <summary>
        /// 添加按钮事件
        /// </summary>
        private void btnAppendMaterialPlan_Click(object sender, EventArgs e)
        {
            if (this.m_nKeyID > 0)
            {
                if (this.ValidMaterialPlan())
                {
                    this.SaveMaterialPlan((int)emDataOperatorFlag.Append);
                }
            }
            else
            {
                ShowError("請先保存工作單，再增加物料預計使用數據！");
            }
        }
        /// <summary>
        /// 刪除按钮事件
        /// </summary>
        private void btnDeleteMaterialPlan_Click(object sender, EventArgs e)
        {
            if (this.dgvMaterialPlan.SelectedRows.Count > 0)
            {
                if (this.m_nMaterialPlanID > 0)
                {
                    // The 序號 value below is for display only; the delete uses m_nMaterialPlanID.
                    DataRow Row = (this.dgvMaterialPlan.SelectedRows[0].DataBoundItem as DataRowView).Row;
                    if (null != Row)
                    {
                        string sTips = "確認刪除嗎序號爲" + Row["序號"].ToString() + "記錄嗎？";
                        if (DialogResult.Yes == MessageBox.Show(sTips, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2))
                        {
                            MaterialPlanArgs Args = new MaterialPlanArgs();
                            Args.m_nFlag = (int)emDataOperatorFlag.Delete;
                            // A plan delete has no status check, unlike the cut and out deletes;
                            // any confirmed row is sent.
                            Args.m_nID = this.m_nMaterialPlanID;
                            CmdSet.Web_PcSaveWorkOrderMaterialPlan(this.Handle, Args);
                        }
                    }
                }
                else
                {
                    ShowError("請先選擇一條記錄以便刪除！");
                }
            }
        }
        /// <summary>
        /// 更新按鈕事件
        /// </summary>
        private void btnUpdateMaterialPlan_Click(object sender, EventArgs e)
        {
            if (this.m_nMaterialPlanID > 0)
            {
                if (this.ValidMaterialPlan())
                {
                    this.SaveMaterialPlan((int)emDataOperatorFlag.Update);
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以便修改！");
            }
        }
        /// <summary>
        /// 鼠標單擊數據網格
        /// </summary>
        private void dgvMaterialPlan_Click(object sender, EventArgs e)
        {
            // The ID is cleared first so that a click with no selected row leaves no stale ID
            // behind.
            this.m_nMaterialPlanID = 0;
            if (this.dgvMaterialPlan.SelectedRows.Count > 0)
            {
                DataRow Row = (this.dgvMaterialPlan.SelectedRows[0].DataBoundItem as DataRowView).Row;
                // The cast needs 序號 to hold a boxed int; this becomes the ID later sent for update
                // and delete.
                this.m_nMaterialPlanID = (int)Row["序號"];
                this.tbPlanMaterialID.Text = Row["物料編碼"].ToString();
                this.tbPlanMaterialName.Text = Row["物料名稱"].ToString();
                this.tbPlanLabelWidth.Text = Row["闊度"].ToString();
                // Units are selected by their stored value columns (闊度單位值, 長度單位值), not by the
                // display text shown in the grid.
                this.cbPlanWidthUnitID.SelectedValue = Row["闊度單位值"];
                this.tbPlanLabelHeight.Text = Row["長度"].ToString();
                this.cbPlanHeightUnitID.SelectedValue = Row["長度單位值"];
                this.tbPmcPlanRemarks.Text = Row["Pmc Remarks"].ToString();
            }
        }
        /// <summary>
        /// 物料編碼KeyPress
        /// </summary>
        private void tbPlanMaterialID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key. Enter moves focus along code, name, width and width
            // unit, but only while the current box is non-empty.
            if (e.KeyChar == (char)13)
            {
                string sContext = this.tbPlanMaterialID.Text.Trim();
                if (string.IsNullOrEmpty(sContext))
                {
                    this.ShowError("請輸入物料編碼！");
                    this.tbPlanMaterialID.Focus();
                    return;
                }
                this.tbPlanMaterialName.Focus();
            }
        }
        /// <summary>
        /// 物料名稱KeyPress
        /// </summary>
        private void tbPlanMaterialName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                string sContext = this.tbPlanMaterialName.Text.Trim();
                if (string.IsNullOrEmpty(sContext))
                {
                    this.ShowError("請輸入物料名稱！");
                    this.tbPlanMaterialName.Focus();
                    return;
                }
                // Focus skips straight from name to width; there is no other plan field in
                // between.
                this.tbPlanLabelWidth.Focus();
            }
        }
        /// <summary>
        /// 輸入框：闊度KeyPress
        /// </summary>
        private void tbPlanLabelWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                string sText = this.tbPlanLabelWidth.Text.Trim();
                if (string.IsNullOrEmpty(sText))
                {
                    this.ShowError("請輸入闊度！");
                    this.tbPlanLabelWidth.Focus();
                    return;
                }
                // Only valid number text moves focus on to the unit combo. Bad text keeps focus
                // here without selecting it, unlike ValidMaterialPlan.
                if (this.ValidDecimal(sText))
                {
                    this.cbPlanWidthUnitID.Focus();
                }
                else
                {
                    this.ShowError("請輸入正確的闊度！");
                    this.tbPlanLabelWidth.Focus();
                }
            }
        }
        /// <summary>
        /// 輸入框：長度KeyPress
        /// </summary>
        private void tbPlanLabelHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                string sText = this.tbPlanLabelHeight.Text.Trim();
                if (string.IsNullOrEmpty(sText))
                {
                    this.ShowError("請輸入長度！");
                    this.tbPlanLabelHeight.Focus();
                    return;
                }
                if (this.ValidDecimal(sText))
                {
                    // Height follows the same rule as width: a valid number moves focus on to its
                    // unit combo.
                    this.cbPlanHeightUnitID.Focus();
                }
                else
                {
                    this.ShowError("請輸入正確的長度！");
                    this.tbPlanLabelHeight.Focus();
                }
            }
        }
        #endregion

        #region keypress

        /// <summary>
        /// 輸入框：指示位置KeyPress
        /// </summary>
        private void tbPmcPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on an empty position box keeps focus there; otherwise focus moves to the out
            // remarks box.
            if (e.KeyChar == (char)13)
            {
                string sText = this.tbPmcPosition.Text.Trim();
                if (string.IsNullOrEmpty(sText))
                {
                    this.ShowError("請輸入指示位置！");
                    this.tbPmcPosition.Focus();
                    return;
                }
                this.tbPmcOutRemarks.Focus();
            }
        }
        #endregion

        #region 加载主模板工序
        /// <summary>
        /// 主模板序号
        /// </summary>
        private void cbMasterFileNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads run only when FIsInsert is true and m_bInternalBind is false, so filling the
            // combo from code does not trigger them.
            if (this.FIsInsert && !this.m_bInternalBind)
            {
                // The unboxing cast expects SelectedValue to be an int; a null value would throw
                // here.
                int nID = (int)this.cbMasterFileNo.SelectedValue;
                //生产工序
                CmdSet.Web_GetMasterFileProcess(this.Handle, nID);

                //模板信息
                MasterFileArgs Args = new MasterFileArgs();
                Args.m_nID = nID;
                // Two requests go out in order: the template's steps first, then the single
                // template record through the generic Web_GetOneData.
                CmdSet.Web_GetOneData(this.Handle, emMainOperationFunction.MasterFile, Args);
            }
        }
        #endregion

        #region 生产工序
        /// <summary>
        /// Handler for the step dialog's AfterSaveData; it ignores Args and reloads the whole step
        /// list for the current work order.
        /// </summary>
        public void WorkOrderProcessEdit_AfterSaveData(ArgsBase Args)
        {
            // DoEvents lets pending window messages run before the reload request is issued.
            Application.DoEvents();
            CmdSet.Web_GetWorkOrderProcess(this.Handle, this.m_nKeyID);
        }

        /// <summary>
        /// 增加生产工序
        /// </summary>
        private void btnAppendWorkOrderProcess_Click(object sender, EventArgs e)
        {
            if (this.m_nKeyID > 0)
            {
                // 弹出工序编辑对话框
                FrmWorkOrderProcessEdit Dialog = new FrmWorkOrderProcessEdit();
                // ShowDialog blocks until the dialog closes, so the handler is live only while the
                // dialog is open. Removing it with a new delegate instance works because delegates
                // compare equal by target and method.
                Dialog.AfterSaveData += new Delegate_AfterSaveData(WorkOrderProcessEdit_AfterSaveData);
                // Adding passes step number 0 and true; the update path passes the selected step
                // number and false.
                Dialog.SetInitData(this.m_nKeyID, this.m_sKeyNo, 0, true);
                Dialog.ShowDialog();
                Dialog.AfterSaveData -= new Delegate_AfterSaveData(WorkOrderProcessEdit_AfterSaveData);
            }
            else
            {
                ShowError("請先保存工作單，再增加生產工序數據！");
            }
        }

         /// <summary>
        /// 删除工序
        /// </summary>
        private void btnDeleteWorkOrderProcess_Click(object sender, EventArgs e)
        {
            if (this.m_nKeyID > 0)
            {
                // If no cell is selected, nXh stays 0, and that 0 is both shown in the
                // confirmation and sent.
                int nXh = 0;
                DataRow Row = null;
                if (this.dgvWorkOrderProcess.SelectedCells.Count > 0)
                {
                    Row = (this.dgvWorkOrderProcess.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                    if (null != Row)
                    {
                        // 工序序號 holds text like "工序3"; removing the prefix leaves "3", which
                        // becomes 3. Any other leftover characters would make Convert.ToInt32
                        // throw.
                        nXh = Convert.ToInt32(Row["工序序號"].ToString().Replace("工序", ""));
                    }
                }
                if (DialogResult.Yes == MessageBox.Show("確認刪除工作單號：" + this.m_sKeyNo
                    + "，工序" + nXh + "嗎？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2))
                {
                    // Steps are deleted by work order ID and step number rather than by a row ID.
                    CmdSet.Web_DeleteWorkOrderProcess(this.Handle, this.m_nKeyID, nXh);
                }
            }
            else
            {
                ShowError("請先保存工作單，再刪除生產工序數據！");
            }
        }

        /// <summary>
        /// 修改生产工序
        /// </summary>
        private void btnUpdateWorkOrderProcess_Click(object sender, EventArgs e)
        {
            if (this.m_nKeyID > 0)
            {
                // Any selected cell counts; its owning row identifies the step.
                if (this.dgvWorkOrderProcess.SelectedCells.Count > 0)
                {
                    DataRow Row = (this.dgvWorkOrderProcess.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                    if (null != Row)
                    {
                        // This uses the same prefix stripping as the delete path, so "工序2" opens
                        // the dialog for step 2.
                        int nXh = Convert.ToInt32(Row["工序序號"].ToString().Replace("工序", ""));
                        FrmWorkOrderProcessEdit Dialog = new FrmWorkOrderProcessEdit();
                        Dialog.AfterSaveData += new Delegate_AfterSaveData(WorkOrderProcessEdit_AfterSaveData);
                        Dialog.SetInitData(this.m_nKeyID, this.m_sKeyNo, nXh, false);
                        Dialog.ShowDialog();
                        Dialog.AfterSaveData -= new Delegate_AfterSaveData(WorkOrderProcessEdit_AfterSaveData);
                    }
                }
                else
                {
                    ShowError("請先選擇一條工序記錄以便更改！");
                }
            }
            else
            {
                ShowError("請先保存工作單，再更改生產工序數據！");
            }
        }
        #endregion
    }
}
