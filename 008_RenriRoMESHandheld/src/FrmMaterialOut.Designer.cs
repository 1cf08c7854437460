#pragma warning disable 1591

namespace RenriRo.MES.Handheld {
    partial class FrmMaterialOut {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmMaterialOut ) );
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcMaterialOut = new System.Windows.Forms.TabControl();
            this.tpMaterialList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.tpMaterialDetailA = new System.Windows.Forms.TabPage();
            this.tbPmcPosition = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbMaterialPosition = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbWidth = new System.Windows.Forms.TextBox();
            this.tbMaterialID = new System.Windows.Forms.TextBox();
            this.tbMaterialName = new System.Windows.Forms.TextBox();
            this.tbQuantity = new System.Windows.Forms.TextBox();
            this.tbHeight = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbQuantityUnitID = new System.Windows.Forms.ComboBox();
            this.cbHeightUnitID = new System.Windows.Forms.ComboBox();
            this.cbWidthUnitID = new System.Windows.Forms.ComboBox();
            this.tpMaterialDetailB = new System.Windows.Forms.TabPage();
            this.tbPMCRemarks = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbStockRemarks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcMaterialOut.SuspendLayout();
            this.tpMaterialList.SuspendLayout();
            this.tpMaterialDetailA.SuspendLayout();
            this.tpMaterialDetailB.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 244);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 25);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSave.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnSave.Location = new System.Drawing.Point(4, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 20);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "發料";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnExit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnExit.Location = new System.Drawing.Point(174, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(60, 20);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 20);
            this.label1.Text = "工作單號";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel1.Controls.Add(this.cbWorkOrder);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 27);
            // 
            // cbWorkOrder
            // 
            this.cbWorkOrder.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbWorkOrder.Location = new System.Drawing.Point(74, 2);
            this.cbWorkOrder.Name = "cbWorkOrder";
            this.cbWorkOrder.Size = new System.Drawing.Size(135, 23);
            this.cbWorkOrder.TabIndex = 148;
            this.cbWorkOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWorkOrder_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnSearch.Location = new System.Drawing.Point(209, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "...";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tcMaterialOut
            // 
            this.tcMaterialOut.Controls.Add(this.tpMaterialList);
            this.tcMaterialOut.Controls.Add(this.tpMaterialDetailA);
            this.tcMaterialOut.Controls.Add(this.tpMaterialDetailB);
            this.tcMaterialOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMaterialOut.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tcMaterialOut.Location = new System.Drawing.Point(0, 27);
            this.tcMaterialOut.Name = "tcMaterialOut";
            this.tcMaterialOut.SelectedIndex = 0;
            this.tcMaterialOut.Size = new System.Drawing.Size(238, 217);
            this.tcMaterialOut.TabIndex = 3;
            // 
            // tpMaterialList
            // 
            this.tpMaterialList.Controls.Add(this.dgData);
            this.tpMaterialList.Location = new System.Drawing.Point(4, 26);
            this.tpMaterialList.Name = "tpMaterialList";
            this.tpMaterialList.Size = new System.Drawing.Size(230, 187);
            this.tpMaterialList.Text = "物料";
            // 
            // dgData
            // 
            this.dgData.BackgroundColor = System.Drawing.Color.Gray;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.dgData.Location = new System.Drawing.Point(0, 0);
            this.dgData.Name = "dgData";
            this.dgData.Size = new System.Drawing.Size(230, 187);
            this.dgData.TabIndex = 6;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
            // 
            // tpMaterialDetailA
            // 
            this.tpMaterialDetailA.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tpMaterialDetailA.Controls.Add(this.tbPmcPosition);
            this.tpMaterialDetailA.Controls.Add(this.label10);
            this.tpMaterialDetailA.Controls.Add(this.tbMaterialPosition);
            this.tpMaterialDetailA.Controls.Add(this.label9);
            this.tpMaterialDetailA.Controls.Add(this.tbWidth);
            this.tpMaterialDetailA.Controls.Add(this.tbMaterialID);
            this.tpMaterialDetailA.Controls.Add(this.tbMaterialName);
            this.tpMaterialDetailA.Controls.Add(this.tbQuantity);
            this.tpMaterialDetailA.Controls.Add(this.tbHeight);
            this.tpMaterialDetailA.Controls.Add(this.label6);
            this.tpMaterialDetailA.Controls.Add(this.label5);
            this.tpMaterialDetailA.Controls.Add(this.label4);
            this.tpMaterialDetailA.Controls.Add(this.label3);
            this.tpMaterialDetailA.Controls.Add(this.label2);
            this.tpMaterialDetailA.Controls.Add(this.cbQuantityUnitID);
            this.tpMaterialDetailA.Controls.Add(this.cbHeightUnitID);
            this.tpMaterialDetailA.Controls.Add(this.cbWidthUnitID);
            this.tpMaterialDetailA.Location = new System.Drawing.Point(4, 26);
            this.tpMaterialDetailA.Name = "tpMaterialDetailA";
            this.tpMaterialDetailA.Size = new System.Drawing.Size(230, 187);
            this.tpMaterialDetailA.Text = "詳細一";
            // 
            // tbPmcPosition
            // 
            this.tbPmcPosition.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbPmcPosition.Enabled = false;
            this.tbPmcPosition.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbPmcPosition.Location = new System.Drawing.Point(69, 54);
            this.tbPmcPosition.Name = "tbPmcPosition";
            this.tbPmcPosition.Size = new System.Drawing.Size(159, 23);
            this.tbPmcPosition.TabIndex = 182;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(0, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 20);
            this.label10.Text = "指示位置";
            // 
            // tbMaterialPosition
            // 
            this.tbMaterialPosition.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMaterialPosition.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMaterialPosition.Location = new System.Drawing.Point(69, 81);
            this.tbMaterialPosition.Name = "tbMaterialPosition";
            this.tbMaterialPosition.Size = new System.Drawing.Size(159, 23);
            this.tbMaterialPosition.TabIndex = 172;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(0, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 20);
            this.label9.Text = "實際位置";
            // 
            // tbWidth
            // 
            this.tbWidth.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbWidth.Enabled = false;
            this.tbWidth.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbWidth.Location = new System.Drawing.Point(38, 108);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(68, 23);
            this.tbWidth.TabIndex = 150;
            // 
            // tbMaterialID
            // 
            this.tbMaterialID.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMaterialID.Enabled = false;
            this.tbMaterialID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMaterialID.Location = new System.Drawing.Point(38, 0);
            this.tbMaterialID.Name = "tbMaterialID";
            this.tbMaterialID.Size = new System.Drawing.Size(190, 23);
            this.tbMaterialID.TabIndex = 154;
            // 
            // tbMaterialName
            // 
            this.tbMaterialName.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMaterialName.Enabled = false;
            this.tbMaterialName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMaterialName.Location = new System.Drawing.Point(38, 27);
            this.tbMaterialName.Name = "tbMaterialName";
            this.tbMaterialName.Size = new System.Drawing.Size(190, 23);
            this.tbMaterialName.TabIndex = 153;
            // 
            // tbQuantity
            // 
            this.tbQuantity.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbQuantity.Enabled = false;
            this.tbQuantity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbQuantity.Location = new System.Drawing.Point(38, 162);
            this.tbQuantity.Name = "tbQuantity";
            this.tbQuantity.Size = new System.Drawing.Size(68, 23);
            this.tbQuantity.TabIndex = 152;
            // 
            // tbHeight
            // 
            this.tbHeight.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbHeight.Enabled = false;
            this.tbHeight.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHeight.Location = new System.Drawing.Point(38, 135);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(68, 23);
            this.tbHeight.TabIndex = 151;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(0, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 20);
            this.label6.Text = "數量";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(0, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 20);
            this.label5.Text = "長度";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(0, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 20);
            this.label4.Text = "封度";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 20);
            this.label3.Text = "名稱";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 20);
            this.label2.Text = "物料";
            // 
            // cbQuantityUnitID
            // 
            this.cbQuantityUnitID.Enabled = false;
            this.cbQuantityUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbQuantityUnitID.Location = new System.Drawing.Point(106, 162);
            this.cbQuantityUnitID.Name = "cbQuantityUnitID";
            this.cbQuantityUnitID.Size = new System.Drawing.Size(70, 23);
            this.cbQuantityUnitID.TabIndex = 149;
            // 
            // cbHeightUnitID
            // 
            this.cbHeightUnitID.Enabled = false;
            this.cbHeightUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbHeightUnitID.Location = new System.Drawing.Point(106, 135);
            this.cbHeightUnitID.Name = "cbHeightUnitID";
            this.cbHeightUnitID.Size = new System.Drawing.Size(70, 23);
            this.cbHeightUnitID.TabIndex = 148;
            // 
            // cbWidthUnitID
            // 
            this.cbWidthUnitID.Enabled = false;
            this.cbWidthUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbWidthUnitID.Location = new System.Drawing.Point(106, 108);
            this.cbWidthUnitID.Name = "cbWidthUnitID";
            this.cbWidthUnitID.Size = new System.Drawing.Size(70, 23);
            this.cbWidthUnitID.TabIndex = 147;
            // 
            // tpMaterialDetailB
            // 
            this.tpMaterialDetailB.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tpMaterialDetailB.Controls.Add(this.tbPMCRemarks);
            this.tpMaterialDetailB.Controls.Add(this.label8);
            this.tpMaterialDetailB.Controls.Add(this.tbStockRemarks);
            this.tpMaterialDetailB.Controls.Add(this.label7);
            this.tpMaterialDetailB.Location = new System.Drawing.Point(4, 26);
            this.tpMaterialDetailB.Name = "tpMaterialDetailB";
            this.tpMaterialDetailB.Size = new System.Drawing.Size(230, 187);
            this.tpMaterialDetailB.Text = "詳細二";
            // 
            // tbPMCRemarks
            // 
            this.tbPMCRemarks.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbPMCRemarks.Enabled = false;
            this.tbPMCRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbPMCRemarks.Location = new System.Drawing.Point(75, 7);
            this.tbPMCRemarks.Name = "tbPMCRemarks";
            this.tbPMCRemarks.Size = new System.Drawing.Size(153, 23);
            this.tbPMCRemarks.TabIndex = 167;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(2, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 20);
            this.label8.Text = "PMC備注";
            // 
            // tbStockRemarks
            // 
            this.tbStockRemarks.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbStockRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbStockRemarks.Location = new System.Drawing.Point(75, 36);
            this.tbStockRemarks.Name = "tbStockRemarks";
            this.tbStockRemarks.Size = new System.Drawing.Size(153, 23);
            this.tbStockRemarks.TabIndex = 166;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(2, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 20);
            this.label7.Text = "發料備注";
            // 
            // FrmMaterialOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcMaterialOut);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.Name = "FrmMaterialOut";
            this.Text = "庫房發料";
            this.Closed += new System.EventHandler(this.FrmMaterialOut_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMaterialOut_Closing);
            this.Load += new System.EventHandler(this.FrmMaterialOut_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(FrmMaterialOut_OnThreadWebResult);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tcMaterialOut.ResumeLayout(false);
            this.tpMaterialList.ResumeLayout(false);
            this.tpMaterialDetailA.ResumeLayout(false);
            this.tpMaterialDetailB.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tcMaterialOut;
        private System.Windows.Forms.TabPage tpMaterialList;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.TabPage tpMaterialDetailA;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.TextBox tbMaterialID;
        private System.Windows.Forms.TextBox tbMaterialName;
        private System.Windows.Forms.TextBox tbQuantity;
        private System.Windows.Forms.TextBox tbHeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbQuantityUnitID;
        private System.Windows.Forms.ComboBox cbHeightUnitID;
        private System.Windows.Forms.ComboBox cbWidthUnitID;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.TextBox tbMaterialPosition;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tpMaterialDetailB;
        private System.Windows.Forms.TextBox tbPMCRemarks;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbStockRemarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbPmcPosition;
        private System.Windows.Forms.Label label10;

    }
}
