/*
 * Records the start and end times of a work order's cuts. On load the form asks Manager.CmdSet for
 * the work order list, binds it to cbWorkOrder and fetches the first order's cuts into dgData.
 * Typing an order and pressing Enter or the search button fetches that order instead.
 * Double-clicking a row copies it into the detail tab and enables Save; times come from typing or
 * from STARTTIME/ENDTIME scans. Save sends a MaterialCutArgs, and its reply reloads the same order
 * and returns to the list tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// 備料裁條 (800001): records when each planned cut of a work order was done. Pick the order,
    /// double-click a cut, scan STARTTIME / ENDTIME (or type the times), save.
    /// </summary>
    public class FrmMaterialCut : FrmBase
    {
        /// <summary>
        /// Minute resolution is used both for showing stored times and for scan stamps, so seconds
        /// are dropped.
        /// </summary>
        private const string TimeFormat = "yyyy-MM-dd HH:mm";
        /// <summary>
        /// The 序號 of the chosen cut row. It is empty when no row is chosen, and Save is refused
        /// while it is empty.
        /// </summary>
        private string m_sMaterialCutID = "";
        /// <summary>
        /// Set only when a cut list with rows arrives, and used to reload that order after a save.
        /// </summary>
        private string m_sWorkOrderNo = "";
        private DataTable m_dtMaterialCut = null;

        public FrmMaterialCut()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it touches the controls; it also leaves Save
            // disabled until a cut is picked.
            ClearControl();
        }

        private void FrmMaterialCut_Load(object sender, System.EventArgs e)
        {
            Manager.CmdSet.Web_PdaGetMaterialCutWorkOrder(this.Handle);
        }

        private void FrmMaterialCut_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult.No == MessageBox.Show("您確認退出此窗體？", "提示", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                e.Cancel = true;
            }
        }

        private void FrmMaterialCut_OnThreadWebResult(ArgsBase args)
        {
            // Replies for other windows or other main functions are ignored. A failed reply for
            // any sub-function shows its ReturnMsg.
            if (args.Hwnd == this.Handle.ToInt32() && args.MainOperationFunction == emMainOperationFunction.HandheldManager)
            {
                if (args.OperatorResult)
                {
                    if (args.SubOperationFunction == emSubOperationFunction.PdaGetMaterialCutWorkOrder)
                    {
                        if (null != args.ReturnData && args.ReturnData.Tables.Count > 0)
                        {
                            DataTable dt = args.ReturnData.Tables[0];
                            cbWorkOrder.DataSource = dt;
                            cbWorkOrder.DisplayMember = "WorkOrderNo";
                            cbWorkOrder.ValueMember = "WorkOrderNo";
                            if (dt.Rows.Count > 0)
                            {
                                // The first order's cuts are requested at once, so the grid fills
                                // without the user picking an order.
                                Manager.CmdSet.Web_PdaGetWorkOrderMaterialCut(this.Handle, dt.Rows[0]["WorkOrderNo"].ToString());
                            }
                        }
                    }
                    else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderMaterialCut)
                    {
                        m_dtMaterialCut = DataGridBindDataTable(dgData, args.ReturnData);
                        if (null != m_dtMaterialCut)
                        {
                            if (m_dtMaterialCut.Rows.Count > 0)
                            {
                                // m_sID carries the requested order number. With zero rows,
                                // m_sWorkOrderNo keeps the empty value ClearControl gave it.
                                cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                            }
                            else
                            {
                                cbWorkOrder.Focus();
                                ShowError("您輸入的工作單號：" + args.m_sID + "不存在或是已關閉！");
                            }
                        }
                    }
                    else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderMaterialCut)
                    {
                        ShowPrompt(args.ReturnMsg);
                        // Reloading calls ClearControl, which empties the detail fields and
                        // disables Save again.
                        GetWorkOrder(m_sWorkOrderNo);
                        tcMaterialCut.SelectedIndex = 0;
                    }
                }
                else
                {
                    ShowError(args.ReturnMsg);
                }
            }
        }

        private void cbWorkOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter.
            if (e.KeyChar == (char)13)
            {
                PrepareGetWorkOrder();
            }
        }

        private void PrepareGetWorkOrder()
        {
            string sWorkOrderNo = cbWorkOrder.Text.Trim();
            // The text is trimmed first, so whitespace-only input counts as empty.
            if (String.IsNullOrEmpty(sWorkOrderNo))
            {
                ShowError("請輸入工作單號！");
                cbWorkOrder.Focus();
            }
            else
            {
                GetWorkOrder(sWorkOrderNo);
            }
        }

        private void GetWorkOrder(string sWorkOrder)
        {
            // Clearing first blanks the chosen cut and the order while the request is pending, so
            // a stale row cannot be saved.
            ClearControl();
            Manager.CmdSet.Web_PdaGetWorkOrderMaterialCut(this.Handle, sWorkOrder);
        }

        private void ClearControl()
        {
            if (null != m_dtMaterialCut)
            {
                // Clear removes the rows but keeps the table object.
                m_dtMaterialCut.Clear();
            }
            tbMaterialID.Text = "";
            tbLabel.Text = "";
            tbQuantity.Text = "";
            tbStartTime.Text = "";
            tbEndTime.Text = "";
            cbAddupTime.Checked = false;
            tbRemarks.Text = "";
            btnSave.Enabled = false;
            m_sWorkOrderNo = m_sMaterialCutID = "";
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            PrepareGetWorkOrder();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void dgData_DoubleClick(object sender, System.EventArgs e)
        {
            m_sMaterialCutID = "";
            // A null row leaves the ID blank and Save disabled.
            DataRow dr = GetDataGridCurrentDataRow(sender, 0, "序號=");
            if (null != dr)
            {
                m_sMaterialCutID = dr["序號"].ToString();
                btnSave.Enabled = true;
                tbMaterialID.Text = dr["原料"].ToString();
                // Example: 闊度 10, unit mm, 長度 200, unit mm gives "10mm x 200mm".
                tbLabel.Text = dr["闊度"].ToString() + dr["闊度單位"].ToString() + " x " + dr["長度"].ToString() + dr["長度單位"].ToString();
                tbQuantity.Text = dr["數量"].ToString() + " " + dr["數量單位"].ToString();
                // DBNull shows as empty; any other value is cast, so the column must hold DateTime
                // values.
                tbStartTime.Text = IsDBNull(dr["開始時間"]) ? "" : ((DateTime)dr["開始時間"]).ToString(TimeFormat);
                tbEndTime.Text = IsDBNull(dr["完成時間"]) ? "" : ((DateTime)dr["完成時間"]).ToString(TimeFormat);
                // The box is checked only when the text is exactly "是".
                cbAddupTime.Checked = "是" == dr["纍計時間"].ToString();
                tbRemarks.Text = dr["分切Remarks"].ToString();
                // Switches to the detail tab (index 1).
                tcMaterialCut.SelectedIndex = 1;
            }
        }

        private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridSelectFullRow(sender);
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // ValidDateTime fills the value through ref; Now only makes the variables definitely
            // assigned.
            DateTime dtStart = DateTime.Now;
            DateTime dtEnd = DateTime.Now;
            if (String.IsNullOrEmpty(m_sMaterialCutID))
            {
                ShowError("請先選擇一項分切！");
            }
            else if (!ValidDateTime(tbStartTime.Text.Trim(), ref dtStart))
            {
                ShowError("請輸入正確的開始時間！");
                tbStartTime.Focus();
            }
            else if (!ValidDateTime(tbEndTime.Text.Trim(), ref dtEnd) || dtEnd < dtStart)
            {
                ShowError("請輸入正確的完成時間！");
                tbEndTime.Focus();
            }
            else
            {
                MaterialCutArgs args = new MaterialCutArgs();
                // 序號 text from the grid, converted to the numeric ID.
                args.m_nID = Convert.ToInt32(m_sMaterialCutID);
                args.m_dtStartTime = dtStart;
                args.m_dtEndTime = dtEnd;
                args.m_bAddupTime = cbAddupTime.Checked;
                args.m_sCutRemarks = tbRemarks.Text.Trim();
                Manager.CmdSet.Web_PdaSaveWorkOrderMaterialCut(this.Handle, args);
            }
        }

        /// <summary>
        /// On the cut page a STARTTIME or ENDTIME scan stamps that time with the current time.
        /// </summary>
        protected override void ProcessScanData(string sData)
        {
            // Scans are used only on the detail tab. ToUpper makes "starttime" match too, and any
            // other scan is ignored.
            if (1 == tcMaterialCut.SelectedIndex)
            {
                string sUpperData = sData.ToUpper();
                if ("STARTTIME" == sUpperData)
                {
                    tbStartTime.Text = DateTime.Now.ToString(TimeFormat);
                }
                else if ("ENDTIME" == sUpperData)
                {
                    tbEndTime.Text = DateTime.Now.ToString(TimeFormat);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the work order bar docked at the top, the Save/Exit bar docked at the bottom
        /// and the tab control filling the rest. Tab 0 holds the grid, and tab 1 holds the detail
        /// fields, of which the three showing material, size and quantity are disabled. It also
        /// wires the Load, Closing and OnThreadWebResult handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcMaterialCut = new System.Windows.Forms.TabControl();
            this.tpList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.tpCut = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMaterialID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbStartTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbEndTime = new System.Windows.Forms.TextBox();
            this.cbAddupTime = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tcMaterialCut.SuspendLayout();
            this.tpList.SuspendLayout();
            this.tpCut.SuspendLayout();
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
            // tcMaterialCut
            // 
            this.tcMaterialCut.Controls.Add(this.tpList);
            this.tcMaterialCut.Controls.Add(this.tpCut);
            this.tcMaterialCut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMaterialCut.Font = font;
            this.tpList.Controls.Add(this.dgData);
            this.tpList.Text = "分切";
            this.dgData.BackgroundColor = System.Drawing.Color.Gray;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = font;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            this.tpCut.BackColor = back;
            this.tpCut.Controls.Add(this.label2);
            this.tpCut.Controls.Add(this.tbMaterialID);
            this.tpCut.Controls.Add(this.label3);
            this.tpCut.Controls.Add(this.tbLabel);
            this.tpCut.Controls.Add(this.label4);
            this.tpCut.Controls.Add(this.tbQuantity);
            this.tpCut.Controls.Add(this.label5);
            this.tpCut.Controls.Add(this.tbStartTime);
            this.tpCut.Controls.Add(this.label6);
            this.tpCut.Controls.Add(this.tbEndTime);
            this.tpCut.Controls.Add(this.cbAddupTime);
            this.tpCut.Controls.Add(this.label7);
            this.tpCut.Controls.Add(this.tbRemarks);
            this.tpCut.Text = "詳細";
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Size = new System.Drawing.Size(48, 20);
            this.label2.Text = "原料";
            this.tbMaterialID.Enabled = false;
            this.tbMaterialID.Location = new System.Drawing.Point(48, 0);
            this.tbMaterialID.Size = new System.Drawing.Size(180, 23);
            this.label3.Location = new System.Drawing.Point(0, 31);
            this.label3.Size = new System.Drawing.Size(48, 20);
            this.label3.Text = "規格";
            this.tbLabel.Enabled = false;
            this.tbLabel.Location = new System.Drawing.Point(48, 27);
            this.tbLabel.Size = new System.Drawing.Size(180, 23);
            this.label4.Location = new System.Drawing.Point(0, 58);
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.Text = "數量";
            this.tbQuantity.Enabled = false;
            this.tbQuantity.Location = new System.Drawing.Point(48, 54);
            this.tbQuantity.Size = new System.Drawing.Size(180, 23);
            this.label5.Location = new System.Drawing.Point(0, 85);
            this.label5.Size = new System.Drawing.Size(48, 20);
            this.label5.Text = "開始";
            this.tbStartTime.BackColor = back;
            this.tbStartTime.Location = new System.Drawing.Point(48, 81);
            this.tbStartTime.Size = new System.Drawing.Size(180, 23);
            this.label6.Location = new System.Drawing.Point(0, 112);
            this.label6.Size = new System.Drawing.Size(48, 20);
            this.label6.Text = "完成";
            this.tbEndTime.BackColor = back;
            this.tbEndTime.Location = new System.Drawing.Point(48, 108);
            this.tbEndTime.Size = new System.Drawing.Size(180, 23);
            this.cbAddupTime.Location = new System.Drawing.Point(48, 135);
            this.cbAddupTime.Size = new System.Drawing.Size(180, 20);
            this.cbAddupTime.Text = "纍計時間";
            this.label7.Location = new System.Drawing.Point(0, 162);
            this.label7.Size = new System.Drawing.Size(48, 20);
            this.label7.Text = "備注";
            this.tbRemarks.BackColor = back;
            this.tbRemarks.Location = new System.Drawing.Point(48, 158);
            this.tbRemarks.Size = new System.Drawing.Size(180, 23);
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
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnExit.BackColor = back;
            this.btnExit.Font = font;
            this.btnExit.Location = new System.Drawing.Point(174, 3);
            this.btnExit.Size = new System.Drawing.Size(60, 20);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmMaterialCut
            // 
            this.BackColor = back;
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcMaterialCut);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmMaterialCut";
            this.Text = "備料裁條";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMaterialCut_Closing);
            this.Load += new System.EventHandler(this.FrmMaterialCut_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmMaterialCut_OnThreadWebResult);
            this.panel1.ResumeLayout(false);
            this.tcMaterialCut.ResumeLayout(false);
            this.tpList.ResumeLayout(false);
            this.tpCut.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to the order list but also typed into; its trimmed Text is what
        /// PrepareGetWorkOrder requests.
        /// </summary>
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tcMaterialCut;
        private System.Windows.Forms.TabPage tpList;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.TabPage tpCut;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMaterialID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbStartTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbEndTime;
        private System.Windows.Forms.CheckBox cbAddupTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
