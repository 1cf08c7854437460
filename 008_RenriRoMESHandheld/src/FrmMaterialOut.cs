/*
 * Lets a handheld user choose a work order, list its material-out rows, open one row's details and
 * submit the actual issue position and stock remarks. Load sends two web requests, and every reply
 * comes back through FrmMaterialOut_OnThreadWebResult, which binds the combo boxes and the grid
 * and can chain further requests. The handlers share three fields: m_sMaterialOutID is set by a
 * grid double-click and read by save, m_sWorkOrderNo is set when a lookup returns rows and is
 * reused to reload after a save, and m_dtMaterialOut holds the grid's bound table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using WebService = RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld {
    public partial class FrmMaterialOut : FrmBase {

        /// <summary>
        /// Serial number of the double-clicked row; it stays empty when no row is chosen or the
        /// chosen row is already received, and btnSave_Click refuses to save while it is empty.
        /// </summary>
        private String m_sMaterialOutID = "";

        /// <summary>
        /// Work order whose rows are on screen; it is assigned only when a lookup reply has at
        /// least one row.
        /// </summary>
        private String m_sWorkOrderNo = "";

        /// <summary>
        /// Table bound to dgData by the last lookup reply; ClearControl empties its rows but keeps
        /// the object.
        /// </summary>
        private DataTable m_dtMaterialOut = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMaterialOut() {
            InitializeComponent();
            // m_dtMaterialOut is still null here, so this only blanks the fields and disables the
            // save button.
            ClearControl();
        }

        private void FrmMaterialOut_Load( object sender, EventArgs e ) {
            // Both calls return before any data arrives; the combo boxes stay empty until the
            // replies reach FrmMaterialOut_OnThreadWebResult.
            Manager.CmdSet.Web_PdaGetMaterialOutWorkOrder( Handle );
            Manager.CmdSet.Web_GetData( Handle, WebService.emMainOperationFunction.UnitsManager, WebService.emCompressType.None, "" );
        }

        private void FrmMaterialOut_Closing( object sender, System.ComponentModel.CancelEventArgs e ) {
            try {
                // No is the default button, so Enter alone does not close. btnExit's Close also
                // passes through this prompt.
                if( DialogResult.No == MessageBox.Show( "您確認退出此窗體？", "提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) ) {
                    e.Cancel = true;
                }
            } catch( Exception ce ) {
                MessageBox.Show( ce.Message );
            }
        }

        private void FrmMaterialOut_Closed( object sender, EventArgs e ) {
            Cursor.Current = Cursors.Default;
        }

        private void FrmMaterialOut_OnThreadWebResult( WebService.ArgsBase args ) {
            // Replies tagged with another window's handle are ignored.
            if( args.Hwnd == Handle.ToInt32() ) {
                if( args.OperatorResult ) {
                    if( args.MainOperationFunction == WebService.emMainOperationFunction.UnitsManager ) {
                        if( args.SubOperationFunction == WebService.emSubOperationFunction.GetData ) {
                            if( null != args.ReturnData ) {
                                if( args.ReturnData.Tables.Count > 0 ) {
                                    // Only the width combo uses the returned table, and the others
                                    // get copies, so the three combos do not share one binding
                                    // position through the form's binding context.
                                    this.cbWidthUnitID.DataSource = args.ReturnData.Tables[0];
                                    this.cbWidthUnitID.DisplayMember = "UnitName";
                                    this.cbWidthUnitID.ValueMember = "ID";
                                    this.cbHeightUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                    this.cbHeightUnitID.DisplayMember = "UnitName";
                                    this.cbHeightUnitID.ValueMember = "ID";
                                    this.cbQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                    this.cbQuantityUnitID.DisplayMember = "UnitName";
                                    this.cbQuantityUnitID.ValueMember = "ID";
                                }
                            }
                        }
                    } else if( args.MainOperationFunction == WebService.emMainOperationFunction.HandheldManager ) {
                        if( args.SubOperationFunction == WebService.emSubOperationFunction.PdaGetMaterialOutWorkOrder ) {
                            if( null != args.ReturnData ) {
                                if( args.ReturnData.Tables.Count > 0 ) {
                                    DataTable dt = args.ReturnData.Tables[0];
                                    cbWorkOrder.DataSource = dt;
                                    cbWorkOrder.DisplayMember = "WorkOrderNo";
                                    cbWorkOrder.ValueMember = "WorkOrderNo";
                                    // The first work order's materials load automatically; an
                                    // empty list sends no request.
                                    if(dt.Rows.Count>0)
                                        Manager.CmdSet.Web_PdaGetWorkOrderMaterialOut( Handle, dt.Rows[0]["WorkOrderNo"].ToString() );

                                }
                            }
                        } else if( args.SubOperationFunction == WebService.emSubOperationFunction.PdaGetWorkOrderMaterialOut ) {
                            // A null result skips both branches, so nothing is shown or reported.
                            m_dtMaterialOut = DataGridBindDataTable( dgData, args.ReturnData );
                            if( null != m_dtMaterialOut ) {
                                if( m_dtMaterialOut.Rows.Count > 0 ) {
                                    // Only this line assigns m_sWorkOrderNo, so a lookup with zero
                                    // rows leaves it empty after ClearControl.
                                    cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                                } else {
                                    cbWorkOrder.Focus();
                                    ShowError( "您輸入的工作單號：" + args.m_sID + "不存在或是已關閉！" );
                                }
                            }
                        } else if( args.SubOperationFunction == WebService.emSubOperationFunction.PdaSaveWorkOrderMaterialOut ) {
                            ShowPrompt( args.ReturnMsg );
                            // GetWorkOrder clears m_sWorkOrderNo first, and the reply restores it
                            // when rows come back.
                            GetWorkOrder( m_sWorkOrderNo );
                            tcMaterialOut.SelectedIndex = 0;
                        }
                    }
                } else {
                    // Any failed request shows the server message, whatever operation it was.
                    ShowError( args.ReturnMsg );
                }
            }
        }
        private void cbWorkOrder_KeyPress( object sender, KeyPressEventArgs e ) {
            // Enter arrives as a carriage return.
            if(e.KeyChar == '\r') {
                PrepareGetWorkOrder();
            }
        }
        private void PrepareGetWorkOrder() {
            String sWorkOrderNo = cbWorkOrder.Text.Trim();
            // The text is trimmed first, so whitespace-only input counts as empty.
            if (string.IsNullOrEmpty(sWorkOrderNo)) { 
                ShowError("請輸入工作單號！");
                cbWorkOrder.Focus();
            } else {
                GetWorkOrder(sWorkOrderNo);
            }
        }
        private void GetWorkOrder( String sWorkOrder ) {
            // Clearing before the request disables save and drops the chosen row, so a save cannot
            // target a row from the previous work order while the reply is pending.
            ClearControl();
            Manager.CmdSet.Web_PdaGetWorkOrderMaterialOut( Handle, sWorkOrder );
        }

        private void ClearControl() {
            if( null != m_dtMaterialOut ) {
                m_dtMaterialOut.Clear();
            }
            tbMaterialID.Text = "";
            tbMaterialName.Text = "";
            tbWidth.Text = "";
            tbHeight.Text = "";
            tbQuantity.Text = "";
            tbPMCRemarks.Text = "";
            tbPmcPosition.Text = "";
            tbMaterialPosition.Text = "";
            tbStockRemarks.Text = "";
            btnSave.Enabled = false;
            // With both fields empty, save is refused until a row is double-clicked again.
            m_sWorkOrderNo = m_sMaterialOutID = "";
        }
        
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btnSearch_Click( object sender, EventArgs e ) {
            PrepareGetWorkOrder();
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private void btnSave_Click( object sender, EventArgs e ) {
            if( String.IsNullOrEmpty( m_sMaterialOutID ) ) {
                ShowError( "請先選擇一項物料！" );
            } else {
                bool bIsOk = true;
                // The actual position must be filled before it is compared with the PMC position.
                if( String.IsNullOrEmpty( tbMaterialPosition.Text.Trim() ) ) {
                    bIsOk = false;
                    ShowError( "請輸入實際發料位置！" );
                    tbMaterialPosition.Focus();
                } else {//通过实际位置和指示位置做比较
                    // Exact string comparison after trimming: PMC "A-01" with actual "A-02"
                    // requires stock remarks. Index 2 is the second detail tab, which holds
                    // tbStockRemarks.
                    if( tbMaterialPosition.Text.Trim() != tbPmcPosition.Text.Trim() ) {//不一致，则需要输入发料详情
                        if (string.IsNullOrEmpty(tbStockRemarks.Text.Trim())) {
                            bIsOk = false;
                            ShowError("實際發料位置和PMC指示位置不一致，必須填寫Remarks信息！");
                            tcMaterialOut.SelectedIndex = 2;
                        }
                    }
                }
                if( bIsOk ) {
                    // The reply goes to the PdaSaveWorkOrderMaterialOut branch, which reloads the
                    // list and returns to the first tab.
                    Manager.CmdSet.Web_PdaSaveWorkOrderMaterialOut( Handle, m_sMaterialOutID, tbMaterialPosition.Text.Trim(), tbStockRemarks.Text.Trim() );
                }
            }
        }

        /// <summary>
        /// 退出按钮事件
        /// </summary>
        private void btnExit_Click( object sender, EventArgs e ) {
            Close();
        }

        /// <summary>
        /// dgData选择后给其他控件赋值
        /// </summary>
        private void dgData_DoubleClick( object sender, EventArgs e ) {
            // Clearing this first means that a row that cannot be issued leaves no earlier ID
            // behind for save to use.
            m_sMaterialOutID = "";
            DataRow dr = GetDataGridCurrentDataRow( sender, 0, "序號=" );
            if( null != dr ) {
                // A non-empty value in this column marks the row as received by production. Its
                // details still fill in, but save stays disabled and the ID stays empty.
                if( String.IsNullOrEmpty( dr["生產收料"].ToString() ) ) {
                    btnSave.Enabled = true;
                    m_sMaterialOutID = dr["序號"].ToString();
                } else {
                    btnSave.Enabled = false;
                    ShowError( "該物料生產已收料！" );
                }
                tbMaterialID.Text = dr["物料"].ToString();
                tbMaterialName.Text = dr["物料名稱"].ToString();
                tbWidth.Text = dr["封度"].ToString();
                // The raw cell object is assigned, so it must match the ID values bound from the
                // unit table.
                cbWidthUnitID.SelectedValue = dr["封度單位值"];
                tbHeight.Text = dr["長度"].ToString();
                cbHeightUnitID.SelectedValue = dr["長度單位值"];
                tbQuantity.Text = dr["數量"].ToString();
                cbQuantityUnitID.SelectedValue = dr["數量單位值"];
                tbPmcPosition.Text = dr["指示位置"].ToString();
                tbMaterialPosition.Text = dr["實際位置"].ToString();
                tbPMCRemarks.Text = dr["PMC Remarks"].ToString();
                tbStockRemarks.Text = dr["庫房Remarks"].ToString();
                // Index 1 is the first detail tab.
                tcMaterialOut.SelectedIndex = 1;
            }
        }

        private void dgData_GotFocus( object sender, EventArgs e ) {
            // Called on focus and on each cell move so that the full-row highlight follows the
            // current row.
            DataGridSelectFullRow( sender );
        }

        private void dgData_CurrentCellChanged( object sender, EventArgs e ) {
            DataGridSelectFullRow( sender );
        }
    }
}
