/*
 * Records finished goods of a work order as stocked: quantity, unit, position and remarks. On load
 * it requests the open work orders and the unit list; the first order's stock rows are then
 * loaded. Loading an order stores its numeric ID from the reply, and Save posts a flag-1 record
 * against that ID; a double-clicked row can be deleted by its 序號 with flag 3. Each save or delete
 * reply reloads the order. Scans fill the position while the entry page is shown.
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
    /// 成品入庫 (800012): the finished goods of a work order put into stock (one record per order;
    /// saving again overwrites it). Scanning a position fills the position.
    /// </summary>
    public class FrmStockGoods : FrmBase
    {
        /// <summary>
        /// 序號 of the double-clicked row; Delete uses it, Save does not.
        /// </summary>
        private string m_sStockGoodsID = "";
        private string m_sWorkOrderNo = "";
        /// <summary>
        /// 0 means no order is loaded; Save refuses any value of 0 or below, and only a load reply
        /// sets a real one.
        /// </summary>
        private int m_nWorkOrderID = 0;
        private DataTable m_dtStockGoods = null;

        public FrmStockGoods()
        {
            InitializeComponent();
            ClearControl();
        }

        private void FrmStockGoods_Load(object sender, System.EventArgs e)
        {
            Manager.CmdSet.Web_PdaGetStockGoodsWorkOrder(this.Handle);
            // Both requests are in flight at once; the handler keeps their replies apart by main
            // function first, then by sub code.
            Manager.CmdSet.Web_GetData(this.Handle, emMainOperationFunction.UnitsManager, emCompressType.None, "");
        }

        private void FrmStockGoods_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult.No == MessageBox.Show("您確認退出此窗體？", "提示", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                e.Cancel = true;
            }
        }

        private void FrmStockGoods_OnThreadWebResult(ArgsBase args)
        {
            // Replies for other windows are dropped; a failure shows its message whatever request
            // it answers.
            if (args.Hwnd != this.Handle.ToInt32())
            {
                return;
            }
            if (!args.OperatorResult)
            {
                ShowError(args.ReturnMsg);
            }
            else if (args.MainOperationFunction == emMainOperationFunction.UnitsManager)
            {
                if (null != args.ReturnData && args.ReturnData.Tables.Count > 0)
                {
                    cbQuantityUnitID.DataSource = args.ReturnData.Tables[0];
                    cbQuantityUnitID.DisplayMember = "UnitName";
                    // Units are chosen by ID; dgData_DoubleClick selects one through the row's
                    // 余數單位值.
                    cbQuantityUnitID.ValueMember = "ID";
                }
            }
            else if (args.SubOperationFunction == emSubOperationFunction.PdaGetStockGoodsWorkOrder)
            {
                if (null != args.ReturnData && args.ReturnData.Tables.Count > 0)
                {
                    DataTable dt = args.ReturnData.Tables[0];
                    cbWorkOrder.DataSource = dt;
                    cbWorkOrder.DisplayMember = "WorkOrderNo";
                    cbWorkOrder.ValueMember = "WorkOrderNo";
                    if (dt.Rows.Count > 0)
                    {
                        // The first open order loads without the user searching.
                        Manager.CmdSet.Web_PdaGetWorkOrderStockGoods(this.Handle, dt.Rows[0]["WorkOrderNo"].ToString());
                    }
                }
            }
            else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderStockGoods)
            {
                // Unlike the material confirmation, any non-null result, even with no rows, loads
                // the order and enables Save.
                m_dtStockGoods = DataGridBindDataTable(dgData, args.ReturnData);
                if (null != m_dtStockGoods)
                {
                    // ValueString carries the work order's ID, needed to save.
                    cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
                    // Convert.ToInt32 throws if ValueString is not an integer string.
                    m_nWorkOrderID = Convert.ToInt32(args.ValueString);
                    tcStockGoods.SelectedIndex = 1;
                    btnSave.Enabled = true;
                }
            }
            else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderStockGoods)
            {
                ShowPrompt(args.ReturnMsg);
                // The argument is read before ClearControl empties m_sWorkOrderNo, so the same
                // order reloads with the saved or deleted record.
                GetWorkOrder(m_sWorkOrderNo);
            }
        }

        private void cbWorkOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                PrepareGetWorkOrder();
            }
        }

        private void PrepareGetWorkOrder()
        {
            string sWorkOrderNo = cbWorkOrder.Text.Trim();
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

        /// <summary>
        /// Clearing first resets m_nWorkOrderID to 0 and disables Save and Delete until the load
        /// reply arrives.
        /// </summary>
        private void GetWorkOrder(string sWorkOrder)
        {
            ClearControl();
            Manager.CmdSet.Web_PdaGetWorkOrderStockGoods(this.Handle, sWorkOrder);
        }

        private void ClearControl()
        {
            if (null != m_dtStockGoods)
            {
                m_dtStockGoods.Clear();
            }
            tbQuantity.Text = "";
            tbPosition.Text = "";
            tbRemarks.Text = "";
            btnSave.Enabled = false;
            btnDelete.Enabled = false;
            m_nWorkOrderID = 0;
            m_sWorkOrderNo = m_sStockGoodsID = "";
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            PrepareGetWorkOrder();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the row into the entry page for editing and enables Delete; a later save still
        /// posts against the work order, not this row.
        /// </summary>
        private void dgData_DoubleClick(object sender, System.EventArgs e)
        {
            m_sStockGoodsID = "";
            DataRow dr = GetDataGridCurrentDataRow(sender, 0, "序號=");
            if (null != dr)
            {
                m_sStockGoodsID = dr["序號"].ToString();
                btnDelete.Enabled = true;
                tbQuantity.Text = dr["余數"].ToString();
                cbQuantityUnitID.SelectedValue = dr["余數單位值"];
                tbPosition.Text = dr["位置"].ToString();
                tbRemarks.Text = dr["Remarks"].ToString();
                tcStockGoods.SelectedIndex = 0;
            }
        }

        private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
        {
            DataGridSelectFullRow(sender);
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Checks run in order: a loaded order, then a decimal quantity with a unit, then a
            // position; the first failure shows its message and focuses its field.
            if (m_nWorkOrderID <= 0)
            {
                ShowError("請先查詢工作單！");
            }
            else if (!ValidDecimal(tbQuantity.Text.Trim()) || null == cbQuantityUnitID.SelectedValue)
            {
                ShowError("請輸入正確的數量和單位！");
                tbQuantity.Focus();
            }
            else if (String.IsNullOrEmpty(tbPosition.Text.Trim()))
            {
                ShowError("請輸入位置！");
                tbPosition.Focus();
            }
            else
            {
                StockGoodsArgs args = new StockGoodsArgs();
                args.m_nFlag = 1;
                args.m_nWorkOrderID = m_nWorkOrderID;
                // Convert.ToDecimal parses with the current culture.
                args.m_dStockQty = Convert.ToDecimal(tbQuantity.Text.Trim());
                args.m_nStockQtyUnitID = Convert.ToInt32(cbQuantityUnitID.SelectedValue);
                args.m_sStockPosition = tbPosition.Text.Trim();
                args.m_sRemarks = tbRemarks.Text.Trim();
                Manager.CmdSet.Web_PdaSaveWorkOrderStockGoods(this.Handle, args);
            }
        }

        /// <summary>
        /// Delete needs a selected row and a Yes answer; it sends only flag 3 and the row's 序號 as
        /// ID.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (String.IsNullOrEmpty(m_sStockGoodsID))
            {
                ShowError("請先選擇一行數據！");
                tcStockGoods.SelectedIndex = 1;
            }
            else if (DialogResult.Yes == ShowQuestion("確認", "您要刪除序號為：" + m_sStockGoodsID + "的數據嗎？"))
            {
                StockGoodsArgs args = new StockGoodsArgs();
                args.m_nFlag = 3;
                args.m_nID = Convert.ToInt32(m_sStockGoodsID);
                Manager.CmdSet.Web_PdaSaveWorkOrderStockGoods(this.Handle, args);
            }
        }

        /// <summary>
        /// On the entry page a scan is the stock position.
        /// </summary>
        protected override void ProcessScanData(string sData)
        {
            // Tab 0 is the entry page; scans on the list page are ignored.
            if (0 == tcStockGoods.SelectedIndex)
            {
                tbPosition.Text = sData.Trim();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The code relies on these tab indexes: entry page 0, list page 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcStockGoods = new System.Windows.Forms.TabControl();
            this.tpStockGoods = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.cbQuantityUnitID = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPosition = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.tpList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tcStockGoods.SuspendLayout();
            this.tpStockGoods.SuspendLayout();
            this.tpList.SuspendLayout();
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
            // tcStockGoods
            // 
            this.tcStockGoods.Controls.Add(this.tpStockGoods);
            this.tcStockGoods.Controls.Add(this.tpList);
            this.tcStockGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcStockGoods.Font = font;
            this.tpStockGoods.BackColor = back;
            this.tpStockGoods.Controls.Add(this.label2);
            this.tpStockGoods.Controls.Add(this.tbQuantity);
            this.tpStockGoods.Controls.Add(this.cbQuantityUnitID);
            this.tpStockGoods.Controls.Add(this.label3);
            this.tpStockGoods.Controls.Add(this.tbPosition);
            this.tpStockGoods.Controls.Add(this.label4);
            this.tpStockGoods.Controls.Add(this.tbRemarks);
            this.tpStockGoods.Text = "入庫";
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Size = new System.Drawing.Size(48, 20);
            this.label2.Text = "數量";
            this.tbQuantity.BackColor = back;
            this.tbQuantity.Location = new System.Drawing.Point(48, 0);
            this.tbQuantity.Size = new System.Drawing.Size(100, 23);
            this.cbQuantityUnitID.Location = new System.Drawing.Point(150, 0);
            this.cbQuantityUnitID.Size = new System.Drawing.Size(78, 23);
            this.label3.Location = new System.Drawing.Point(0, 31);
            this.label3.Size = new System.Drawing.Size(48, 20);
            this.label3.Text = "位置";
            this.tbPosition.BackColor = back;
            this.tbPosition.Location = new System.Drawing.Point(48, 27);
            this.tbPosition.Size = new System.Drawing.Size(180, 23);
            this.label4.Location = new System.Drawing.Point(0, 58);
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.Text = "備注";
            this.tbRemarks.BackColor = back;
            this.tbRemarks.Location = new System.Drawing.Point(48, 54);
            this.tbRemarks.Size = new System.Drawing.Size(180, 23);
            this.tpList.Controls.Add(this.dgData);
            this.tpList.Text = "列表";
            this.dgData.BackgroundColor = System.Drawing.Color.Gray;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = font;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = back;
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Size = new System.Drawing.Size(238, 25);
            this.btnSave.BackColor = back;
            this.btnSave.Font = font;
            this.btnSave.Location = new System.Drawing.Point(4, 3);
            this.btnSave.Size = new System.Drawing.Size(60, 20);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.BackColor = back;
            this.btnDelete.Font = font;
            this.btnDelete.Location = new System.Drawing.Point(89, 3);
            this.btnDelete.Size = new System.Drawing.Size(60, 20);
            this.btnDelete.Text = "刪除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnExit.BackColor = back;
            this.btnExit.Font = font;
            this.btnExit.Location = new System.Drawing.Point(174, 3);
            this.btnExit.Size = new System.Drawing.Size(60, 20);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmStockGoods
            // 
            this.BackColor = back;
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcStockGoods);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmStockGoods";
            this.Text = "成品入庫";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmStockGoods_Closing);
            this.Load += new System.EventHandler(this.FrmStockGoods_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmStockGoods_OnThreadWebResult);
            this.panel1.ResumeLayout(false);
            this.tcStockGoods.ResumeLayout(false);
            this.tpStockGoods.ResumeLayout(false);
            this.tpList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tcStockGoods;
        private System.Windows.Forms.TabPage tpStockGoods;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.ComboBox cbQuantityUnitID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPosition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.TabPage tpList;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
    }
}
