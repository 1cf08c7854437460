/*
 * Handles input on the work order edit form. Enter-key handlers check one field and move focus to
 * the next. A full check of the header runs before FrmWorkOrderEdit_BeforeSaveData maps the
 * controls into a WorkOrderArgs. The form also runs two sub-editors, one for material cut rows and
 * one for material out rows: clicking a grid row loads it and stores its ID in m_nMaterialCutID or
 * m_nMaterialOutID, the Clear methods reset that ID to 0, and the Valid methods check every field.
 * FrmWorkOrderEdit_OnCheckInput must pass before FrmWorkOrderEdit_BeforeSaveData, and
 * ValidMaterialCut before SaveMaterialCut, because the save paths convert text with Convert and do
 * no further checks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    public partial class FrmWorkOrderEdit : FrmBaseEdit
    {
        /// <summary>
        /// On Enter, checks the work order number and then both mould cavity boxes in that order,
        /// and moves focus on. Focus goes to tbExpectedTime when both cavity boxes are blank and to
        /// tbRemarks when both hold values ValidInt32 accepts. Otherwise it goes back to the first
        /// failing box with an error. Example: A = "2" and B = "x" reaches the final error and
        /// selects B's text. Other keys pass through untouched.
        /// </summary>
        private void tbMouldCavityB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0x0D is the carriage return that Enter produces; every KeyPress handler here reacts
            // to that character only.
            if (e.KeyChar == 0x0D)
            {
                // The work order number is checked first even though this box is for cavity B, so
                // the Enter chain cannot move past a blank header number.
                string strWorkOrderNo = tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(strWorkOrderNo))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }

                string strMouldCavityA = tbMouldCavityA.Text.Trim();
                string strMouldCavityB = tbMouldCavityB.Text.Trim();
                // Leaving both cavity counts blank is allowed, as in
                // FrmWorkOrderEdit_OnCheckInput, so focus skips ahead without an error.
                if (string.IsNullOrEmpty(strMouldCavityA) &&
                    string.IsNullOrEmpty(strMouldCavityB))
                {
                    tbExpectedTime.Focus();
                    return;
                }
                // With B filled but A blank, the error points at A, because A is always checked
                // before B.
                if (string.IsNullOrEmpty(strMouldCavityA))
                {
                    ShowError("請先輸入模腔數！");
                    tbMouldCavityA.Focus();
                    return;
                }
                // nValue only receives the parsed number; this handler uses just the pass or fail
                // result.
                int nValue;
                if (!ValidInt32(strMouldCavityA, out nValue))
                {
                    ShowError("請先輸入正確模腔數！");
                    tbMouldCavityA.Focus();
                    tbMouldCavityA.SelectAll();
                    return;
                }
                if (string.IsNullOrEmpty(strMouldCavityB))
                {
                    ShowError("請先輸入模腔數！");
                    tbMouldCavityB.Focus();
                    return;
                }
                // Success is the early exit here; falling through means B was filled but
                // ValidInt32 did not accept it.
                if (ValidInt32(strMouldCavityB, out nValue))
                {
                    tbRemarks.Focus();
                    return;
                }
                ShowError("請先輸入正確模腔數！");
                tbMouldCavityB.Focus();
                tbMouldCavityB.SelectAll();
            }
        }

        /// <summary>
        /// Enter moves straight to the remarks box without checking the value; expected time is
        /// only checked in FrmWorkOrderEdit_OnCheckInput.
        /// </summary>
        private void tbExpectedTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                tbRemarks.Focus();
            }
        }

        /// <summary>
        /// Enter on the raw material code requires non-blank text before moving to the name box;
        /// the code itself is not looked up here.
        /// </summary>
        private void tbRawMaterialID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strID = tbRawMaterialID.Text.Trim();
                if (string.IsNullOrEmpty(strID))
                {
                    ShowError("請輸入物料編碼！");
                    tbRawMaterialID.Focus();
                    return;
                }
                tbRawMaterialName.Focus();
            }
        }

        /// <summary>
        /// The name must also be non-blank; then focus moves into the numeric chain, starting with
        /// the raw material width.
        /// </summary>
        private void tbRawMaterialName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strName = tbRawMaterialName.Text.Trim();
                if (string.IsNullOrEmpty(strName))
                {
                    ShowError("請輸入物料名稱！");
                    tbRawMaterialName.Focus();
                    return;
                }
                tbMaterialWidth.Focus();
            }
        }

        /// <summary>
        /// The numeric Enter handlers share one pattern: blank text shows an error and keeps focus,
        /// text accepted by ValidDecimal moves focus to the matching unit combo box, and anything
        /// else shows the error for an incorrect value and keeps focus. Unlike the full checks,
        /// they do not select the text on failure.
        /// </summary>
        private void tbMaterialWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbMaterialWidth.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入封度！");
                    tbMaterialWidth.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbMaterialWidthUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的封度！");
                tbMaterialWidth.Focus();
            }
        }

        /// <summary>
        /// Raw material length; on success focus goes to cbMaterialHeightUnitID.
        /// </summary>
        private void tbMaterialHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbMaterialHeight.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入長度！");
                    tbMaterialHeight.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbMaterialHeightUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的長度！");
                tbMaterialHeight.Focus();
            }
        }

        /// <summary>
        /// Cut width; on success focus goes to cbCutLabelWidthUnitID.
        /// </summary>
        private void tbCutLabelWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbCutLabelWidth.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入闊度！");
                    tbCutLabelWidth.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbCutLabelWidthUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的闊度！");
                tbCutLabelWidth.Focus();
            }
        }

        /// <summary>
        /// Cut length; on success focus goes to cbCutLabelHeightUnitID.
        /// </summary>
        private void tbCutLabelHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbCutLabelHeight.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入長度！");
                    tbCutLabelHeight.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbCutLabelHeightUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的長度！");
                tbCutLabelHeight.Focus();
            }
        }

        /// <summary>
        /// Cut quantity also goes through ValidDecimal, so fractional quantities are accepted;
        /// focus then goes to cbCutQuantityUnitID.
        /// </summary>
        private void tbCutQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbCutQuantity.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入數量！");
                    tbCutQuantity.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbCutQuantityUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的數量！");
                tbCutQuantity.Focus();
            }
        }

        /// <summary>
        /// The out-material handlers repeat the raw-material chain for the out editor: code, then
        /// name, then width, length and quantity, each leading to its unit combo.
        /// </summary>
        private void tbOutMaterialID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strID = tbOutMaterialID.Text.Trim();
                if (string.IsNullOrEmpty(strID))
                {
                    ShowError("請輸入物料編碼！");
                    tbOutMaterialID.Focus();
                    return;
                }
                tbOutMaterialName.Focus();
            }
        }

        /// <summary>
        /// A non-blank out material name moves focus to the out width box.
        /// </summary>
        private void tbOutMaterialName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strName = tbOutMaterialName.Text.Trim();
                if (string.IsNullOrEmpty(strName))
                {
                    ShowError("請輸入物料名稱！");
                    tbOutMaterialName.Focus();
                    return;
                }
                tbOutLabelWidth.Focus();
            }
        }

        /// <summary>
        /// Out width; on success focus goes to cbOutWidthUnitID.
        /// </summary>
        private void tbOutLabelWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbOutLabelWidth.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入封度！");
                    tbOutLabelWidth.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbOutWidthUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的封度！");
                tbOutLabelWidth.Focus();
            }
        }

        /// <summary>
        /// Out length; on success focus goes to cbOutHeightUnitID.
        /// </summary>
        private void tbOutLabelHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbOutLabelHeight.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入長度！");
                    tbOutLabelHeight.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbOutHeightUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的長度！");
                tbOutLabelHeight.Focus();
            }
        }

        /// <summary>
        /// Out quantity; on success focus goes to cbOutQuantityUnitID. No Enter handler leads on to
        /// tbPmcPosition, although ValidMaterialOut requires it.
        /// </summary>
        private void tbOutQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                string strValue = tbOutQuantity.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    ShowError("請輸入數量！");
                    tbOutQuantity.Focus();
                    return;
                }
                if (ValidDecimal(strValue))
                {
                    cbOutQuantityUnitID.Focus();
                    return;
                }
                ShowError("請輸入正確的數量！");
                tbOutQuantity.Focus();
            }
        }

        /// <summary>
        /// Resets only the work order date, to today with the time part at midnight; all other
        /// controls keep their contents.
        /// </summary>
        private void ClearControl()
        {
            dtWorkOrderDate.Value = System.DateTime.Now.Date;
        }

        /// <summary>
        /// Checks the header fields in a fixed order and stops at the first failure. Each block
        /// runs only while bResult is still true, so just one error is shown and focus lands on the
        /// control at fault. Work order number, master file, customer ref, customer order number,
        /// order quantity with unit, and material are required. Label width and length, spot
        /// inventory, quantity, machine quantity, mould cavities and expected time are optional but
        /// must parse when filled, and most of them then also need a unit. Returns true only when
        /// every check passed.
        /// </summary>
        private bool FrmWorkOrderEdit_OnCheckInput()
        {
            bool bResult = true;
            string strValue = "";
            strValue = tbWorkOrderNo.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                bResult = false;
                ShowError("請輸入工作單號！");
                tbWorkOrderNo.Focus();
            }
            if (bResult)
            {
                // A null SelectedValue means no list item is chosen;
                // FrmWorkOrderEdit_BeforeSaveData casts this value straight to int, so this check
                // must pass before saving.
                if (cbMasterFileNo.SelectedValue == null)
                {
                    bResult = false;
                    ShowError("請輸入或選擇Mater File 編號！");
                    cbMasterFileNo.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbCustomerNo.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入Cust Ref No！");
                    tbCustomerNo.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbCustomerOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入訂貨單號！");
                    tbCustomerOrderNo.Focus();
                }
            }
            if (bResult)
            {
                // Order quantity is the only required numeric header field: it must be present,
                // accepted by ValidDecimal, and have a unit selected.
                strValue = tbOrderQuantity.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入數量！");
                    tbOrderQuantity.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的數量！");
                    tbOrderQuantity.Focus();
                    // SelectAll marks the rejected text so the next keystroke replaces it.
                    tbOrderQuantity.SelectAll();
                }
                else if (cbOrderQuantityUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入數量單位！");
                    cbOrderQuantityUnitID.Focus();
                }
            }
            if (bResult)
            {
                // Optional pair: a blank width skips both checks, so a unit chosen without a width
                // is ignored here and is not saved either.
                strValue = tbLabelWidth.Text.Trim();
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (!ValidDecimal(strValue))
                    {
                        bResult = false;
                        ShowError("請輸入正確的封度！");
                        tbLabelWidth.Focus();
                        tbLabelWidth.SelectAll();
                    }
                    else if (cbWidthUnitID.SelectedIndex < 0)
                    {
                        bResult = false;
                        ShowError("請輸入封度單位！");
                        cbWidthUnitID.Focus();
                    }
                }
            }

            if (bResult)
            {
                strValue = tbLabelHeight.Text.Trim();
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (!ValidDecimal(strValue))
                    {
                        bResult = false;
                        ShowError("請輸入正確的長度！");
                        tbLabelHeight.Focus();
                        tbLabelHeight.SelectAll();
                    }
                    else if (cbHeightUnitID.SelectedIndex < 0)
                    {
                        bResult = false;
                        ShowError("請輸入長度單位！");
                        cbHeightUnitID.Focus();
                    }
                }
            }
            if (bResult)
            {
                // Spot inventory follows the same optional value-plus-unit rule as label width and
                // length.
                strValue = tbSpotInventory.Text.Trim();
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (!ValidDecimal(strValue))
                    {
                        bResult = false;
                        ShowError("請輸入正確的現貨！");
                        tbSpotInventory.Focus();
                        tbSpotInventory.SelectAll();
                    }
                    else if (cbSpotInventoryUnitID.SelectedIndex < 0)
                    {
                        bResult = false;
                        ShowError("請輸入現貨單位！");
                        cbSpotInventoryUnitID.Focus();
                    }
                }
            }
            if (bResult)
            {
                strValue = tbQuantity.Text.Trim();
                if (!string.IsNullOrEmpty(strValue))
                {
                    if (!ValidDecimal(strValue))
                    {
                        bResult = false;
                        ShowError("請輸入正確的數量！");
                        tbQuantity.Focus();
                        tbQuantity.SelectAll();
                    }
                    else if (cbQuantityUnitID.SelectedIndex < 0)
                    {
                        bResult = false;
                        ShowError("請輸入數量單位！");
                        cbQuantityUnitID.Focus();
                    }
                }
            }
            // The material code is required but only checked for being non-blank.
            if (bResult)
            {
                strValue = tbMaterialID.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入物料！");
                    tbMaterialID.Focus();
                }
            }

            // n1 is a throwaway out target shared by the integer checks below.
            int n1;
            if (bResult)
            {
                strValue = tbMachineQuantity.Text.Trim();
                if (!string.IsNullOrEmpty(strValue))
                {
                    // Machine quantity must pass ValidInt32 rather than ValidDecimal, because
                    // FrmWorkOrderEdit_BeforeSaveData converts it with Convert.ToInt32.
                    if (!ValidInt32(strValue, out n1))
                    {
                        bResult = false;
                        ShowError("請輸入正確的車頭數量！");
                        tbMachineQuantity.Focus();
                        tbMachineQuantity.SelectAll();
                    }
                    else if (cbMachineQuantityUnitID.SelectedIndex < 0)
                    {
                        bResult = false;
                        ShowError("請輸入車頭數量單位！");
                        cbMachineQuantityUnitID.Focus();
                    }
                }
            }
            if (bResult)
            {
                string strMouldCavityA = tbMouldCavityA.Text.Trim();
                string strMouldCavityB = tbMouldCavityB.Text.Trim();
                // Once either cavity box has text, both go through ValidInt32, A first, because
                // FrmWorkOrderEdit_BeforeSaveData converts B whenever A is filled.
                if (!string.IsNullOrEmpty(strMouldCavityA) ||
                    !string.IsNullOrEmpty(strMouldCavityB))
                {
                    if (!ValidInt32(strMouldCavityA, out n1))
                    {
                        bResult = false;
                        ShowError("請先輸入正確模腔數！");
                        tbMouldCavityA.Focus();
                        tbMouldCavityA.SelectAll();
                    }
                    else if (!ValidInt32(strMouldCavityB, out n1))
                    {
                        bResult = false;
                        ShowError("請先輸入正確模腔數！");
                        tbMouldCavityB.Focus();
                        tbMouldCavityB.SelectAll();
                    }
                }
            }

            // Expected time is optional; only a non-empty value must pass ValidDecimal, and it has
            // no unit.
            if (bResult)
            {
                strValue = tbExpectedTime.Text.Trim();
                if (!string.IsNullOrEmpty(strValue) &&
                    !ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的機臺和訂單預計生產工時數！");
                    tbExpectedTime.Focus();
                    tbExpectedTime.SelectAll();
                }
            }

            return bResult;
        }

        /// <summary>
        /// Builds the WorkOrderArgs for saving from the current control values and returns it as
        /// ArgsBase. It assumes FrmWorkOrderEdit_OnCheckInput has already passed: the Convert calls
        /// and the int cast throw on text or selections that check would have rejected.
        /// </summary>
        private ArgsBase FrmWorkOrderEdit_BeforeSaveData()
        {
            String strValue = "";
            WorkOrderArgs workOrder = new WorkOrderArgs();
            // On insert, m_nID keeps its default; on edit, it is set from m_nKeyID.
            if (!this.IsInsert)
            {
                workOrder.m_nID = m_nKeyID;
            }

            workOrder.m_sWorkOrderNo = tbWorkOrderNo.Text.Trim();
            // Work order type comes from the radio buttons: rbA gives 1, rbB gives 2, and any
            // other state, including none checked, gives 3.
            if (rbA.Checked)
            {
                workOrder.m_nWorkOrderType = 1;
            }
            else if (rbB.Checked)
            {
                workOrder.m_nWorkOrderType = 2;
            }
            else
            {
                workOrder.m_nWorkOrderType = 3;
            }
            workOrder.m_dtWorkOrderDate = this.dtWorkOrderDate.Value;
            // This unboxing cast throws if SelectedValue is null or is not a boxed int; the master
            // file check in FrmWorkOrderEdit_OnCheckInput rules out null.
            workOrder.m_nMasterFileID = (int)cbMasterFileNo.SelectedValue;
            workOrder.m_sCustomerNo = tbCustomerNo.Text.Trim();
            workOrder.m_sCustomerOrderNo = tbCustomerOrderNo.Text.Trim();
            strValue = tbOrderQuantity.Text.Trim();
            // Convert.ToDecimal parses with the current culture; Convert.ToInt32 turns the combo's
            // bound SelectedValue into the unit ID.
            workOrder.m_dOrderQuantity = Convert.ToDecimal(strValue);
            workOrder.m_nOrderQuantityUnitID = Convert.ToInt32(cbOrderQuantityUnitID.SelectedValue);

            // Optional value/unit pairs are sent with explicit null flags. Blank text sets both
            // the value flag and the unit flag to true and leaves the numbers unset; otherwise
            // both are filled and both flags cleared. Example: width "25.4" gives m_dLabelWidth
            // 25.4, m_bIsLabelWidthNull false, and m_nWidthUnitID taken from cbWidthUnitID.
            strValue = tbLabelWidth.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsLabelWidthNull = true;
                workOrder.m_bIsWidthUnitIDNull = true;
            }
            else
            {
                workOrder.m_dLabelWidth = Convert.ToDecimal(strValue);
                workOrder.m_bIsLabelWidthNull = false;
                workOrder.m_nWidthUnitID = Convert.ToInt32(cbWidthUnitID.SelectedValue);
                workOrder.m_bIsWidthUnitIDNull = false;
            }

            strValue = tbLabelHeight.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsLabelHeightNull = true;
                workOrder.m_bIsHeightUnitIDNull = true;
            }
            else
            {
                workOrder.m_dLabelHeight = Convert.ToDecimal(strValue);
                workOrder.m_bIsLabelHeightNull = false;
                workOrder.m_nHeightUnitID = Convert.ToInt32(cbHeightUnitID.SelectedValue);
                workOrder.m_bIsHeightUnitIDNull = false;
            }

            // The material code is stored as text with no null flag; the input check ensures it is
            // non-blank.
            strValue = tbMaterialID.Text.Trim();
            workOrder.m_sMaterialID = strValue;
            
            strValue = tbSpotInventory.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsSpotInventoryNull = true;
                workOrder.m_bIsSpotInventoryUnitIDNull = true;
            }
            else
            {
                workOrder.m_dSpotInventory = Convert.ToDecimal(strValue);
                workOrder.m_bIsSpotInventoryNull = false;
                workOrder.m_nSpotInventoryUnitID = Convert.ToInt32(cbSpotInventoryUnitID.SelectedValue);
                workOrder.m_bIsSpotInventoryUnitIDNull = false;
            }
            // Spot position is stored as trimmed text, even when empty, and has no null flag.
            workOrder.m_sSpotPosition = tbSpotPosition.Text.Trim();

            strValue = tbQuantity.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsQuantityNull = true;
                workOrder.m_bIsQuantityUnitIDNull = true;
            }
            else
            {
                workOrder.m_dQuantity = Convert.ToDecimal(strValue);
                workOrder.m_bIsQuantityNull = false;
                workOrder.m_nQuantityUnitID = Convert.ToInt32(cbQuantityUnitID.SelectedValue);
                workOrder.m_bIsQuantityUnitIDNull = false;
            }

            // Machine quantity is an int, converted with Convert.ToInt32 to match the ValidInt32
            // check.
            strValue = tbMachineQuantity.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsMachineQuantityNull = true;
                workOrder.m_bIsMachineQuantityUnitIDNull = true;
            }
            else
            {
                workOrder.m_nMachineQuantity = Convert.ToInt32(strValue);
                workOrder.m_bIsMachineQuantityNull = false;
                workOrder.m_bIsMachineQuantityUnitIDNull = false;
                workOrder.m_nMachineQuantityUnitID = Convert.ToInt32(cbMachineQuantityUnitID.SelectedValue);
            }

            // Cavity A decides both null flags: a blank A marks both A and B null, and B is not
            // read. When A has text, both are converted, so B must then hold a valid integer or
            // Convert.ToInt32 throws.
            strValue = tbMouldCavityA.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsMouldCavityANull = true;
                workOrder.m_bIsMouldCavityBNull = true;
            }
            else
            {
                workOrder.m_nMouldCavityA = Convert.ToInt32(strValue);
                strValue = tbMouldCavityB.Text.Trim();
                workOrder.m_nMouldCavityB = Convert.ToInt32(strValue);
            }

            // A blank expected time sets m_bIsExpectedTimeNull; otherwise the decimal value is
            // stored.
            strValue = tbExpectedTime.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                workOrder.m_bIsExpectedTimeNull = true;
            }
            else
            {
                workOrder.m_dExpectedTime = Convert.ToDecimal(strValue);
            }
            // Remarks are free text and are not checked.
            workOrder.m_sRemarks = tbRemarks.Text.Trim();
            return workOrder;
        }

        /// <summary>
        /// Loads the selected material-out row into the out editor for changes. The ID is cleared
        /// first, so a click with no selection, or on a row whose 發料時間 is filled, leaves
        /// m_nMaterialOutID at 0 and the editor contents as they were. Only the first selected row
        /// is used.
        /// </summary>
        private void dgvMaterialOut_Click(object sender, EventArgs e)
        {
            m_nMaterialOutID = 0;
            if (dgvMaterialOut.SelectedRows.Count > 0)
            {
                // Rows are DataRowView items from a bound DataTable; this cast throws if the grid
                // is bound to anything else.
                DataRow dr = ((DataRowView)dgvMaterialOut.SelectedRows[0].DataBoundItem).Row;
                // DBNull.ToString gives an empty string, so a null 發料時間 counts the same as an
                // empty one and the row can be edited.
                if (string.IsNullOrEmpty(dr["發料時間"].ToString()))
                {
                    // 序號 must hold a boxed int for this unboxing cast to succeed; the stored ID is
                    // what a later out update targets.
                    m_nMaterialOutID = (int)dr["序號"];
                         
                    tbOutMaterialID.Text = dr["物料編碼"].ToString();
                    tbOutMaterialName.Text = dr["物料名稱"].ToString();
                    tbOutLabelWidth.Text = dr["闊度"].ToString();
                    // Unit combos are set through SelectedValue from the matching 單位值 columns
                    // rather than from display text.
                    cbOutWidthUnitID.SelectedValue = dr["闊度單位值"];
                    tbOutLabelHeight.Text = dr["長度"].ToString();
                    cbOutHeightUnitID.SelectedValue = dr["長度單位值"];
                    tbOutQuantity.Text = dr["數量"].ToString();
                    cbOutQuantityUnitID.SelectedValue = dr["數量單位值"];
                    tbPmcPosition.Text = dr["指示位置"].ToString();
                    tbPmcOutRemarks.Text = dr["Pmc Remarks"].ToString();
                }
                else
                {
                    ShowError("該物料已提料，不允許修改！");
                }
            }
        }

        /// <summary>
        /// Same pattern for cut rows. m_nMaterialCutID is reset to 0, and only a row whose 開始時間 is
        /// empty or DBNull is loaded and has its 序號 stored. That stored ID is what lets
        /// btnUpdateMaterialCut_Click go ahead.
        /// </summary>
        private void dgvMaterialCut_Click(object sender, EventArgs e)
        {
            m_nMaterialCutID = 0;
            if (dgvMaterialCut.SelectedRows.Count > 0)
            {
                DataRow dr = ((DataRowView)dgvMaterialCut.SelectedRows[0].DataBoundItem).Row;
                if (string.IsNullOrEmpty(dr["開始時間"].ToString()))
                {
                    m_nMaterialCutID = (int)dr["序號"];

                    tbRawMaterialID.Text = dr["原料編碼"].ToString();
                    tbRawMaterialName.Text = dr["原料名稱"].ToString();
                    tbMaterialWidth.Text = dr["原料封度"].ToString();
                    cbMaterialWidthUnitID.SelectedValue = dr["原料封度單位值"];
                    tbMaterialHeight.Text = dr["原料長度"].ToString();
                    cbMaterialHeightUnitID.SelectedValue = dr["原料長度單位值"];

                    tbCutLabelWidth.Text = dr["分切闊度"].ToString();
                    cbCutLabelWidthUnitID.SelectedValue = dr["分切闊度單位值"];
                    tbCutLabelHeight.Text = dr["分切長度"].ToString();
                    cbCutLabelHeightUnitID.SelectedValue = dr["分切長度單位值"];
                    tbCutQuantity.Text = dr["數量"].ToString();
                    cbCutQuantityUnitID.SelectedValue = dr["數量單位值"];
                    // The check box is ticked only when 有無回料 is exactly 有; any other text, or
                    // DBNull, leaves it clear.
                    cbIsBack.Checked = "有" == dr["有無回料"].ToString();
                    tbPmcCutRemarks.Text = dr["PMC Remarks"].ToString();
                }
                else
                {
                    ShowError("該物料已分切，不允許修改！");
                }
            }
        }

        /// <summary>
        /// Empties the cut editor and sets m_nMaterialCutID to 0, so an update is refused until a
        /// row is picked again. Combos go to SelectedIndex -1, which ValidMaterialCut reports as a
        /// missing unit.
        /// </summary>
        private void ClearMaterialCut()
        {
            m_nMaterialCutID = 0;
            tbRawMaterialID.Text = "";
            tbRawMaterialName.Text = "";
            tbMaterialWidth.Text = "";
            tbMaterialHeight.Text = "";
            cbMaterialWidthUnitID.SelectedIndex = -1;
            cbMaterialHeightUnitID.SelectedIndex = -1;

            tbCutLabelWidth.Text = "";
            cbCutLabelWidthUnitID.SelectedIndex = -1;
            tbCutLabelHeight.Text = "";
            cbCutLabelHeightUnitID.SelectedIndex = -1;
            tbCutQuantity.Text = "";
            cbCutQuantityUnitID.SelectedIndex = -1;
            cbIsBack.Checked = false;
            tbPmcCutRemarks.Text = "";
        }

        /// <summary>
        /// Checks the cut editor before SaveMaterialCut converts it. Unlike the header check, every
        /// field here is required: material code and name, then width, length, cut width, cut
        /// length and quantity, each needing a value ValidDecimal accepts and a unit. The first
        /// failure shows its error, focuses the control and ends the chain. Remarks and the
        /// back-material box are not checked.
        /// </summary>
        private bool ValidMaterialCut()
        {
            bool bResult = true;
            string strValue = "";
            strValue = tbRawMaterialID.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                bResult = false;
                ShowError("請輸入物料編碼！");
                tbRawMaterialID.Focus();
            }
            if (bResult)
            {
                strValue = tbRawMaterialName.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入物料名稱！");
                    tbRawMaterialName.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbMaterialWidth.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入封度！");
                    tbMaterialWidth.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的封度！");
                    tbMaterialWidth.Focus();
                    tbMaterialWidth.SelectAll();
                }
                else if (cbMaterialWidthUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入封度單位！");
                    cbMaterialWidthUnitID.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbMaterialHeight.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入長度！");
                    tbMaterialHeight.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的長度！");
                    tbMaterialHeight.Focus();
                    tbMaterialHeight.SelectAll();
                }
                else if (cbMaterialHeightUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入長度單位！");
                    cbMaterialHeightUnitID.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbCutLabelWidth.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入闊度！");
                    tbCutLabelWidth.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的闊度！");
                    tbCutLabelWidth.Focus();
                    tbCutLabelWidth.SelectAll();
                }
                else if (cbCutLabelWidthUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入闊度單位！");
                    cbCutLabelWidthUnitID.Focus();
                }
            }

            if (bResult)
            {
                strValue = tbCutLabelHeight.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入長度！");
                    tbCutLabelHeight.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的長度！");
                    tbCutLabelHeight.Focus();
                    tbCutLabelHeight.SelectAll();
                }
                else if (cbCutLabelHeightUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入長度單位！");
                    cbCutLabelHeightUnitID.Focus();
                }
            }

            if (bResult)
            {
                strValue = tbCutQuantity.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入數量！");
                    tbCutQuantity.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的數量！");
                    tbCutQuantity.Focus();
                    tbCutQuantity.SelectAll();
                }
                else if (cbCutQuantityUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入數量單位！");
                    cbCutQuantityUnitID.Focus();
                }
            }
            return bResult;
        }

        /// <summary>
        /// Out-editor counterpart of ClearMaterialCut: it also clears the position and remarks
        /// boxes and resets m_nMaterialOutID to 0.
        /// </summary>
        private void ClearMaterialOut()
        {
            m_nMaterialOutID = 0;
            tbOutMaterialID.Text = "";
            tbOutMaterialName.Text = "";

            tbOutLabelWidth.Text = "";
            cbOutWidthUnitID.SelectedIndex = -1;
            tbOutLabelHeight.Text = "";
            cbOutHeightUnitID.SelectedIndex = -1;
            tbOutQuantity.Text = "";
            cbOutQuantityUnitID.SelectedIndex = -1;
            tbPmcPosition.Text = "";
            tbPmcOutRemarks.Text = "";
        }

        /// <summary>
        /// Runs the same first-failure chain for the out editor, with one more required field at
        /// the end: tbPmcPosition must be non-blank. tbPmcOutRemarks is not checked.
        /// </summary>
        private bool ValidMaterialOut()
        {
            bool bResult = true;
            string strValue = "";
            strValue = tbOutMaterialID.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                bResult = false;
                ShowError("請輸入物料編碼！");
                tbOutMaterialID.Focus();
            }
            if (bResult)
            {
                strValue = tbOutMaterialName.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入物料名稱！");
                    tbOutMaterialName.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbOutLabelWidth.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入闊度！");
                    tbOutLabelWidth.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的闊度！");
                    tbOutLabelWidth.Focus();
                    tbOutLabelWidth.SelectAll();
                }
                else if (cbOutWidthUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入闊度單位！");
                    cbOutWidthUnitID.Focus();
                }
            }

            if (bResult)
            {
                strValue = tbOutLabelHeight.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入長度！");
                    tbOutLabelHeight.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的長度！");
                    tbOutLabelHeight.Focus();
                    tbOutLabelHeight.SelectAll();
                }
                else if (cbOutHeightUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入長度單位！");
                    cbOutHeightUnitID.Focus();
                }
            }

            if (bResult)
            {
                strValue = tbOutQuantity.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入數量！");
                    tbOutQuantity.Focus();
                }
                else if (!ValidDecimal(strValue))
                {
                    bResult = false;
                    ShowError("請輸入正確的數量！");
                    tbOutQuantity.Focus();
                    tbOutQuantity.SelectAll();
                }
                else if (cbOutQuantityUnitID.SelectedIndex < 0)
                {
                    bResult = false;
                    ShowError("請輸入數量單位！");
                    cbOutQuantityUnitID.Focus();
                }
            }
            if (bResult)
            {
                strValue = tbPmcPosition.Text.Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    bResult = false;
                    ShowError("請輸入指示位置！");
                    tbPmcPosition.Focus();
                }
            }
            return bResult;
        }

        /// <summary>
        /// A cut row needs its parent work order's key. m_nKeyID must be above 0, meaning the work
        /// order has been saved; only then are the inputs validated and sent with the Append flag.
        /// </summary>
        private void btnAppendMaterialCut_Click(object sender, EventArgs e)
        {
            if (m_nKeyID > 0)
            {
                if (ValidMaterialCut())
                {
                    SaveMaterialCut((int)emDataOperatorFlag.Append);
                }
            }
            else
            {
                ShowError("請先保存工作單，再增加分切數據！");
            }
        }

        /// <summary>
        /// Packs the cut editor into MaterialCutArgs and passes it, with this form's window handle,
        /// to CmdSet.Web_PcSaveWorkOrderMaterialCut. nFlag is an emDataOperatorFlag value cast to
        /// int, so one method serves both append and update. It relies on ValidMaterialCut having
        /// passed, since every Convert call here throws on empty or invalid text. It does not clear
        /// the editor or reload the grids itself.
        /// </summary>
        private void SaveMaterialCut(int nFlag)
        {
            string strValue = "";
            MaterialCutArgs cut = new MaterialCutArgs();
            // Only an update carries the row ID from m_nMaterialCutID; an append leaves m_nID at
            // its default.
            if ((int)emDataOperatorFlag.Update == nFlag)
            {
                cut.m_nID = m_nMaterialCutID;
            }
            cut.m_nFlag = nFlag;
            // Links the cut row to the work order being edited through m_nKeyID.
            cut.m_nWorkOrderID = m_nKeyID;
            cut.m_sMaterialID = tbRawMaterialID.Text.Trim();
            cut.m_sMaterialName = tbRawMaterialName.Text.Trim();
            strValue = tbMaterialWidth.Text.Trim();
            cut.m_dMaterialWidth = Convert.ToDecimal(strValue);
            cut.m_nMaterialWidthUnitID = Convert.ToInt32(cbMaterialWidthUnitID.SelectedValue);

            strValue = tbMaterialHeight.Text.Trim();
            cut.m_dMaterialHeight = Convert.ToDecimal(strValue);
            cut.m_nMaterialHeightUnitID = Convert.ToInt32(cbMaterialHeightUnitID.SelectedValue);
            // Back material is sent as 1 when ticked and 0 otherwise.
            if (cbIsBack.Checked)
            {
                cut.m_nIsBack = 1;
            }
            else
            {
                cut.m_nIsBack = 0;
            }
            strValue = tbCutLabelWidth.Text.Trim();
            cut.m_dLabelWidth = Convert.ToDecimal(strValue);
            cut.m_nLabelWidthUnitID = Convert.ToInt32(cbCutLabelWidthUnitID.SelectedValue);

            strValue = tbCutLabelHeight.Text.Trim();
            cut.m_dLabelHeight = Convert.ToDecimal(strValue);
            cut.m_nLabelHeightUnitID = Convert.ToInt32(cbCutLabelHeightUnitID.SelectedValue);
            strValue = tbCutQuantity.Text.Trim();
            cut.m_dQuantity = Convert.ToDecimal(strValue);
            cut.m_nQuantityUnitID = Convert.ToInt32(cbCutQuantityUnitID.SelectedValue);

            cut.m_sPmcRemarks = tbPmcCutRemarks.Text.Trim();
            CmdSet.Web_PcSaveWorkOrderMaterialCut(this.Handle, cut);
        }

        /// <summary>
        /// Update is allowed only after dgvMaterialCut_Click stored a positive ID from a row with
        /// no start time. ClearMaterialCut, or a click that was rejected, sets the ID back to 0,
        /// and this handler then shows an error instead of saving.
        /// </summary>
        private void btnUpdateMaterialCut_Click(object sender, EventArgs e)
        {
            if (m_nMaterialCutID > 0)
            {
                if (ValidMaterialCut())
                {
                    SaveMaterialCut((int)emDataOperatorFlag.Update);
                }
            }
            else
            {
                ShowError("請先選擇一條記錄以便修改！");
            }
        }
    }
}
