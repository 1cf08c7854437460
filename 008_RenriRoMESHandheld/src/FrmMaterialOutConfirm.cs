/*
 * Lets production confirm receipt of the material issued for a work order. On load it asks the
 * server for the open work orders, fills the combo and at once requests the material rows of the
 * first order. A double-click on an unconfirmed row stores its 序號 in m_sConfirmID and opens the
 * detail page, and Save posts that ID with the remarks. Every request replies asynchronously
 * through FrmMaterialOutConfirm_OnThreadWebResult, which tells the replies apart by the three
 * m_sub codes. A successful save reloads the same order. Derived forms change the codes, the
 * column names and the three virtual request methods to confirm a different step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using WebService = RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld {
    /// <summary>
    /// 托盤出庫確認 (800003): production receives the material the stock issued (FrmMaterialOut).
    /// Pick the work order, double-click a material, enter remarks, confirm. FrmMaterialBackQC and
    /// FrmMaterialBackIn confirm material returns the same way.
    /// </summary>
    public class FrmMaterialOutConfirm : FrmBase {

        /// <summary>
        /// 序號 of the row picked for confirmation; it stays empty until a row not yet confirmed by
        /// this step is double-clicked, and Save refuses while it is empty.
        /// </summary>
        private String m_sConfirmID = "";

        /// <summary>
        /// Work order whose rows are shown; it is set only by a load reply that has rows, and the
        /// reload after a save uses it.
        /// </summary>
        private String m_sWorkOrderNo = "";

        /// <summary>
        /// Table bound to dgData; ClearControl empties its rows instead of dropping it, so the grid
        /// empties before the next reply.
        /// </summary>
        private DataTable m_dtData = null;

        /// <summary>Reply codes of this step's list, load and save requests.</summary>
        protected WebService.emSubOperationFunction m_subList = WebService.emSubOperationFunction.PdaGetMaterialOutConfirmWorkOrder;
        /// <summary>
        /// The reply handler picks a branch by comparing these codes, so a derived form that
        /// overrides a request method must change the matching code too, or its replies fall
        /// through unhandled.
        /// </summary>
        protected WebService.emSubOperationFunction m_subGet = WebService.emSubOperationFunction.PdaGetWorkOrderMaterialOutConfirm;
        protected WebService.emSubOperationFunction m_subSave = WebService.emSubOperationFunction.PdaSaveWorkOrderMaterialOutConfirm;

        /// <summary>Columns of the loaded rows: who confirmed this step, the previous step's remarks, this step's remarks.</summary>
        protected String m_sDoneColumn = "生產收料";
        protected String m_sLastRemarksColumn = "庫房Remarks";
        protected String m_sRemarksColumn = "生產Remarks";

        public FrmMaterialOutConfirm() {
            InitializeComponent();
            ClearControl();
        }

        /// <summary>
        /// The three request methods only start a server call; each result comes back later through
        /// FrmMaterialOutConfirm_OnThreadWebResult with the code in m_subList, m_subGet or
        /// m_subSave.
        /// </summary>
        protected virtual void GetWorkOrderList() {
            Manager.CmdSet.Web_PdaGetMaterialOutConfirmWorkOrder( Handle );
        }

        protected virtual void GetWorkOrderData( String sWorkOrder ) {
            Manager.CmdSet.Web_PdaGetWorkOrderMaterialOutConfirm( Handle, sWorkOrder );
        }

        protected virtual void SaveConfirm( String sID, String sRemarks ) {
            Manager.CmdSet.Web_PdaSaveWorkOrderMaterialOutConfirm( Handle, sID, sRemarks );
        }

        private void FrmMaterialOutConfirm_Load( object sender, EventArgs e ) {
            GetWorkOrderList();
        }

        /// <summary>
        /// No is the default button, so pressing Enter keeps the form open; answering No also
        /// cancels a close started by btnExit.
        /// </summary>
        private void FrmMaterialOutConfirm_Closing( object sender, System.ComponentModel.CancelEventArgs e ) {
            if( DialogResult.No == MessageBox.Show( "您確認退出此窗體？", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) ) {
                e.Cancel = true;
            }
        }

        private void FrmMaterialOutConfirm_OnThreadWebResult( WebService.ArgsBase args ) {
            // Replies meant for other windows or for another main function are ignored; a failed
            // reply shows its message whatever its sub code.
            if( args.Hwnd == Handle.ToInt32() && args.MainOperationFunction == WebService.emMainOperationFunction.HandheldManager ) {
                if( args.OperatorResult ) {
                    if( args.SubOperationFunction == m_subList ) {
                        if( null != args.ReturnData && args.ReturnData.Tables.Count > 0 ) {
                            DataTable dt = args.ReturnData.Tables[0];
                            cbWorkOrder.DataSource = dt;
                            cbWorkOrder.DisplayMember = "WorkOrderNo";
                            cbWorkOrder.ValueMember = "WorkOrderNo";
                            // The first open order is loaded at once.
                            if( dt.Rows.Count > 0 )
                                GetWorkOrderData( dt.Rows[0]["WorkOrderNo"].ToString() );
                        }
                    } else if( args.SubOperationFunction == m_subGet ) {
                        // An empty result is reported as a closed or unknown order and
                        // m_sWorkOrderNo stays empty; only a result with rows makes the typed
                        // number the current order.
                        m_dtData = DataGridBindDataTable( dgData, args.ReturnData );
                        if( null != m_dtData ) {
                            if( m_dtData.Rows.Count > 0 ) {
                                cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                            } else {
                                cbWorkOrder.Focus();
                                ShowError( "您輸入的工作單號：" + args.m_sID + "不存在或是已關閉！" );
                            }
                        }
                    } else if( args.SubOperationFunction == m_subSave ) {
                        ShowPrompt( args.ReturnMsg );
                        // The argument is read before ClearControl empties m_sWorkOrderNo, so the
                        // same order reloads, showing the new confirmation and disabling Save
                        // again.
                        GetWorkOrder( m_sWorkOrderNo );
                        tcMain.SelectedIndex = 0;
                    }
                } else {
                    ShowError( args.ReturnMsg );
                }
            }
        }

        private void cbWorkOrder_KeyPress( object sender, KeyPressEventArgs e ) {
            if( e.KeyChar == '\r' ) {
                PrepareGetWorkOrder();
            }
        }

        /// <summary>
        /// Shared by the Enter key in the combo and the search button; the typed number is trimmed
        /// and an empty one is rejected before any request.
        /// </summary>
        private void PrepareGetWorkOrder() {
            String sWorkOrderNo = cbWorkOrder.Text.Trim();
            if( string.IsNullOrEmpty( sWorkOrderNo ) ) {
                ShowError( "請輸入工作單號！" );
                cbWorkOrder.Focus();
            } else {
                GetWorkOrder( sWorkOrderNo );
            }
        }

        /// <summary>
        /// Clearing first drops the previous selection, so a stale m_sConfirmID can't be saved
        /// against the newly requested order.
        /// </summary>
        private void GetWorkOrder( String sWorkOrder ) {
            ClearControl();
            GetWorkOrderData( sWorkOrder );
        }

        /// <summary>
        /// Resets the detail page and both IDs and disables Save; the constructor also calls it
        /// while m_dtData is still null.
        /// </summary>
        private void ClearControl() {
            if( null != m_dtData ) {
                m_dtData.Clear();
            }
            tbMaterialID.Text = "";
            tbMaterialName.Text = "";
            tbQuantity.Text = "";
            tbLastRemarks.Text = "";
            tbRemarks.Text = "";
            btnSave.Enabled = false;
            m_sWorkOrderNo = m_sConfirmID = "";
        }

        private void btnSearch_Click( object sender, EventArgs e ) {
            PrepareGetWorkOrder();
        }

        private void btnSave_Click( object sender, EventArgs e ) {
            if( String.IsNullOrEmpty( m_sConfirmID ) ) {
                ShowError( "請先選擇一項物料！" );
            } else {
                SaveConfirm( m_sConfirmID, tbRemarks.Text.Trim() );
            }
        }

        private void btnExit_Click( object sender, EventArgs e ) {
            Close();
        }

        /// <summary>
        /// The ID is cleared first, so a double-click on an already confirmed row leaves nothing to
        /// save.
        /// </summary>
        private void dgData_DoubleClick( object sender, EventArgs e ) {
            m_sConfirmID = "";
            DataRow dr = GetDataGridCurrentDataRow( sender, 0, "序號=" );
            if( null != dr ) {
                // A row this step has already confirmed is shown but not confirmed again.
                if( String.IsNullOrEmpty( dr[m_sDoneColumn].ToString() ) ) {
                    btnSave.Enabled = true;
                    m_sConfirmID = dr["序號"].ToString();
                } else {
                    btnSave.Enabled = false;
                    ShowError( "該物料已確認！" );
                }
                tbMaterialID.Text = dr["物料"].ToString();
                tbMaterialName.Text = dr["物料名稱"].ToString();
                // Value and unit are joined with one space, e.g. 12 and KG give "12 KG".
                tbQuantity.Text = dr["數量"].ToString() + " " + dr["數量單位"].ToString();
                // The previous step's remarks are shown read-only beside this step's editable
                // remarks.
                tbLastRemarks.Text = dr[m_sLastRemarksColumn].ToString();
                tbRemarks.Text = dr[m_sRemarksColumn].ToString();
                tcMain.SelectedIndex = 1;
            }
        }

        private void dgData_CurrentCellChanged( object sender, EventArgs e ) {
            DataGridSelectFullRow( sender );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The list page is tab 0 and the detail page tab 1, the indexes the handlers switch to;
        /// all detail boxes except tbRemarks are disabled.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.tpDetail = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMaterialID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMaterialName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.lbLastRemarks = new System.Windows.Forms.Label();
            this.tbLastRemarks = new System.Windows.Forms.TextBox();
            this.lbRemarks = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpList.SuspendLayout();
            this.tpDetail.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            System.Drawing.Font font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            System.Drawing.Color back = System.Drawing.Color.FromArgb(192, 255, 255);
            // 
            // panel1
            // 
            this.panel1.BackColor = back;
            this.panel1.Controls.Add(this.cbWorkOrder);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Size = new System.Drawing.Size(238, 27);
            this.label1.Font = font;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Size = new System.Drawing.Size(76, 20);
            this.label1.Text = "工作單號";
            this.cbWorkOrder.Font = font;
            this.cbWorkOrder.Location = new System.Drawing.Point(74, 2);
            this.cbWorkOrder.Size = new System.Drawing.Size(135, 23);
            this.cbWorkOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWorkOrder_KeyPress);
            this.btnSearch.BackColor = back;
            this.btnSearch.Location = new System.Drawing.Point(209, 1);
            this.btnSearch.Size = new System.Drawing.Size(25, 23);
            this.btnSearch.Text = "...";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpList);
            this.tcMain.Controls.Add(this.tpDetail);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Font = font;
            this.tpList.Controls.Add(this.dgData);
            this.tpList.Text = "物料";
            this.dgData.BackgroundColor = System.Drawing.Color.Gray;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = font;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            this.tpDetail.BackColor = back;
            this.tpDetail.Controls.Add(this.label2);
            this.tpDetail.Controls.Add(this.tbMaterialID);
            this.tpDetail.Controls.Add(this.label3);
            this.tpDetail.Controls.Add(this.tbMaterialName);
            this.tpDetail.Controls.Add(this.label4);
            this.tpDetail.Controls.Add(this.tbQuantity);
            this.tpDetail.Controls.Add(this.lbLastRemarks);
            this.tpDetail.Controls.Add(this.tbLastRemarks);
            this.tpDetail.Controls.Add(this.lbRemarks);
            this.tpDetail.Controls.Add(this.tbRemarks);
            this.tpDetail.Text = "詳細";
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.Text = "物料";
            this.tbMaterialID.Enabled = false;
            this.tbMaterialID.Location = new System.Drawing.Point(72, 0);
            this.tbMaterialID.Size = new System.Drawing.Size(156, 23);
            this.label3.Location = new System.Drawing.Point(0, 31);
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.Text = "名稱";
            this.tbMaterialName.Enabled = false;
            this.tbMaterialName.Location = new System.Drawing.Point(72, 27);
            this.tbMaterialName.Size = new System.Drawing.Size(156, 23);
            this.label4.Location = new System.Drawing.Point(0, 58);
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.Text = "數量";
            this.tbQuantity.Enabled = false;
            this.tbQuantity.Location = new System.Drawing.Point(72, 54);
            this.tbQuantity.Size = new System.Drawing.Size(156, 23);
            this.lbLastRemarks.Location = new System.Drawing.Point(0, 85);
            this.lbLastRemarks.Size = new System.Drawing.Size(72, 20);
            this.lbLastRemarks.Text = "發料備注";
            this.tbLastRemarks.Enabled = false;
            this.tbLastRemarks.Location = new System.Drawing.Point(72, 81);
            this.tbLastRemarks.Size = new System.Drawing.Size(156, 23);
            this.lbRemarks.Location = new System.Drawing.Point(0, 112);
            this.lbRemarks.Size = new System.Drawing.Size(72, 20);
            this.lbRemarks.Text = "收料備注";
            this.tbRemarks.BackColor = back;
            this.tbRemarks.Location = new System.Drawing.Point(72, 108);
            this.tbRemarks.Size = new System.Drawing.Size(156, 23);
            // 
            // panel2
            // 
            this.panel2.BackColor = back;
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Size = new System.Drawing.Size(238, 25);
            this.btnSave.BackColor = back;
            this.btnSave.Font = font;
            this.btnSave.Location = new System.Drawing.Point(4, 3);
            this.btnSave.Size = new System.Drawing.Size(60, 20);
            this.btnSave.Text = "收料";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExit.BackColor = back;
            this.btnExit.Font = font;
            this.btnExit.Location = new System.Drawing.Point(174, 3);
            this.btnExit.Size = new System.Drawing.Size(60, 20);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmMaterialOutConfirm
            // 
            this.BackColor = back;
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmMaterialOutConfirm";
            this.Text = "生產收料";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMaterialOutConfirm_Closing);
            this.Load += new System.EventHandler(this.FrmMaterialOutConfirm_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmMaterialOutConfirm_OnThreadWebResult);
            this.panel1.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpList.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpList;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.TabPage tpDetail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMaterialID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMaterialName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbQuantity;
        protected System.Windows.Forms.Label lbLastRemarks;
        private System.Windows.Forms.TextBox tbLastRemarks;
        protected System.Windows.Forms.Label lbRemarks;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
