using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    partial class FrmWorkOrderEdit
    {
        /// <summary>
        /// 工作單表頭在上，分切/庫房提料/物料預計使用/生產工序四頁在下；每頁上方是輸入框和按鈕，下方是明細表。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            groupPanel2 = new Panel { Dock = DockStyle.Top, Height = 178 };
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            groupBox1.Controls.Add(tabControl1);
            groupBox1.Controls.Add(groupPanel2);

            // 表頭：四列 標簽+輸入框
            Panel p = groupPanel2;
            labelX1 = L(p, "工作單號：", 0, 0); tbWorkOrderNo = T(p, "tbWorkOrderNo", 0, 0, 130, tbWorkOrderNo_KeyPress);
            labelX5 = L(p, "日期：", 1, 0);
            dtWorkOrderDate = new DateTimePicker { Name = "dtWorkOrderDate", Format = DateTimePickerFormat.Custom, CustomFormat = " yyyy-MM-dd", Location = new Point(335, 12), Width = 130 };
            p.Controls.Add(dtWorkOrderDate);
            labelX26 = L(p, "Master File：", 2, 0); cbMasterFileNo = C(p, "cbMasterFileNo", 2, 0, 130);
            cbMasterFileNo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMasterFileNo.KeyPress += tbMasterFileNo_KeyPress;
            cbMasterFileNo.SelectedIndexChanged += cbMasterFileNo_SelectedIndexChanged;
            labelX25 = L(p, "類型：", 3, 0);
            rbA = new RadioButton { Name = "rbA", Text = "A", Location = new Point(830, 12), Width = 40 };
            rbB = new RadioButton { Name = "rbB", Text = "B", Location = new Point(870, 12), Width = 40 };
            rbC = new RadioButton { Name = "rbC", Text = "C", Location = new Point(910, 12), Width = 40 };
            p.Controls.AddRange(new Control[] { rbA, rbB, rbC });

            labelX2 = L(p, "Customer No：", 0, 1); tbCustomerNo = T(p, "tbCustomerNo", 0, 1, 130, tbCustomerNo_KeyPress);
            labelX3 = L(p, "Cust Ref No：", 1, 1); tbCustomerOrderNo = T(p, "tbCustomerOrderNo", 1, 1, 130, tbCustomerOrderNo_KeyPress);
            labelX4 = L(p, "訂貨數量：", 2, 1); tbOrderQuantity = T(p, "tbOrderQuantity", 2, 1, 70, tbOrderQuantity_KeyPress); cbOrderQuantityUnitID = U(p, "cbOrderQuantityUnitID", 2, 1);
            labelX31 = L(p, "物料：", 3, 1); tbMaterialID = T(p, "tbMaterialID", 3, 1, 130, tbMaterialID_KeyPress);

            labelX6 = L(p, "闊度：", 0, 2); tbLabelWidth = T(p, "tbLabelWidth", 0, 2, 70, tbLabelWidth_KeyPress); cbWidthUnitID = U(p, "cbWidthUnitID", 0, 2);
            labelX7 = L(p, "長度：", 1, 2); tbLabelHeight = T(p, "tbLabelHeight", 1, 2, 70, tbLabelHeight_KeyPress); cbHeightUnitID = U(p, "cbHeightUnitID", 1, 2);
            labelX8 = L(p, "現貨：", 2, 2); tbSpotInventory = T(p, "tbSpotInventory", 2, 2, 70, tbSpotInventory_KeyPress); cbSpotInventoryUnitID = U(p, "cbSpotInventoryUnitID", 2, 2);
            labelX9 = L(p, "現貨位置：", 3, 2); tbSpotPosition = T(p, "tbSpotPosition", 3, 2, 130, tbSpotPosition_KeyPress);

            labelX10 = L(p, "預計生產數量：", 0, 3); tbQuantity = T(p, "tbQuantity", 0, 3, 70, tbQuantity_KeyPress); cbQuantityUnitID = U(p, "cbQuantityUnitID", 0, 3);
            labelX11 = L(p, "車頭數量：", 1, 3); tbMachineQuantity = T(p, "tbMachineQuantity", 1, 3, 70, tbMachineQuantity_KeyPress); cbMachineQuantityUnitID = U(p, "cbMachineQuantityUnitID", 1, 3);
            labelX12 = L(p, "模腔：", 2, 3); tbMouldCavityA = T(p, "tbMouldCavityA", 2, 3, 55, tbMouldCavityA_KeyPress);
            labelX29 = new Label { Text = "x", AutoSize = true, Location = new Point(640, 15 + 3 * 30) };
            p.Controls.Add(labelX29);
            tbMouldCavityB = new TextBox { Name = "tbMouldCavityB", Location = new Point(655, 12 + 3 * 30), Width = 55 };
            tbMouldCavityB.KeyPress += tbMouldCavityB_KeyPress;
            p.Controls.Add(tbMouldCavityB);
            label2 = L(p, "預計工時：", 3, 3); tbExpectedTime = T(p, "tbExpectedTime", 3, 3, 130, tbExpectedTime_KeyPress);

            labelX27 = L(p, "備注：", 0, 4); tbRemarks = T(p, "tbRemarks", 0, 4, 820, null);
            tbRemarks.Multiline = true;
            tbRemarks.Height = 40;

            // 分切
            tpMaterialCut = Page("分切", out panel2, out dgvMaterialCut, 100);
            p = panel2;
            labelX13 = L(p, "原料編碼：", 0, 0); tbRawMaterialID = T(p, "tbRawMaterialID", 0, 0, 130, tbRawMaterialID_KeyPress);
            labelX30 = L(p, "原料名稱：", 1, 0); tbRawMaterialName = T(p, "tbRawMaterialName", 1, 0, 130, tbRawMaterialName_KeyPress);
            labelX23 = L(p, "原料封度：", 2, 0); tbMaterialWidth = T(p, "tbMaterialWidth", 2, 0, 70, tbMaterialWidth_KeyPress); cbMaterialWidthUnitID = U(p, "cbMaterialWidthUnitID", 2, 0);
            labelX28 = L(p, "原料長度：", 3, 0); tbMaterialHeight = T(p, "tbMaterialHeight", 3, 0, 70, tbMaterialHeight_KeyPress); cbMaterialHeightUnitID = U(p, "cbMaterialHeightUnitID", 3, 0);
            labelX14 = L(p, "分切闊度：", 0, 1); tbCutLabelWidth = T(p, "tbCutLabelWidth", 0, 1, 70, tbCutLabelWidth_KeyPress); cbCutLabelWidthUnitID = U(p, "cbCutLabelWidthUnitID", 0, 1);
            labelX15 = L(p, "分切長度：", 1, 1); tbCutLabelHeight = T(p, "tbCutLabelHeight", 1, 1, 70, tbCutLabelHeight_KeyPress); cbCutLabelHeightUnitID = U(p, "cbCutLabelHeightUnitID", 1, 1);
            labelX16 = L(p, "數量：", 2, 1); tbCutQuantity = T(p, "tbCutQuantity", 2, 1, 70, tbCutQuantity_KeyPress); cbCutQuantityUnitID = U(p, "cbCutQuantityUnitID", 2, 1);
            cbIsBack = new CheckBox { Name = "cbIsBack", Text = "有回料", Location = new Point(815, 42), Width = 80 };
            p.Controls.Add(cbIsBack);
            labelX32 = L(p, "PMC Remarks：", 0, 2); tbPmcCutRemarks = T(p, "tbPmcCutRemarks", 0, 2, 370, null);
            btnAppendMaterialCut = B(p, "btnAppendMaterialCut", "增加", 0, btnAppendMaterialCut_Click);
            btnUpdateMaterialCut = B(p, "btnUpdateMaterialCut", "修改", 1, btnUpdateMaterialCut_Click);
            btnDeleteMaterialCut = B(p, "btnDeleteMaterialCut", "刪除", 2, btnDeleteMaterialCut_Click);
            dgvMaterialCut.Click += dgvMaterialCut_Click;

            // 庫房提料
            tpMaterialOut = Page("庫房提料", out panel4, out dgvMaterialOut, 100);
            p = panel4;
            labelX17 = L(p, "物料編碼：", 0, 0); tbOutMaterialID = T(p, "tbOutMaterialID", 0, 0, 130, tbOutMaterialID_KeyPress);
            labelX22 = L(p, "物料名稱：", 1, 0); tbOutMaterialName = T(p, "tbOutMaterialName", 1, 0, 130, tbOutMaterialName_KeyPress);
            labelX21 = L(p, "闊度：", 2, 0); tbOutLabelWidth = T(p, "tbOutLabelWidth", 2, 0, 70, tbOutLabelWidth_KeyPress); cbOutWidthUnitID = U(p, "cbOutWidthUnitID", 2, 0);
            labelX24 = L(p, "長度：", 3, 0); tbOutLabelHeight = T(p, "tbOutLabelHeight", 3, 0, 70, tbOutLabelHeight_KeyPress); cbOutHeightUnitID = U(p, "cbOutHeightUnitID", 3, 0);
            labelX18 = L(p, "數量：", 0, 1); tbOutQuantity = T(p, "tbOutQuantity", 0, 1, 70, tbOutQuantity_KeyPress); cbOutQuantityUnitID = U(p, "cbOutQuantityUnitID", 0, 1);
            label1 = L(p, "指示位置：", 1, 1); tbPmcPosition = T(p, "tbPmcPosition", 1, 1, 130, tbPmcPosition_KeyPress);
            labelX19 = L(p, "PMC Remarks：", 0, 2); tbPmcOutRemarks = T(p, "tbPmcOutRemarks", 0, 2, 370, null);
            btnAppendMaterialOut = B(p, "btnAppendMaterialOut", "增加", 0, btnAppendMaterialOut_Click);
            btnUpdateMaterialOut = B(p, "btnUpdateMaterialOut", "修改", 1, btnUpdateMaterialOut_Click);
            btnDeleteMaterialOut = B(p, "btnDeleteMaterialOut", "刪除", 2, btnDeleteMaterialOut_Click);
            dgvMaterialOut.Click += dgvMaterialOut_Click;

            // 物料預計使用
            tbMaterialPlan = Page("物料預計使用", out panel3, out dgvMaterialPlan, 100);
            p = panel3;
            labelX35 = L(p, "物料編碼：", 0, 0); tbPlanMaterialID = T(p, "tbPlanMaterialID", 0, 0, 130, tbPlanMaterialID_KeyPress);
            labelX33 = L(p, "物料名稱：", 1, 0); tbPlanMaterialName = T(p, "tbPlanMaterialName", 1, 0, 130, tbPlanMaterialName_KeyPress);
            labelX34 = L(p, "闊度：", 2, 0); tbPlanLabelWidth = T(p, "tbPlanLabelWidth", 2, 0, 70, tbPlanLabelWidth_KeyPress); cbPlanWidthUnitID = U(p, "cbPlanWidthUnitID", 2, 0);
            labelX36 = L(p, "長度：", 3, 0); tbPlanLabelHeight = T(p, "tbPlanLabelHeight", 3, 0, 70, tbPlanLabelHeight_KeyPress); cbPlanHeightUnitID = U(p, "cbPlanHeightUnitID", 3, 0);
            labelX20 = L(p, "PMC Remarks：", 0, 2); tbPmcPlanRemarks = T(p, "tbPmcPlanRemarks", 0, 2, 370, null);
            btnAppendMaterialPlan = B(p, "btnAppendMaterialPlan", "增加", 0, btnAppendMaterialPlan_Click);
            btnUpdateMaterialPlan = B(p, "btnUpdateMaterialPlan", "修改", 1, btnUpdateMaterialPlan_Click);
            btnDeleteMaterialPlan = B(p, "btnDeleteMaterialPlan", "刪除", 2, btnDeleteMaterialPlan_Click);
            dgvMaterialPlan.Click += dgvMaterialPlan_Click;

            // 生產工序
            tpWorkOrderProcess = Page("生產工序", out panel5, out dgvWorkOrderProcess, 42);
            btnAppendWorkOrderProcess = B(panel5, "btnAppendWorkOrderProcess", "增加", 0, btnAppendWorkOrderProcess_Click);
            btnUpdateWorkOrderProcess = B(panel5, "btnUpdateWorkOrderProcess", "修改", 1, btnUpdateWorkOrderProcess_Click);
            btnDeleteWorkOrderProcess = B(panel5, "btnDeleteWorkOrderProcess", "刪除", 2, btnDeleteWorkOrderProcess_Click);
            foreach (Button b in new Button[] { btnAppendWorkOrderProcess, btnUpdateWorkOrderProcess, btnDeleteWorkOrderProcess }) { b.Top = 8; b.Left -= 480; }

            ClientSize = new Size(980, 680);
            FunctionKind = emMainOperationFunction.WorkOrderManager;
            FunctionTitle = "工作單";
            HaveNewRight = true;
            HaveEditRight = true;
            Name = "FrmWorkOrderEdit";
            StartPosition = FormStartPosition.CenterParent;
            BeforeDataLoaded += new Delegate_BeforeLoadData(FrmWorkOrderEdit_BeforeDataLoaded);
            AfterDataLoaded += new Delegate_AfterDataLoaded(FrmWorkOrderEdit_AfterDataLoaded);
            OnCheckInput += new Delegate_OnCheckInput(FrmWorkOrderEdit_OnCheckInput);
            BeforeSaveData += new Delegate_BeforeSaveData(FrmWorkOrderEdit_BeforeSaveData);
            ResumeLayout(false);
        }

        // 第 col 列（0-3）第 row 行的位置：標簽寬 95，輸入框在其右。
        private static Point At(int col, int row, int dx)
        {
            return new Point(10 + col * 240 + dx, 12 + row * 30);
        }

        private static Label L(Control parent, string text, int col, int row)
        {
            Label l = new Label { Text = text, AutoSize = false, Size = new Size(95, 20), TextAlign = ContentAlignment.MiddleRight };
            l.Location = At(col, row, 0);
            parent.Controls.Add(l);
            return l;
        }

        private static TextBox T(Control parent, string name, int col, int row, int width, KeyPressEventHandler keyPress)
        {
            TextBox t = new TextBox { Name = name, Width = width, Location = At(col, row, 95) };
            if (keyPress != null) t.KeyPress += keyPress;
            parent.Controls.Add(t);
            return t;
        }

        private static ComboBox C(Control parent, string name, int col, int row, int width)
        {
            ComboBox c = new ComboBox { Name = name, Width = width, Location = At(col, row, 95) };
            parent.Controls.Add(c);
            return c;
        }

        // 數值框右側的單位下拉框
        private static ComboBox U(Control parent, string name, int col, int row)
        {
            ComboBox c = C(parent, name, col, row, 60);
            c.Left += 72;
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            return c;
        }

        private static Button B(Control parent, string name, string text, int index, System.EventHandler click)
        {
            Button b = new Button { Name = name, Text = text, Size = new Size(75, 25), Location = new Point(490 + index * 85, 70) };
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }

        // 一頁：上方輸入面板，下方只讀明細表（整行選擇）
        private TabPage Page(string text, out Panel panel, out DataGridView grid, int panelHeight)
        {
            TabPage page = new TabPage(text);
            panel = new Panel { Dock = DockStyle.Top, Height = panelHeight };
            grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window
            };
            page.Controls.Add(grid);
            page.Controls.Add(panel);
            tabControl1.TabPages.Add(page);
            return page;
        }
    }
}
