namespace RenriRo.MES.Handheld
{
    partial class FrmFQC
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFQC));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAppend = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbWorkOrder = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tcFQC = new System.Windows.Forms.TabControl();
            this.tpFQCA = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbMinuteEnd = new System.Windows.Forms.TextBox();
            this.tbHourEnd = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbDayEnd = new System.Windows.Forms.TextBox();
            this.tbMonthEnd = new System.Windows.Forms.TextBox();
            this.tbYearEnd = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tbMinuteStart = new System.Windows.Forms.TextBox();
            this.tbHourStart = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbDayStart = new System.Windows.Forms.TextBox();
            this.tbMonthStart = new System.Windows.Forms.TextBox();
            this.tbYearStart = new System.Windows.Forms.TextBox();
            this.tbFqcRemainderQty = new System.Windows.Forms.TextBox();
            this.cbFqcRemainderQtyUnitID = new System.Windows.Forms.ComboBox();
            this.tbFqcMultipleQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFqcMultipleQtyUnitID = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tpFQCB = new System.Windows.Forms.TabPage();
            this.cbIsOutStock = new System.Windows.Forms.CheckBox();
            this.tbOutQty = new System.Windows.Forms.TextBox();
            this.cbOutQtyUnitID = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbRemainderQty = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbRemainderQtyUnitID = new System.Windows.Forms.ComboBox();
            this.cbQualified = new System.Windows.Forms.CheckBox();
            this.tbBackMaterialPosition = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbRemarks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tpFQCList = new System.Windows.Forms.TabPage();
            this.dgData = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.cbUnqualified = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tcFQC.SuspendLayout();
            this.tpFQCA.SuspendLayout();
            this.tpFQCB.SuspendLayout();
            this.tpFQCList.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.btnAppend);
            this.panel2.Controls.Add(this.btnUpdate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 244);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 25);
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
            // btnAppend
            // 
            this.btnAppend.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnAppend.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnAppend.Location = new System.Drawing.Point(4, 3);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new System.Drawing.Size(60, 20);
            this.btnAppend.TabIndex = 162;
            this.btnAppend.Text = "增加";
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnUpdate.Location = new System.Drawing.Point(89, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(60, 20);
            this.btnUpdate.TabIndex = 171;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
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
            // tcFQC
            // 
            this.tcFQC.Controls.Add(this.tpFQCA);
            this.tcFQC.Controls.Add(this.tpFQCB);
            this.tcFQC.Controls.Add(this.tpFQCList);
            this.tcFQC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcFQC.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tcFQC.Location = new System.Drawing.Point(0, 27);
            this.tcFQC.Name = "tcFQC";
            this.tcFQC.SelectedIndex = 0;
            this.tcFQC.Size = new System.Drawing.Size(238, 217);
            this.tcFQC.TabIndex = 3;
            // 
            // tpFQCA
            // 
            this.tpFQCA.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tpFQCA.Controls.Add(this.label15);
            this.tpFQCA.Controls.Add(this.label16);
            this.tpFQCA.Controls.Add(this.tbMinuteEnd);
            this.tpFQCA.Controls.Add(this.tbHourEnd);
            this.tpFQCA.Controls.Add(this.label17);
            this.tpFQCA.Controls.Add(this.label18);
            this.tpFQCA.Controls.Add(this.label19);
            this.tpFQCA.Controls.Add(this.tbDayEnd);
            this.tpFQCA.Controls.Add(this.tbMonthEnd);
            this.tpFQCA.Controls.Add(this.tbYearEnd);
            this.tpFQCA.Controls.Add(this.label20);
            this.tpFQCA.Controls.Add(this.label21);
            this.tpFQCA.Controls.Add(this.tbMinuteStart);
            this.tpFQCA.Controls.Add(this.tbHourStart);
            this.tpFQCA.Controls.Add(this.label22);
            this.tpFQCA.Controls.Add(this.label23);
            this.tpFQCA.Controls.Add(this.label24);
            this.tpFQCA.Controls.Add(this.tbDayStart);
            this.tpFQCA.Controls.Add(this.tbMonthStart);
            this.tpFQCA.Controls.Add(this.tbYearStart);
            this.tpFQCA.Controls.Add(this.tbFqcRemainderQty);
            this.tpFQCA.Controls.Add(this.cbFqcRemainderQtyUnitID);
            this.tpFQCA.Controls.Add(this.tbFqcMultipleQty);
            this.tpFQCA.Controls.Add(this.label2);
            this.tpFQCA.Controls.Add(this.cbFqcMultipleQtyUnitID);
            this.tpFQCA.Controls.Add(this.label9);
            this.tpFQCA.Controls.Add(this.label8);
            this.tpFQCA.Controls.Add(this.label6);
            this.tpFQCA.Location = new System.Drawing.Point(4, 26);
            this.tpFQCA.Name = "tpFQCA";
            this.tpFQCA.Size = new System.Drawing.Size(230, 187);
            this.tpFQCA.Text = "詳細一";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(212, 91);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 20);
            this.label15.Text = "分";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(160, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 20);
            this.label16.Text = "時";
            // 
            // tbMinuteEnd
            // 
            this.tbMinuteEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMinuteEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMinuteEnd.Location = new System.Drawing.Point(182, 87);
            this.tbMinuteEnd.Name = "tbMinuteEnd";
            this.tbMinuteEnd.Size = new System.Drawing.Size(26, 23);
            this.tbMinuteEnd.TabIndex = 266;
            this.tbMinuteEnd.Text = "20";
            this.tbMinuteEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteEnd_KeyPress);
            // 
            // tbHourEnd
            // 
            this.tbHourEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbHourEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHourEnd.Location = new System.Drawing.Point(132, 87);
            this.tbHourEnd.Name = "tbHourEnd";
            this.tbHourEnd.Size = new System.Drawing.Size(26, 23);
            this.tbHourEnd.TabIndex = 265;
            this.tbHourEnd.Text = "01";
            this.tbHourEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourEnd_KeyPress);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(212, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 20);
            this.label17.Text = "日";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(160, 62);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(19, 20);
            this.label18.Text = "月";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(110, 62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 20);
            this.label19.Text = "年";
            // 
            // tbDayEnd
            // 
            this.tbDayEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbDayEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbDayEnd.Location = new System.Drawing.Point(182, 59);
            this.tbDayEnd.Name = "tbDayEnd";
            this.tbDayEnd.Size = new System.Drawing.Size(26, 23);
            this.tbDayEnd.TabIndex = 264;
            this.tbDayEnd.Text = "20";
            this.tbDayEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayEnd_KeyPress);
            // 
            // tbMonthEnd
            // 
            this.tbMonthEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMonthEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMonthEnd.Location = new System.Drawing.Point(132, 59);
            this.tbMonthEnd.Name = "tbMonthEnd";
            this.tbMonthEnd.Size = new System.Drawing.Size(26, 23);
            this.tbMonthEnd.TabIndex = 263;
            this.tbMonthEnd.Text = "01";
            this.tbMonthEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthEnd_KeyPress);
            // 
            // tbYearEnd
            // 
            this.tbYearEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbYearEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbYearEnd.Location = new System.Drawing.Point(70, 59);
            this.tbYearEnd.Name = "tbYearEnd";
            this.tbYearEnd.Size = new System.Drawing.Size(39, 23);
            this.tbYearEnd.TabIndex = 262;
            this.tbYearEnd.Text = "2018";
            this.tbYearEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearEnd_KeyPress);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(212, 35);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 20);
            this.label20.Text = "分";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label21.Location = new System.Drawing.Point(160, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 20);
            this.label21.Text = "時";
            // 
            // tbMinuteStart
            // 
            this.tbMinuteStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMinuteStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMinuteStart.Location = new System.Drawing.Point(182, 31);
            this.tbMinuteStart.Name = "tbMinuteStart";
            this.tbMinuteStart.Size = new System.Drawing.Size(26, 23);
            this.tbMinuteStart.TabIndex = 261;
            this.tbMinuteStart.Text = "20";
            this.tbMinuteStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteStart_KeyPress);
            // 
            // tbHourStart
            // 
            this.tbHourStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbHourStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbHourStart.Location = new System.Drawing.Point(132, 31);
            this.tbHourStart.Name = "tbHourStart";
            this.tbHourStart.Size = new System.Drawing.Size(26, 23);
            this.tbHourStart.TabIndex = 260;
            this.tbHourStart.Text = "01";
            this.tbHourStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourStart_KeyPress);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(212, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 20);
            this.label22.Text = "日";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label23.Location = new System.Drawing.Point(160, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 20);
            this.label23.Text = "月";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label24.Location = new System.Drawing.Point(110, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(19, 20);
            this.label24.Text = "年";
            // 
            // tbDayStart
            // 
            this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbDayStart.Location = new System.Drawing.Point(182, 3);
            this.tbDayStart.Name = "tbDayStart";
            this.tbDayStart.Size = new System.Drawing.Size(26, 23);
            this.tbDayStart.TabIndex = 259;
            this.tbDayStart.Text = "20";
            this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
            // 
            // tbMonthStart
            // 
            this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbMonthStart.Location = new System.Drawing.Point(132, 3);
            this.tbMonthStart.Name = "tbMonthStart";
            this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
            this.tbMonthStart.TabIndex = 258;
            this.tbMonthStart.Text = "01";
            this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
            // 
            // tbYearStart
            // 
            this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbYearStart.Location = new System.Drawing.Point(70, 3);
            this.tbYearStart.Name = "tbYearStart";
            this.tbYearStart.Size = new System.Drawing.Size(39, 23);
            this.tbYearStart.TabIndex = 257;
            this.tbYearStart.Text = "2018";
            this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
            // 
            // tbFqcRemainderQty
            // 
            this.tbFqcRemainderQty.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbFqcRemainderQty.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbFqcRemainderQty.Location = new System.Drawing.Point(70, 146);
            this.tbFqcRemainderQty.Name = "tbFqcRemainderQty";
            this.tbFqcRemainderQty.Size = new System.Drawing.Size(72, 23);
            this.tbFqcRemainderQty.TabIndex = 241;
            this.tbFqcRemainderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFqcRemainderQty_KeyPress);
            // 
            // cbFqcRemainderQtyUnitID
            // 
            this.cbFqcRemainderQtyUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbFqcRemainderQtyUnitID.Location = new System.Drawing.Point(142, 146);
            this.cbFqcRemainderQtyUnitID.Name = "cbFqcRemainderQtyUnitID";
            this.cbFqcRemainderQtyUnitID.Size = new System.Drawing.Size(71, 23);
            this.cbFqcRemainderQtyUnitID.TabIndex = 240;
            // 
            // tbFqcMultipleQty
            // 
            this.tbFqcMultipleQty.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbFqcMultipleQty.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbFqcMultipleQty.Location = new System.Drawing.Point(70, 117);
            this.tbFqcMultipleQty.Name = "tbFqcMultipleQty";
            this.tbFqcMultipleQty.Size = new System.Drawing.Size(72, 23);
            this.tbFqcMultipleQty.TabIndex = 237;
            this.tbFqcMultipleQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFqcMultipleQty_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.Text = "整數數量";
            // 
            // cbFqcMultipleQtyUnitID
            // 
            this.cbFqcMultipleQtyUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbFqcMultipleQtyUnitID.Location = new System.Drawing.Point(142, 117);
            this.cbFqcMultipleQtyUnitID.Name = "cbFqcMultipleQtyUnitID";
            this.cbFqcMultipleQtyUnitID.Size = new System.Drawing.Size(71, 23);
            this.cbFqcMultipleQtyUnitID.TabIndex = 236;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(0, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 20);
            this.label9.Text = "結束時間";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(0, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 20);
            this.label8.Text = "開始時間";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(0, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 20);
            this.label6.Text = "卷數數量";
            // 
            // tpFQCB
            // 
            this.tpFQCB.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tpFQCB.Controls.Add(this.cbUnqualified);
            this.tpFQCB.Controls.Add(this.cbIsOutStock);
            this.tpFQCB.Controls.Add(this.tbOutQty);
            this.tpFQCB.Controls.Add(this.cbOutQtyUnitID);
            this.tpFQCB.Controls.Add(this.label14);
            this.tpFQCB.Controls.Add(this.tbRemainderQty);
            this.tpFQCB.Controls.Add(this.label12);
            this.tpFQCB.Controls.Add(this.cbRemainderQtyUnitID);
            this.tpFQCB.Controls.Add(this.cbQualified);
            this.tpFQCB.Controls.Add(this.tbBackMaterialPosition);
            this.tpFQCB.Controls.Add(this.label13);
            this.tpFQCB.Controls.Add(this.tbRemarks);
            this.tpFQCB.Controls.Add(this.label7);
            this.tpFQCB.Location = new System.Drawing.Point(4, 26);
            this.tpFQCB.Name = "tpFQCB";
            this.tpFQCB.Size = new System.Drawing.Size(230, 187);
            this.tpFQCB.Text = "詳細二";
            // 
            // cbIsOutStock
            // 
            this.cbIsOutStock.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbIsOutStock.Location = new System.Drawing.Point(3, 6);
            this.cbIsOutStock.Name = "cbIsOutStock";
            this.cbIsOutStock.Size = new System.Drawing.Size(148, 20);
            this.cbIsOutStock.TabIndex = 272;
            this.cbIsOutStock.Text = "今次有否出存貨";
            this.cbIsOutStock.CheckStateChanged += new System.EventHandler(this.cbIsOutStock_CheckStateChanged);
            // 
            // tbOutQty
            // 
            this.tbOutQty.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbOutQty.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbOutQty.Location = new System.Drawing.Point(66, 35);
            this.tbOutQty.Name = "tbOutQty";
            this.tbOutQty.Size = new System.Drawing.Size(72, 23);
            this.tbOutQty.TabIndex = 271;
            // 
            // cbOutQtyUnitID
            // 
            this.cbOutQtyUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbOutQtyUnitID.Location = new System.Drawing.Point(138, 35);
            this.cbOutQtyUnitID.Name = "cbOutQtyUnitID";
            this.cbOutQtyUnitID.Size = new System.Drawing.Size(71, 23);
            this.cbOutQtyUnitID.TabIndex = 270;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(-2, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 20);
            this.label14.Text = "存貨數量";
            // 
            // tbRemainderQty
            // 
            this.tbRemainderQty.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbRemainderQty.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbRemainderQty.Location = new System.Drawing.Point(66, 68);
            this.tbRemainderQty.Name = "tbRemainderQty";
            this.tbRemainderQty.Size = new System.Drawing.Size(72, 23);
            this.tbRemainderQty.TabIndex = 265;
            this.tbRemainderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRemainderQty_KeyPress);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(-2, 71);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.Text = "余數數量";
            // 
            // cbRemainderQtyUnitID
            // 
            this.cbRemainderQtyUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbRemainderQtyUnitID.Location = new System.Drawing.Point(138, 68);
            this.cbRemainderQtyUnitID.Name = "cbRemainderQtyUnitID";
            this.cbRemainderQtyUnitID.Size = new System.Drawing.Size(71, 23);
            this.cbRemainderQtyUnitID.TabIndex = 264;
            // 
            // cbQualified
            // 
            this.cbQualified.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbQualified.Location = new System.Drawing.Point(135, 164);
            this.cbQualified.Name = "cbQualified";
            this.cbQualified.Size = new System.Drawing.Size(77, 20);
            this.cbQualified.TabIndex = 255;
            this.cbQualified.Text = "合格";
            // 
            // tbBackMaterialPosition
            // 
            this.tbBackMaterialPosition.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbBackMaterialPosition.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbBackMaterialPosition.Location = new System.Drawing.Point(66, 101);
            this.tbBackMaterialPosition.Name = "tbBackMaterialPosition";
            this.tbBackMaterialPosition.Size = new System.Drawing.Size(162, 23);
            this.tbBackMaterialPosition.TabIndex = 250;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(-2, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 20);
            this.label13.Text = "回料位置";
            // 
            // tbRemarks
            // 
            this.tbRemarks.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.tbRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.tbRemarks.Location = new System.Drawing.Point(38, 134);
            this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.Size = new System.Drawing.Size(189, 23);
            this.tbRemarks.TabIndex = 157;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(-2, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 20);
            this.label7.Text = "備注";
            // 
            // tpFQCList
            // 
            this.tpFQCList.Controls.Add(this.dgData);
            this.tpFQCList.Controls.Add(this.panel3);
            this.tpFQCList.Location = new System.Drawing.Point(4, 26);
            this.tpFQCList.Name = "tpFQCList";
            this.tpFQCList.Size = new System.Drawing.Size(230, 187);
            this.tpFQCList.Text = "列表";
            // 
            // dgData
            // 
            this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.dgData.Location = new System.Drawing.Point(0, 25);
            this.dgData.Name = "dgData";
            this.dgData.Size = new System.Drawing.Size(230, 162);
            this.dgData.TabIndex = 7;
            this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
            this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
            this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.panel3.Controls.Add(this.btnDelete);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(230, 25);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.btnDelete.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.btnDelete.Location = new System.Drawing.Point(168, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 20);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "刪除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-2, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 20);
            this.label3.Text = "散數";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBox2.Location = new System.Drawing.Point(155, 59);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(40, 23);
            this.textBox2.TabIndex = 237;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(124, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 20);
            this.label4.Text = "整數";
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(196, 59);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(54, 23);
            this.comboBox2.TabIndex = 236;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBox3.Location = new System.Drawing.Point(63, 4);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(186, 23);
            this.textBox3.TabIndex = 230;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBox4.Location = new System.Drawing.Point(63, 30);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(186, 23);
            this.textBox4.TabIndex = 229;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(-2, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.Text = "結束時間";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(-2, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.Text = "開始時間";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.button1.Location = new System.Drawing.Point(177, 153);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 20);
            this.button1.TabIndex = 171;
            this.button1.Text = "修改";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.button2.Location = new System.Drawing.Point(178, 127);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 20);
            this.button2.TabIndex = 162;
            this.button2.Text = "增加";
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBox5.Location = new System.Drawing.Point(40, 127);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(132, 23);
            this.textBox5.TabIndex = 155;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(2, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 20);
            this.label11.Text = "備注";
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.textBox6.Location = new System.Drawing.Point(27, 59);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(40, 23);
            this.textBox6.TabIndex = 152;
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(69, 59);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(54, 23);
            this.comboBox3.TabIndex = 149;
            // 
            // cbUnqualified
            // 
            this.cbUnqualified.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
            this.cbUnqualified.Location = new System.Drawing.Point(13, 164);
            this.cbUnqualified.Name = "cbUnqualified";
            this.cbUnqualified.Size = new System.Drawing.Size(80, 20);
            this.cbUnqualified.TabIndex = 277;
            this.cbUnqualified.Text = "不合格";
            // 
            // FrmFQC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.Controls.Add(this.tcFQC);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFQC";
            this.Text = "成品檢驗";
            this.Closed += new System.EventHandler(this.FrmFQC_Closed);
            this.Load += new System.EventHandler(this.FrmFQC_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmFQC_OnThreadWebResult);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmFQC_Closing);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tcFQC.ResumeLayout(false);
            this.tpFQCA.ResumeLayout(false);
            this.tpFQCB.ResumeLayout(false);
            this.tpFQCList.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabControl tcFQC;
        private System.Windows.Forms.TabPage tpFQCList;
        private System.Windows.Forms.TabPage tpFQCA;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbWorkOrder;
        private System.Windows.Forms.Button btnAppend;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGrid dgData;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbFqcMultipleQty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFqcMultipleQtyUnitID;
        private System.Windows.Forms.TextBox tbFqcRemainderQty;
        private System.Windows.Forms.ComboBox cbFqcRemainderQtyUnitID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.TabPage tpFQCB;
        private System.Windows.Forms.CheckBox cbQualified;
        private System.Windows.Forms.TextBox tbBackMaterialPosition;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbRemarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbRemainderQty;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbRemainderQtyUnitID;
        private System.Windows.Forms.CheckBox cbIsOutStock;
        private System.Windows.Forms.TextBox tbOutQty;
        private System.Windows.Forms.ComboBox cbOutQtyUnitID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbMinuteEnd;
        private System.Windows.Forms.TextBox tbHourEnd;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbDayEnd;
        private System.Windows.Forms.TextBox tbMonthEnd;
        private System.Windows.Forms.TextBox tbYearEnd;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbMinuteStart;
        private System.Windows.Forms.TextBox tbHourStart;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbDayStart;
        private System.Windows.Forms.TextBox tbMonthStart;
        private System.Windows.Forms.TextBox tbYearStart;
        private System.Windows.Forms.CheckBox cbUnqualified;
    }
}
