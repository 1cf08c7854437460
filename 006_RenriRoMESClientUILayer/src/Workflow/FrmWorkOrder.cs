/*
 * Browses work orders and shows each one's production details. The filter bar at the top builds an
 * SQL WHERE fragment in FSearchCondition and reloads the base list grid dataGridView1, which
 * AfterBaseLoad moves into the upper tab. Clicking a row calls AfterShowData, which clears the
 * nine detail grids and requests that work order's production data by its 序號 value. m_sOldSerial
 * skips the request when the same row is clicked again. The reply is handled in
 * FrmWorkOrder_OnThreadWebResult, which accepts only results for this window and operation, binds
 * each named table to its grid and adds a total-time row to the cut table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using RenriRo.MES.Client.UILayer.Workflow;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    /// <summary>
    /// 工单
    /// </summary>
    public class FrmWorkOrder : FrmBaseBrowse
    {
        private IContainer components;
        private Panel panel2;
        private Panel panel3;
        private Button btnQuery;
        private TextBox tbWorkOrderNo;
        private Label lblPub;
        private SplitContainer splitContainer1;
        private TextBox tbCustomerNo;
        private Label label1;
        private Label label2;
        private TextBox tbOrderNo;
        private Label label3;
        private CheckBox cbDate;
        private TabControl tabControl3;
        private TabPage tabPage1;
        private DataGridView dgvMaterialPlan;
        private TabPage tabPage2;
        private DataGridView dgvMaterialOut;
        private TabPage tabPage3;
        private DataGridView dgvCut;
        private TabPage tabPage4;
        private DataGridView dgvMaterialBack;
        private TabPage tabPage5;
        private DataGridView dgvWorkProcessA;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private DataGridView dgvSeparate;
        private DataGridView dgvFQC;
        private TabPage tabPage8;
        private DataGridView dgvPacking;
        private TabPage tabPage9;
        private DataGridView dgvStockMaterial;
        private DateTimePicker dtEnd;
        private DateTimePicker dtStart;
        private TabControl tabControl1;
        private TabPage tabPage10;

        /// <summary>
        /// 上一次选择的序号
        /// </summary>
        string m_sOldSerial = "";

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: panel3 docked at the top holds the filters, and the split container
        /// below holds the list tab tabPage10 (filled with dataGridView1 later) above the nine
        /// detail tabs, each with one grid. It also sets the base-form settings KeyField "序號",
        /// FunctionKind WorkOrderManager, enabled new/edit/delete/custom with search disabled, and
        /// subscribes the base events for the detail form, delete args and web results. Layout is
        /// suspended first and resumed at the end so the property changes don't trigger a relayout
        /// each time.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmWorkOrder));
            panel2 = new Panel();
            splitContainer1 = new SplitContainer();
            tabControl1 = new TabControl();
            tabPage10 = new TabPage();
            tabControl3 = new TabControl();
            tabPage1 = new TabPage();
            dgvMaterialPlan = new DataGridView();
            tabPage2 = new TabPage();
            dgvMaterialOut = new DataGridView();
            tabPage3 = new TabPage();
            dgvCut = new DataGridView();
            tabPage4 = new TabPage();
            dgvMaterialBack = new DataGridView();
            tabPage5 = new TabPage();
            dgvWorkProcessA = new DataGridView();
            tabPage6 = new TabPage();
            dgvSeparate = new DataGridView();
            tabPage7 = new TabPage();
            dgvFQC = new DataGridView();
            tabPage8 = new TabPage();
            dgvPacking = new DataGridView();
            tabPage9 = new TabPage();
            dgvStockMaterial = new DataGridView();
            panel3 = new Panel();
            dtEnd = new DateTimePicker();
            dtStart = new DateTimePicker();
            cbDate = new CheckBox();
            tbOrderNo = new TextBox();
            label3 = new Label();
            label2 = new Label();
            tbCustomerNo = new TextBox();
            label1 = new Label();
            btnQuery = new Button();
            tbWorkOrderNo = new TextBox();
            lblPub = new Label();
            panel1.SuspendLayout();
            ((ISupportInitialize)customDisplay).BeginInit();
            panel2.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabControl3.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize)dgvMaterialPlan).BeginInit();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)dgvMaterialOut).BeginInit();
            tabPage3.SuspendLayout();
            ((ISupportInitialize)dgvCut).BeginInit();
            tabPage4.SuspendLayout();
            ((ISupportInitialize)dgvMaterialBack).BeginInit();
            tabPage5.SuspendLayout();
            ((ISupportInitialize)dgvWorkProcessA).BeginInit();
            tabPage6.SuspendLayout();
            ((ISupportInitialize)dgvSeparate).BeginInit();
            tabPage7.SuspendLayout();
            ((ISupportInitialize)dgvFQC).BeginInit();
            tabPage8.SuspendLayout();
            ((ISupportInitialize)dgvPacking).BeginInit();
            tabPage9.SuspendLayout();
            ((ISupportInitialize)dgvStockMaterial).BeginInit();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(panel2);
            panel1.Margin = new Padding(3, 5, 3, 5);
            panel1.Size = new Size(842, 483);
            panel1.Controls.SetChildIndex(panel2, 0);
            // 
            // panel2
            // 
            panel2.Controls.Add(splitContainer1);
            panel2.Controls.Add(panel3);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(3, 4, 3, 4);
            panel2.Name = "panel2";
            panel2.Size = new Size(842, 483);
            panel2.TabIndex = 17;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 37);
            splitContainer1.Margin = new Padding(3, 4, 3, 4);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(tabControl1);
            splitContainer1.Panel2.Controls.Add(tabControl3);
            splitContainer1.Size = new Size(842, 446);
            splitContainer1.SplitterDistance = 221;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 66;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage10);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(842, 221);
            tabControl1.TabIndex = 0;
            // 
            // tabPage10
            // 
            tabPage10.Location = new Point(4, 24);
            tabPage10.Name = "tabPage10";
            tabPage10.Padding = new Padding(3);
            tabPage10.Size = new Size(834, 193);
            tabPage10.TabIndex = 0;
            tabPage10.Text = "工作單";
            tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            tabControl3.Controls.Add(tabPage1);
            tabControl3.Controls.Add(tabPage2);
            tabControl3.Controls.Add(tabPage3);
            tabControl3.Controls.Add(tabPage4);
            tabControl3.Controls.Add(tabPage5);
            tabControl3.Controls.Add(tabPage6);
            tabControl3.Controls.Add(tabPage7);
            tabControl3.Controls.Add(tabPage8);
            tabControl3.Controls.Add(tabPage9);
            tabControl3.Dock = DockStyle.Fill;
            tabControl3.Location = new Point(0, 0);
            tabControl3.Name = "tabControl3";
            tabControl3.SelectedIndex = 0;
            tabControl3.Size = new Size(842, 220);
            tabControl3.TabIndex = 38;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(dgvMaterialPlan);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(834, 192);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "物料預計使用";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvMaterialPlan
            // 
            dgvMaterialPlan.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvMaterialPlan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMaterialPlan.Dock = DockStyle.Fill;
            dgvMaterialPlan.Location = new Point(0, 0);
            dgvMaterialPlan.Margin = new Padding(3, 4, 3, 4);
            dgvMaterialPlan.Name = "dgvMaterialPlan";
            dgvMaterialPlan.RowTemplate.Height = 23;
            dgvMaterialPlan.Size = new Size(834, 192);
            dgvMaterialPlan.TabIndex = 3;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(dgvMaterialOut);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(699, 192);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "倉庫提料/生產收料";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvMaterialOut
            // 
            dgvMaterialOut.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvMaterialOut.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMaterialOut.Dock = DockStyle.Fill;
            dgvMaterialOut.Location = new Point(0, 0);
            dgvMaterialOut.Margin = new Padding(3, 4, 3, 4);
            dgvMaterialOut.Name = "dgvMaterialOut";
            dgvMaterialOut.RowTemplate.Height = 23;
            dgvMaterialOut.Size = new Size(699, 192);
            dgvMaterialOut.TabIndex = 2;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(dgvCut);
            tabPage3.Location = new Point(4, 24);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(699, 192);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "分切";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvCut
            // 
            dgvCut.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvCut.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCut.Dock = DockStyle.Fill;
            dgvCut.Location = new Point(0, 0);
            dgvCut.Margin = new Padding(3, 4, 3, 4);
            dgvCut.Name = "dgvCut";
            dgvCut.RowTemplate.Height = 23;
            dgvCut.Size = new Size(699, 192);
            dgvCut.TabIndex = 2;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(dgvMaterialBack);
            tabPage4.Location = new Point(4, 24);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(699, 192);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "倉庫回料";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvMaterialBack
            // 
            dgvMaterialBack.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMaterialBack.Dock = DockStyle.Fill;
            dgvMaterialBack.Location = new Point(0, 0);
            dgvMaterialBack.Margin = new Padding(3, 4, 3, 4);
            dgvMaterialBack.Name = "dgvMaterialBack";
            dgvMaterialBack.RowTemplate.Height = 23;
            dgvMaterialBack.Size = new Size(699, 192);
            dgvMaterialBack.TabIndex = 2;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(dgvWorkProcessA);
            tabPage5.Location = new Point(4, 24);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(699, 192);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "生產工序";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // dgvWorkProcessA
            // 
            dgvWorkProcessA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvWorkProcessA.Dock = DockStyle.Fill;
            dgvWorkProcessA.Location = new Point(0, 0);
            dgvWorkProcessA.Margin = new Padding(3, 4, 3, 4);
            dgvWorkProcessA.Name = "dgvWorkProcessA";
            dgvWorkProcessA.RowTemplate.Height = 23;
            dgvWorkProcessA.Size = new Size(699, 192);
            dgvWorkProcessA.TabIndex = 3;
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(dgvSeparate);
            tabPage6.Location = new Point(4, 24);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(699, 192);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "分貨";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // dgvSeparate
            // 
            dgvSeparate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSeparate.Dock = DockStyle.Fill;
            dgvSeparate.Location = new Point(0, 0);
            dgvSeparate.Margin = new Padding(3, 4, 3, 4);
            dgvSeparate.Name = "dgvSeparate";
            dgvSeparate.RowTemplate.Height = 23;
            dgvSeparate.Size = new Size(699, 192);
            dgvSeparate.TabIndex = 3;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(dgvFQC);
            tabPage7.Location = new Point(4, 24);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new Size(699, 192);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "成品檢驗";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // dgvFQC
            // 
            dgvFQC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFQC.Dock = DockStyle.Fill;
            dgvFQC.Location = new Point(0, 0);
            dgvFQC.Margin = new Padding(3, 4, 3, 4);
            dgvFQC.Name = "dgvFQC";
            dgvFQC.RowTemplate.Height = 23;
            dgvFQC.Size = new Size(699, 192);
            dgvFQC.TabIndex = 3;
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(dgvPacking);
            tabPage8.Location = new Point(4, 24);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new Size(699, 192);
            tabPage8.TabIndex = 7;
            tabPage8.Text = "包裝";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // dgvPacking
            // 
            dgvPacking.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPacking.Dock = DockStyle.Fill;
            dgvPacking.Location = new Point(0, 0);
            dgvPacking.Margin = new Padding(3, 4, 3, 4);
            dgvPacking.Name = "dgvPacking";
            dgvPacking.RowTemplate.Height = 23;
            dgvPacking.Size = new Size(699, 192);
            dgvPacking.TabIndex = 3;
            // 
            // tabPage9
            // 
            tabPage9.Controls.Add(dgvStockMaterial);
            tabPage9.Location = new Point(4, 24);
            tabPage9.Name = "tabPage9";
            tabPage9.Size = new Size(699, 192);
            tabPage9.TabIndex = 8;
            tabPage9.Text = "成品存貨資料";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // dgvStockMaterial
            // 
            dgvStockMaterial.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvStockMaterial.Dock = DockStyle.Fill;
            dgvStockMaterial.Location = new Point(0, 0);
            dgvStockMaterial.Margin = new Padding(3, 4, 3, 4);
            dgvStockMaterial.Name = "dgvStockMaterial";
            dgvStockMaterial.RowTemplate.Height = 23;
            dgvStockMaterial.Size = new Size(699, 192);
            dgvStockMaterial.TabIndex = 3;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(194, 220, 255);
            panel3.Controls.Add(dtEnd);
            panel3.Controls.Add(dtStart);
            panel3.Controls.Add(cbDate);
            panel3.Controls.Add(tbOrderNo);
            panel3.Controls.Add(label3);
            panel3.Controls.Add(label2);
            panel3.Controls.Add(tbCustomerNo);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(btnQuery);
            panel3.Controls.Add(tbWorkOrderNo);
            panel3.Controls.Add(lblPub);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 0);
            panel3.Margin = new Padding(3, 4, 3, 4);
            panel3.Name = "panel3";
            panel3.Size = new Size(842, 37);
            panel3.TabIndex = 0;
            // 
            // dtEnd
            // 
            dtEnd.CustomFormat = "yyyy-MM-dd";
            dtEnd.Format = DateTimePickerFormat.Custom;
            dtEnd.Location = new Point(654, 9);
            dtEnd.Name = "dtEnd";
            dtEnd.Size = new Size(108, 21);
            dtEnd.TabIndex = 131;
            dtEnd.Value = new DateTime(2018, 1, 5, 0, 0, 0, 0);
            // 
            // dtStart
            // 
            dtStart.CustomFormat = "yyyy-MM-dd";
            dtStart.Format = DateTimePickerFormat.Custom;
            dtStart.Location = new Point(518, 9);
            dtStart.Name = "dtStart";
            dtStart.Size = new Size(108, 21);
            dtStart.TabIndex = 130;
            dtStart.Value = new DateTime(2018, 1, 3, 0, 0, 0, 0);
            // 
            // cbDate
            // 
            cbDate.AutoSize = true;
            cbDate.Checked = true;
            cbDate.CheckState = CheckState.Checked;
            cbDate.Location = new Point(455, 11);
            cbDate.Margin = new Padding(3, 4, 3, 4);
            cbDate.Name = "cbDate";
            cbDate.Size = new Size(74, 19);
            cbDate.TabIndex = 117;
            cbDate.Text = "日期從：";
            cbDate.UseVisualStyleBackColor = true;
            cbDate.CheckedChanged += cbDate_CheckedChanged;
            // 
            // tbOrderNo
            // 
            tbOrderNo.Location = new Point(374, 9);
            tbOrderNo.Margin = new Padding(3, 4, 3, 4);
            tbOrderNo.Name = "tbOrderNo";
            tbOrderNo.Size = new Size(71, 21);
            tbOrderNo.TabIndex = 116;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(313, 11);
            label3.Name = "label3";
            label3.Size = new Size(67, 15);
            label3.TabIndex = 115;
            label3.Text = "訂貨單號：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(629, 11);
            label2.Name = "label2";
            label2.Size = new Size(31, 15);
            label2.TabIndex = 113;
            label2.Text = "到：";
            // 
            // tbCustomerNo
            // 
            tbCustomerNo.Location = new Point(212, 9);
            tbCustomerNo.Margin = new Padding(3, 4, 3, 4);
            tbCustomerNo.Name = "tbCustomerNo";
            tbCustomerNo.Size = new Size(98, 21);
            tbCustomerNo.TabIndex = 112;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(134, 11);
            label1.Name = "label1";
            label1.Size = new Size(84, 15);
            label1.TabIndex = 111;
            label1.Text = "Cust Ref No：";
            // 
            // btnQuery
            // 
            btnQuery.AccessibleRole = AccessibleRole.PushButton;
            btnQuery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnQuery.Image = RenriRo.MES.Client.Properties.Resources.edit;
            btnQuery.ImageAlign = ContentAlignment.MiddleLeft;
            btnQuery.Location = new Point(766, 5);
            btnQuery.Margin = new Padding(3, 4, 3, 4);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new Size(73, 28);
            btnQuery.TabIndex = 106;
            btnQuery.Text = "獲取";
            btnQuery.Click += btnQuery_Click;
            // 
            // tbWorkOrderNo
            // 
            tbWorkOrderNo.Location = new Point(64, 9);
            tbWorkOrderNo.Margin = new Padding(3, 4, 3, 4);
            tbWorkOrderNo.Name = "tbWorkOrderNo";
            tbWorkOrderNo.Size = new Size(69, 21);
            tbWorkOrderNo.TabIndex = 105;
            // 
            // lblPub
            // 
            lblPub.AutoSize = true;
            lblPub.Location = new Point(3, 11);
            lblPub.Name = "lblPub";
            lblPub.Size = new Size(67, 15);
            lblPub.TabIndex = 104;
            lblPub.Text = "工作單號：";
            // 
            // FrmWorkOrder
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(842, 514);
            CustomButtonText = "審核";
            DoubleBuffered = true;
            EnableCustom = true;
            EnableDelete = true;
            EnableEdit = true;
            EnableNew = true;
            EnableSearch = false;
            FunctionKind = emMainOperationFunction.WorkOrderManager;
            FunctionTitle = "工作單";
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyField = "序號";
            Margin = new Padding(3, 5, 3, 5);
            Name = "FrmWorkOrder";
            Text = "工作單管理";
            BeforeViewDetail += FrmWorkOrder_BeforeViewDetail;
            BeforeDelete += FrmWorkOrder_BeforeDelete;
            OnThreadWebResult += FrmWorkOrder_OnThreadWebResult;
            panel1.ResumeLayout(false);
            ((ISupportInitialize)customDisplay).EndInit();
            panel2.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabControl3.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((ISupportInitialize)dgvMaterialPlan).EndInit();
            tabPage2.ResumeLayout(false);
            ((ISupportInitialize)dgvMaterialOut).EndInit();
            tabPage3.ResumeLayout(false);
            ((ISupportInitialize)dgvCut).EndInit();
            tabPage4.ResumeLayout(false);
            ((ISupportInitialize)dgvMaterialBack).EndInit();
            tabPage5.ResumeLayout(false);
            ((ISupportInitialize)dgvWorkProcessA).EndInit();
            tabPage6.ResumeLayout(false);
            ((ISupportInitialize)dgvSeparate).EndInit();
            tabPage7.ResumeLayout(false);
            ((ISupportInitialize)dgvFQC).EndInit();
            tabPage8.ResumeLayout(false);
            ((ISupportInitialize)dgvPacking).EndInit();
            tabPage9.ResumeLayout(false);
            ((ISupportInitialize)dgvStockMaterial).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWorkOrder()
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();

            // Replaces the fixed layout dates with a rolling window: today back seven days, e.g. a
            // form opened on the 10th shows the 3rd to the 10th.
            dtStart.Value = DateTime.Now.Date.AddDays(-7);
            dtEnd.Value = DateTime.Now.Date;

            //初始化datagridview
            dgvCut.ReadOnly = true;
            // The detail grids only display server tables, so they are read-only, single full-row
            // selection, with no user add or delete rows.
            dgvMaterialOut.ReadOnly = true;
            dgvMaterialBack.ReadOnly = true;
            dgvWorkProcessA.ReadOnly = true;
            dgvMaterialPlan.ReadOnly = true;
            dgvSeparate.ReadOnly = true;
            dgvFQC.ReadOnly = true;
            dgvPacking.ReadOnly = true;
            dgvStockMaterial.ReadOnly = true;

            //设置可以单行选择
            dgvCut.MultiSelect = false;
            dgvMaterialOut.MultiSelect = false;
            dgvMaterialBack.MultiSelect = false;
            dgvWorkProcessA.MultiSelect = false;
            dgvMaterialPlan.MultiSelect = false;
            dgvSeparate.MultiSelect = false;
            dgvFQC.MultiSelect = false;
            dgvPacking.MultiSelect = false;
            dgvStockMaterial.MultiSelect = false;

            //设置整行选中
            dgvCut.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMaterialOut.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMaterialBack.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvWorkProcessA.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMaterialPlan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSeparate.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFQC.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPacking.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvStockMaterial.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //不让左上角有显示行增加按钮
            dgvCut.AllowUserToAddRows = false;
            dgvMaterialOut.AllowUserToAddRows = false;
            dgvMaterialBack.AllowUserToAddRows = false;
            dgvWorkProcessA.AllowUserToAddRows = false;
            dgvMaterialPlan.AllowUserToAddRows = false;
            dgvSeparate.AllowUserToAddRows = false;
            dgvFQC.AllowUserToAddRows = false;
            dgvPacking.AllowUserToAddRows = false;
            dgvStockMaterial.AllowUserToAddRows = false;

            //不让删除行
            dgvCut.AllowUserToDeleteRows = false;
            dgvMaterialOut.AllowUserToDeleteRows = false;
            dgvMaterialBack.AllowUserToDeleteRows = false;
            dgvWorkProcessA.AllowUserToDeleteRows = false;
            dgvMaterialPlan.AllowUserToDeleteRows = false;
            dgvSeparate.AllowUserToDeleteRows = false;
            dgvFQC.AllowUserToDeleteRows = false;
            dgvPacking.AllowUserToDeleteRows = false;
            dgvStockMaterial.AllowUserToDeleteRows = false;

            // Set again here for all nine grids; the layout gives this colour only to the first
            // three.
            dgvCut.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvMaterialOut.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvMaterialBack.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvWorkProcessA.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvMaterialPlan.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvSeparate.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvFQC.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvPacking.BackgroundColor = Color.FromArgb(194, 217, 247);
            dgvStockMaterial.BackgroundColor = Color.FromArgb(194, 217, 247);

            // All nine grids share one binding-complete handler and one row post-paint handler, so
            // a change there affects every tab.
            dgvCut.DataBindingComplete += GridViewDataBindingComplete;
            dgvMaterialOut.DataBindingComplete += GridViewDataBindingComplete;
            dgvMaterialBack.DataBindingComplete += GridViewDataBindingComplete;
            dgvWorkProcessA.DataBindingComplete += GridViewDataBindingComplete;
            dgvMaterialPlan.DataBindingComplete += GridViewDataBindingComplete;
            dgvSeparate.DataBindingComplete += GridViewDataBindingComplete;
            dgvFQC.DataBindingComplete += GridViewDataBindingComplete;
            dgvPacking.DataBindingComplete += GridViewDataBindingComplete;
            dgvStockMaterial.DataBindingComplete += GridViewDataBindingComplete;

            dgvCut.RowPostPaint += DataGridView_RowPostPaint;
            dgvMaterialOut.RowPostPaint += DataGridView_RowPostPaint;
            dgvMaterialBack.RowPostPaint += DataGridView_RowPostPaint;
            dgvWorkProcessA.RowPostPaint += DataGridView_RowPostPaint;
            dgvMaterialPlan.RowPostPaint += DataGridView_RowPostPaint;
            dgvSeparate.RowPostPaint += DataGridView_RowPostPaint;
            dgvFQC.RowPostPaint += DataGridView_RowPostPaint;
            dgvPacking.RowPostPaint += DataGridView_RowPostPaint;
            dgvStockMaterial.RowPostPaint += DataGridView_RowPostPaint;
        }

        /// <summary>
        /// 在基本界面Load事件后执行的方法
        /// </summary>
        protected override void AfterBaseLoad()
        {
            // dataGridView1 is moved into the upper tab here, after the base Load has set it up.
            dataGridView1.Parent = tabPage10;

            // Row clicks drive the detail fetch through AfterShowData.
            dataGridView1.CellClick += dataGridView1_CellClick;
            // Initial filter from the default dates; here the end bound is dtEnd itself with <=,
            // while btnQuery_Click uses < on the following day.
            FSearchCondition = "wo.WorkOrderDate>="
                + GetDateTimeType(dtStart.Value) + " AND wo.WorkOrderDate<=" + GetDateTimeType(dtEnd.Value);
        }

        /// <summary>
        /// Turns a date into an SQL Server CONVERT expression with style 120 and a yyyy-MM-dd
        /// literal; the time of day is dropped, so the bound is midnight of that date.
        /// </summary>
        private string GetDateTimeType(DateTime dtDateTime)
        {
            return "CONVERT(datetime, '" + dtDateTime.ToString("yyyy-MM-dd") +
                   "', 120)";
        }

        /// <summary>
        /// 定义该模块点击"新建"后打开的窗口
        /// </summary>
        /// <returns></returns>
        private FrmBaseEdit FrmWorkOrder_BeforeViewDetail()
        {
            // Supplies the edit form the base opens for new entries and detail views.
            return new FrmWorkOrderEdit();
        }

        /// <summary>
        /// 判断是否可以编辑数据，可重写至该层进行修改
        /// </summary>
        protected override bool CanEditData()
        {
            // Editing is allowed when any cell of the list is selected; otherwise the user sees an
            // error and false is returned.
            var bRet = false;
            if (dataGridView1.SelectedCells.Count > 0)
            {
                //point:允许编辑
                bRet = true;
            }
            else
            {
                ShowError("請先選擇一項工作單！");
            }
            return bRet;
        }

        /// <summary>
        /// 获取
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Inputs are trimmed; a field that is empty after trimming adds no condition.
                string stWorkOrderNo = tbWorkOrderNo.Text.Trim();
                string stCustomerNo = tbCustomerNo.Text.Trim();
                string stOrderNo = tbOrderNo.Text.Trim();
                DateTime dtStart1 = dtStart.Value.Date;
                // The end is moved to the next midnight and compared with <, so the whole end day
                // is included: an end date D keeps records dated before D+1 00:00.
                DateTime dtEnd1 = dtEnd.Value.Date.AddDays(1);

                // Both are reset before rebuilding, so an old filter can't leak in and the first
                // click on the reloaded list always fetches details.
                FSearchCondition = "";
                m_sOldSerial = "";
                var bRet = true;

                if (cbDate.Checked)
                {
                    if (dtStart1 > dtEnd1)
                    {
                        bRet = false;
                        ShowError("請選擇正確的起始日期！");
                    }
                    else
                    {
                        FSearchCondition = "wo.WorkOrderDate>="
                            + GetDateTimeType(dtStart1) + " AND wo.WorkOrderDate<" + GetDateTimeType(dtEnd1);
                    }
                }

                // bRet is false only for a rejected date range; then nothing is cleared or
                // reloaded.
                if (bRet)
                {
                    //清除之前信息
                    ClearDataGridViewDataView(dataGridView1);
                    // Detail grids are cleared so none shows data from a work order that may no
                    // longer be in the list.
                    ClearDataGridViewDataTable(dgvCut);
                    ClearDataGridViewDataTable(dgvMaterialOut);
                    ClearDataGridViewDataTable(dgvMaterialBack);
                    ClearDataGridViewDataTable(dgvWorkProcessA);
                    ClearDataGridViewDataTable(dgvMaterialPlan);
                    ClearDataGridViewDataTable(dgvSeparate);
                    ClearDataGridViewDataTable(dgvFQC);
                    ClearDataGridViewDataTable(dgvPacking);
                    ClearDataGridViewDataTable(dgvStockMaterial);

                    // Each non-empty field is appended, joined with AND only when something is
                    // already there, and single quotes are doubled: work order A'1 gives
                    // wo.WorkOrderNo='A''1'. With the date box unchecked and only a customer
                    // entered, the condition is just the customer clause.
                    if (!string.IsNullOrEmpty(stWorkOrderNo))
                    {
                        if (!string.IsNullOrEmpty(FSearchCondition))
                        {
                            FSearchCondition += " AND ";
                        }

                        FSearchCondition += " wo.WorkOrderNo='" + stWorkOrderNo.Replace("'", "''") + "' ";
                    }
                    if (!string.IsNullOrEmpty(stCustomerNo))
                    {
                        if (!string.IsNullOrEmpty(FSearchCondition))
                        {
                            FSearchCondition += " AND ";
                        }

                        FSearchCondition += " wo.CustomerNo='" + stCustomerNo.Replace("'", "''") + "' ";
                    }
                    if (!string.IsNullOrEmpty(stOrderNo))
                    {
                        if (!string.IsNullOrEmpty(FSearchCondition))
                        {
                            FSearchCondition += " AND ";
                        }

                        FSearchCondition += " wo.CustomerOrderNo='" + stOrderNo.Replace("'", "''") + "' ";
                    }

                    // Reloads the list with the new FSearchCondition.
                    LoadData(true);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the query or loading is shown with its stack trace
                // instead of propagating.
                MessageBox.Show(ex.Message + ex.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 线程中返回的结果处理
        /// </summary>
        private void FrmWorkOrder_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            try
            {
                // Only replies for this window's handle, the work-order function and the
                // PcGetWorkOrderProduction request, with at least one table, are used; everything
                // else is ignored.
                if (args.Hwnd == Handle.ToInt32() &&
                    args.MainOperationFunction == emMainOperationFunction.WorkOrderManager &&
                    args.SubOperationFunction == emSubOperationFunction.PcGetWorkOrderProduction &&
                    args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                {
                    //分切
                    if (args.ReturnData.Tables["MaterialCut"] != null)
                    {
                        // Sums durations over rows whose 纍計時間 is "是" and whose start and finish
                        // times are both non-null, then appends one summary row. Example: flagged
                        // rows of 1:30 and 0:45 give "02:15:00"; TimeSpan.ToString adds a day part
                        // past 24 hours.
                        var tb = args.ReturnData.Tables["MaterialCut"];

                        // The summary row is created from the table's schema but added only after
                        // the loop, so it isn't summed and the collection isn't changed while
                        // being iterated.
                        var dr = tb.NewRow();

                        TimeSpan t = new TimeSpan();
                        foreach (DataRow row in tb.Rows)
                        {
                            if ("是" == row["纍計時間"].ToString() && !IsDBNull(row["開始時間"]) && !IsDBNull(row["完成時間"]))
                            {
                                var ts1 = Convert.ToDateTime(row["完成時間"]) - Convert.ToDateTime(row["開始時間"]);
                                t = t.Add(ts1);
                            }
                        }

                        dr["原料"] = "累計耗時";
                        dr["分切耗時"] = t.ToString();
                        tb.Rows.Add(dr);

                        // Bound after the summary row is added, so the total shows as the last
                        // row.
                        dgvCut.DataSource = tb;
                    }

                    //倉庫提料/生產收料
                    if (args.ReturnData.Tables["MaterialOut"] != null)
                    {
                        // Each table is bound only when present; a missing table leaves its grid
                        // as AfterShowData cleared it.
                        dgvMaterialOut.DataSource = args.ReturnData.Tables["MaterialOut"];
                    }

                    //倉庫回料
                    if (args.ReturnData.Tables["MaterialBack"] != null)
                    {
                        dgvMaterialBack.DataSource = args.ReturnData.Tables["MaterialBack"];
                    }

                    //生產工序
                    if (args.ReturnData.Tables["WorkProcess"] != null)
                    {
                        dgvWorkProcessA.DataSource = args.ReturnData.Tables["WorkProcess"];
                    }

                    //物料預計用量
                    if (args.ReturnData.Tables["MaterialPlan"] != null)
                    {
                        dgvMaterialPlan.DataSource = args.ReturnData.Tables["MaterialPlan"];
                    }

                    //分貨
                    if (args.ReturnData.Tables["Separate"] != null)
                    {
                        dgvSeparate.DataSource = args.ReturnData.Tables["Separate"];
                    }


                    //成品檢驗
                    if (args.ReturnData.Tables["FQC"] != null)
                    {
                        dgvFQC.DataSource = args.ReturnData.Tables["FQC"];
                    }


                    //包裝
                    if (args.ReturnData.Tables["Packing"] != null)
                    {
                        dgvPacking.DataSource = args.ReturnData.Tables["Packing"];
                    }

                    //成品存貨資料
                    if (args.ReturnData.Tables["StockGoods"] != null)
                    {
                        dgvStockMaterial.DataSource = args.ReturnData.Tables["StockGoods"];
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds delete args from the key of the row being deleted; the key must be an integer
        /// string, or Convert.ToInt32 throws.
        /// </summary>
        private ArgsBase FrmWorkOrder_BeforeDelete()
        {
            var args = new WorkOrderArgs();
            args.m_nID = Convert.ToInt32(ToDeleteKeyValue.ToString());
            return args;
        }

        /// <summary>
        /// 删除前的确认
        /// </summary>
        /// <returns></returns>
        protected override bool ConfirmDelete()
        {
            // Shows the 工作單號 of the first selected cell's row in the prompt; No is the default
            // button, and with no selection delete is refused with an error.
            var bRet = true;
            if (dataGridView1.SelectedCells.Count > 0)
            {
                var j = dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex];
                var sCode = j.Cells["工作單號"].Value.ToString();
                if (MessageBox.Show("確認刪除嗎工作單號為：" + sCode + "的工作單嗎？", "確認", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
                ShowError("請先選擇一項工作單！");
            }
            return bRet;
        }

        /// <summary>
        /// 定义该模块双击datagridview数据行后打开窗口后，显示行数据的方法
        /// </summary>
        protected override void AfterShowData(ArgsBase args)
        {
            // Called by the base with args and by CellClick with null; only the current grid
            // selection is read, so either works.
            if (dataGridView1.SelectedCells.Count > 0)
            {
                // The serial comes from the 序號 column, the same column set as KeyField.
                var sSerial =
                    dataGridView1.Rows[dataGridView1.SelectedCells[0].RowIndex].Cells["序號"].Value.ToString();

                // Clicking another cell in the same row fetches nothing, avoiding repeated web
                // calls for one work order.
                if (m_sOldSerial != sSerial)
                {
                    m_sOldSerial = sSerial;

                    //清除之前信息
                    ClearDataGridViewDataTable(dgvCut);
                    ClearDataGridViewDataTable(dgvMaterialOut);
                    ClearDataGridViewDataTable(dgvMaterialBack);
                    ClearDataGridViewDataTable(dgvWorkProcessA);
                    ClearDataGridViewDataTable(dgvMaterialPlan);
                    ClearDataGridViewDataTable(dgvSeparate);
                    ClearDataGridViewDataTable(dgvFQC);
                    ClearDataGridViewDataTable(dgvPacking);
                    ClearDataGridViewDataTable(dgvStockMaterial);

                    // The reply is handled in FrmWorkOrder_OnThreadWebResult, which matches it by
                    // this window's handle and the PcGetWorkOrderProduction request.
                    CmdSet.Web_GetWorkOrderProduction(Handle, sSerial);
                }
            }
            else
            {
                // With no selection the memory is cleared, so the next selection fetches even if
                // it is the same work order.
                m_sOldSerial = "";
                //清除之前信息
                ClearDataGridViewDataTable(dgvCut);
                ClearDataGridViewDataTable(dgvMaterialOut);
                ClearDataGridViewDataTable(dgvMaterialBack);
                ClearDataGridViewDataTable(dgvWorkProcessA);
                ClearDataGridViewDataTable(dgvMaterialPlan);
                ClearDataGridViewDataTable(dgvSeparate);
                ClearDataGridViewDataTable(dgvFQC);
                ClearDataGridViewDataTable(dgvPacking);
                ClearDataGridViewDataTable(dgvStockMaterial);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passing null is enough because AfterShowData uses the grid selection, not its
            // argument.
            AfterShowData(null);
        }

        /// <summary>
        /// 允许选择开始日期和结束日期
        /// </summary>
        private void cbDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers follow the checkbox; when it is unchecked, btnQuery_Click adds no date
            // condition.
            if (cbDate.Checked)
            {
                dtStart.Enabled = dtEnd.Enabled = true;
            }
            else
            {
                dtStart.Enabled = dtEnd.Enabled = false;
            }
        }
    }
}
