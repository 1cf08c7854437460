/*
 * Records production steps for one work order on a handheld. The operator loads a work order,
 * appends a setup/start record for a process serial, and later completes that record with counts,
 * an end time and a finished flag. Every server call goes out through CmdSet tagged with this
 * form's Handle and comes back later in FrmProduction_OnThreadWebResult, which dispatches on the
 * main and sub operation codes. Loading a work order fills the grid, the per-serial process
 * summary and the mould cavity counts, and each save reply reloads the same work order. A grid
 * double-click sets m_bFinishMode and m_sProductionID; the mode decides what ValidUserEnter checks
 * and which save flag btnUpdate_Click sends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.CE_Common;
using RenriRo.MES.Handheld.Logic;
using static RenriRo.MES.Handheld.Logic.Manager;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
	public class FrmProduction : FrmBase
	{
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TabControl tcProductionList;
		private System.Windows.Forms.TabPage tpProductionList;
		private System.Windows.Forms.TabPage tpProductionA;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbWorkOrder;
		private System.Windows.Forms.Button btnAppend;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.DataGrid dgData;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.CheckBox cbCutted;
		private System.Windows.Forms.Label lblProcess;
		private System.Windows.Forms.Label lblMachines;
		private System.Windows.Forms.TabPage tpProductionC;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbCountQuantity;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbCountQuantityUnitID;
		private System.Windows.Forms.TextBox tbProductionRemarks;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox cbFinished;
		private System.Windows.Forms.CheckBox cbUnfinished;
		private System.Windows.Forms.NumericUpDown nudSerial;
		private System.Windows.Forms.TabPage tpProductionB;
		private System.Windows.Forms.TextBox tbPmcRemarks;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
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
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox tbMinuteSetup;
		private System.Windows.Forms.TextBox tbHourSetup;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox tbDaySetup;
		private System.Windows.Forms.TextBox tbMonthSetup;
		private System.Windows.Forms.TextBox tbYearSetup;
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
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbCountType;
		private System.Windows.Forms.ComboBox cbProductQuantityUnitID;
		private System.Windows.Forms.TextBox tbProductQuantity;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblMouldCavity;
		/// <summary>
		/// 必需的設計器變量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Key of the record picked by double-click, taken from its 序號 column. Empty means nothing
		/// is selected, which makes btnUpdate_Click refuse to run. It is cleared after each update
		/// is sent and by ClearControl.
		/// </summary>
		string m_sProductionID = "";
		/// <summary>
		/// Work order number and ID come from the server's production reply, not from the typed
		/// text. An ID of 0 makes btnAppend_Click refuse to add a record.
		/// </summary>
		string m_sWorkOrderNo = "";
		int m_nWorkOrderID = 0;
		/// <summary>
		/// Production list for the loaded work order, bound to dgData. It stays null until the
		/// first production reply arrives.
		/// </summary>
		DataTable m_dtProduction = null;

		/// <summary>
		/// Holds one row per process serial found for the work order, keyed by the text 工序N. Each
		/// row carries space-joined process and machine names, which ShowWorkOrderSerialProcess
		/// shows in the labels.
		/// </summary>
		DataTable m_dtWorkOrderProcess = new DataTable("WorkOrderProcess");

		/// <summary>
		/// False means setup/start entry, sent as flag 1 (append) or flag 2 (update). True means
		/// completion entry, sent as flag 4. dgData_DoubleClick sets it, and btnAppend_Click forces
		/// it back to false.
		/// </summary>
		bool m_bFinishMode = false;
		/// <summary>
		/// Cavity counts from the work order reply, multiplied with the count quantity in
		/// CountMachineAct. They stay 0 when the reply gives none.
		/// </summary>
		int m_nMouldCavityA = 0;
		int m_nMouldCavityB = 0;

		public FrmProduction()
		{
			//
			// Windows 窗體設計器支援所必需的
			//
			InitializeComponent();

			// Adding needs a loaded work order, so the button stays off until the production reply
			// enables it.
			btnAppend.Enabled = false;

			// Runs before any reply arrives, so m_dtProduction is still null here; ClearControl
			// checks for that.
			ClearControl();

			// Columns of the process summary table. The unique serial column means a second row
			// for the same serial would be rejected.
			DataColumn tmpCol = new DataColumn();
			tmpCol.DataType = System.Type.GetType("System.String");
			tmpCol.ColumnName = "工序序號";
			tmpCol.AutoIncrement = false; 
			tmpCol.ReadOnly = true;
			tmpCol.Unique = true;
			tmpCol.AllowDBNull = false; 
			m_dtWorkOrderProcess.Columns.Add(tmpCol);

			tmpCol = new DataColumn();
			tmpCol.DataType = System.Type.GetType("System.String");
			tmpCol.ColumnName = "生產工藝";
			tmpCol.AutoIncrement = false; 
			tmpCol.ReadOnly = true; 
			tmpCol.AllowDBNull = true; 
			m_dtWorkOrderProcess.Columns.Add(tmpCol); 
	
			tmpCol = new DataColumn();
			tmpCol.DataType = System.Type.GetType("System.String");
			tmpCol.ColumnName = "生產機臺";
			tmpCol.AutoIncrement = false; 
			tmpCol.ReadOnly = true; 
			tmpCol.AllowDBNull = true; 
			m_dtWorkOrderProcess.Columns.Add(tmpCol); 
		}

		private void FrmProduction_Load(object sender, System.EventArgs e)
		{
			// Both requests are asynchronous. Their data arrives in
			// FrmProduction_OnThreadWebResult in whatever order the replies come, so nothing here
			// waits on them.
			CmdSet.Web_PdaGetProductionWorkOrder(Handle);

			CmdSet.Web_GetData(Handle, 
				emMainOperationFunction.UnitsManager, 
				emCompressType.None,
				"");
		}

		/// <summary>
		/// 清理所有正在使用的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are released only on an explicit dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗體設計器生成的代碼

		/// <summary>
		/// 設計器支援所必需的方法 - 不要使用代碼編輯器修改
		/// 此方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProduction));
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAppend = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbWorkOrder = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tcProductionList = new System.Windows.Forms.TabControl();
			this.tpProductionA = new System.Windows.Forms.TabPage();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.tbMinuteSetup = new System.Windows.Forms.TextBox();
			this.tbHourSetup = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.tbDaySetup = new System.Windows.Forms.TextBox();
			this.tbMonthSetup = new System.Windows.Forms.TextBox();
			this.tbYearSetup = new System.Windows.Forms.TextBox();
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
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.nudSerial = new System.Windows.Forms.NumericUpDown();
			this.lblProcess = new System.Windows.Forms.Label();
			this.lblMachines = new System.Windows.Forms.Label();
			this.cbCutted = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tpProductionB = new System.Windows.Forms.TabPage();
			this.lblMouldCavity = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.tbPmcRemarks = new System.Windows.Forms.TextBox();
			this.tpProductionC = new System.Windows.Forms.TabPage();
			this.cbProductQuantityUnitID = new System.Windows.Forms.ComboBox();
			this.tbProductQuantity = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbCountType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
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
			this.cbUnfinished = new System.Windows.Forms.CheckBox();
			this.cbFinished = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbProductionRemarks = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbCountQuantity = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbCountQuantityUnitID = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tpProductionList = new System.Windows.Forms.TabPage();
			this.dgData = new System.Windows.Forms.DataGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tcProductionList.SuspendLayout();
			this.tpProductionA.SuspendLayout();
			this.tpProductionB.SuspendLayout();
			this.tpProductionC.SuspendLayout();
			this.tpProductionList.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.panel2.Controls.Add(this.btnUpdate);
			this.panel2.Controls.Add(this.btnExit);
			this.panel2.Controls.Add(this.btnAppend);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 244);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(238, 25);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnUpdate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnUpdate.Location = new System.Drawing.Point(89, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(60, 20);
			this.btnUpdate.TabIndex = 171;
			this.btnUpdate.Text = "完成";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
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
			this.btnAppend.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnAppend.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnAppend.Location = new System.Drawing.Point(4, 3);
			this.btnAppend.Name = "btnAppend";
			this.btnAppend.Size = new System.Drawing.Size(60, 20);
			this.btnAppend.TabIndex = 162;
			this.btnAppend.Text = "增加";
			this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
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
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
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
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnSearch.Location = new System.Drawing.Point(209, 1);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(25, 23);
			this.btnSearch.TabIndex = 10;
			this.btnSearch.Text = "...";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tcProductionList
			// 
			this.tcProductionList.Controls.Add(this.tpProductionA);
			this.tcProductionList.Controls.Add(this.tpProductionB);
			this.tcProductionList.Controls.Add(this.tpProductionC);
			this.tcProductionList.Controls.Add(this.tpProductionList);
			this.tcProductionList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcProductionList.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tcProductionList.Location = new System.Drawing.Point(0, 27);
			this.tcProductionList.Name = "tcProductionList";
			this.tcProductionList.SelectedIndex = 0;
			this.tcProductionList.Size = new System.Drawing.Size(238, 217);
			this.tcProductionList.TabIndex = 3;
			// 
			// tpProductionA
			// 
			this.tpProductionA.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpProductionA.Controls.Add(this.label25);
			this.tpProductionA.Controls.Add(this.label26);
			this.tpProductionA.Controls.Add(this.tbMinuteSetup);
			this.tpProductionA.Controls.Add(this.tbHourSetup);
			this.tpProductionA.Controls.Add(this.label27);
			this.tpProductionA.Controls.Add(this.label28);
			this.tpProductionA.Controls.Add(this.label29);
			this.tpProductionA.Controls.Add(this.tbDaySetup);
			this.tpProductionA.Controls.Add(this.tbMonthSetup);
			this.tpProductionA.Controls.Add(this.tbYearSetup);
			this.tpProductionA.Controls.Add(this.label20);
			this.tpProductionA.Controls.Add(this.label21);
			this.tpProductionA.Controls.Add(this.tbMinuteStart);
			this.tpProductionA.Controls.Add(this.tbHourStart);
			this.tpProductionA.Controls.Add(this.label22);
			this.tpProductionA.Controls.Add(this.label23);
			this.tpProductionA.Controls.Add(this.label24);
			this.tpProductionA.Controls.Add(this.tbDayStart);
			this.tpProductionA.Controls.Add(this.tbMonthStart);
			this.tpProductionA.Controls.Add(this.tbYearStart);
			this.tpProductionA.Controls.Add(this.label4);
			this.tpProductionA.Controls.Add(this.label3);
			this.tpProductionA.Controls.Add(this.nudSerial);
			this.tpProductionA.Controls.Add(this.lblProcess);
			this.tpProductionA.Controls.Add(this.lblMachines);
			this.tpProductionA.Controls.Add(this.cbCutted);
			this.tpProductionA.Controls.Add(this.label2);
			this.tpProductionA.Location = new System.Drawing.Point(4, 26);
			this.tpProductionA.Name = "tpProductionA";
			this.tpProductionA.Size = new System.Drawing.Size(230, 187);
			this.tpProductionA.Text = "生產";
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label25.Location = new System.Drawing.Point(212, 110);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(19, 20);
			this.label25.Text = "分";
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label26.Location = new System.Drawing.Point(160, 110);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(19, 20);
			this.label26.Text = "時";
			// 
			// tbMinuteSetup
			// 
			this.tbMinuteSetup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMinuteSetup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteSetup.Location = new System.Drawing.Point(182, 106);
			this.tbMinuteSetup.Name = "tbMinuteSetup";
			this.tbMinuteSetup.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteSetup.TabIndex = 239;
			this.tbMinuteSetup.Text = "20";
			this.tbMinuteSetup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteSetup_KeyPress);
			// 
			// tbHourSetup
			// 
			this.tbHourSetup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbHourSetup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourSetup.Location = new System.Drawing.Point(132, 106);
			this.tbHourSetup.Name = "tbHourSetup";
			this.tbHourSetup.Size = new System.Drawing.Size(26, 23);
			this.tbHourSetup.TabIndex = 238;
			this.tbHourSetup.Text = "01";
			this.tbHourSetup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourSetup_KeyPress);
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label27.Location = new System.Drawing.Point(212, 82);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(19, 20);
			this.label27.Text = "日";
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label28.Location = new System.Drawing.Point(160, 82);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(19, 20);
			this.label28.Text = "月";
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label29.Location = new System.Drawing.Point(110, 82);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(19, 20);
			this.label29.Text = "年";
			// 
			// tbDaySetup
			// 
			this.tbDaySetup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbDaySetup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDaySetup.Location = new System.Drawing.Point(182, 79);
			this.tbDaySetup.Name = "tbDaySetup";
			this.tbDaySetup.Size = new System.Drawing.Size(26, 23);
			this.tbDaySetup.TabIndex = 237;
			this.tbDaySetup.Text = "20";
			this.tbDaySetup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDaySetup_KeyPress);
			// 
			// tbMonthSetup
			// 
			this.tbMonthSetup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMonthSetup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthSetup.Location = new System.Drawing.Point(132, 79);
			this.tbMonthSetup.Name = "tbMonthSetup";
			this.tbMonthSetup.Size = new System.Drawing.Size(26, 23);
			this.tbMonthSetup.TabIndex = 236;
			this.tbMonthSetup.Text = "01";
			this.tbMonthSetup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthSetup_KeyPress);
			// 
			// tbYearSetup
			// 
			this.tbYearSetup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbYearSetup.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearSetup.Location = new System.Drawing.Point(70, 79);
			this.tbYearSetup.Name = "tbYearSetup";
			this.tbYearSetup.Size = new System.Drawing.Size(39, 23);
			this.tbYearSetup.TabIndex = 235;
			this.tbYearSetup.Text = "2018";
			this.tbYearSetup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearSetup_KeyPress);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label20.Location = new System.Drawing.Point(212, 165);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(19, 20);
			this.label20.Text = "分";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label21.Location = new System.Drawing.Point(160, 165);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(19, 20);
			this.label21.Text = "時";
			// 
			// tbMinuteStart
			// 
			this.tbMinuteStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMinuteStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteStart.Location = new System.Drawing.Point(182, 161);
			this.tbMinuteStart.Name = "tbMinuteStart";
			this.tbMinuteStart.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteStart.TabIndex = 224;
			this.tbMinuteStart.Text = "20";
			this.tbMinuteStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteStart_KeyPress);
			// 
			// tbHourStart
			// 
			this.tbHourStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbHourStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourStart.Location = new System.Drawing.Point(132, 161);
			this.tbHourStart.Name = "tbHourStart";
			this.tbHourStart.Size = new System.Drawing.Size(26, 23);
			this.tbHourStart.TabIndex = 223;
			this.tbHourStart.Text = "01";
			this.tbHourStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourStart_KeyPress);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label22.Location = new System.Drawing.Point(212, 138);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(19, 20);
			this.label22.Text = "日";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label23.Location = new System.Drawing.Point(160, 138);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(19, 20);
			this.label23.Text = "月";
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label24.Location = new System.Drawing.Point(110, 138);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(19, 20);
			this.label24.Text = "年";
			// 
			// tbDayStart
			// 
			this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayStart.Location = new System.Drawing.Point(182, 135);
			this.tbDayStart.Name = "tbDayStart";
			this.tbDayStart.Size = new System.Drawing.Size(26, 23);
			this.tbDayStart.TabIndex = 222;
			this.tbDayStart.Text = "20";
			this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
			// 
			// tbMonthStart
			// 
			this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthStart.Location = new System.Drawing.Point(132, 135);
			this.tbMonthStart.Name = "tbMonthStart";
			this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
			this.tbMonthStart.TabIndex = 221;
			this.tbMonthStart.Text = "01";
			this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
			// 
			// tbYearStart
			// 
			this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearStart.Location = new System.Drawing.Point(70, 135);
			this.tbYearStart.Name = "tbYearStart";
			this.tbYearStart.Size = new System.Drawing.Size(39, 23);
			this.tbYearStart.TabIndex = 220;
			this.tbYearStart.Text = "2018";
			this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(2, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 20);
			this.label4.Text = "啟動時間";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(2, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 20);
			this.label3.Text = "設定時間";
			// 
			// nudSerial
			// 
			this.nudSerial.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.nudSerial.Location = new System.Drawing.Point(42, 3);
			this.nudSerial.Minimum = new decimal(new int[] {
															 1,
															 0,
															 0,
															 0});
			this.nudSerial.Name = "nudSerial";
			this.nudSerial.Size = new System.Drawing.Size(75, 24);
			this.nudSerial.TabIndex = 205;
			this.nudSerial.Value = new decimal(new int[] {
															 1,
															 0,
															 0,
															 0});
			this.nudSerial.ValueChanged += new System.EventHandler(this.nudSerial_ValueChanged);
			// 
			// lblProcess
			// 
			this.lblProcess.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblProcess.Location = new System.Drawing.Point(2, 57);
			this.lblProcess.Name = "lblProcess";
			this.lblProcess.Size = new System.Drawing.Size(225, 20);
			this.lblProcess.Text = "生產工藝";
			// 
			// lblMachines
			// 
			this.lblMachines.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblMachines.Location = new System.Drawing.Point(2, 33);
			this.lblMachines.Name = "lblMachines";
			this.lblMachines.Size = new System.Drawing.Size(225, 20);
			this.lblMachines.Text = "生產機臺";
			// 
			// cbCutted
			// 
			this.cbCutted.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbCutted.Location = new System.Drawing.Point(130, 6);
			this.cbCutted.Name = "cbCutted";
			this.cbCutted.Size = new System.Drawing.Size(95, 20);
			this.cbCutted.TabIndex = 171;
			this.cbCutted.Text = "隨機分條";
			this.cbCutted.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCutted_KeyPress);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(2, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 20);
			this.label2.Text = "工序";
			// 
			// tpProductionB
			// 
			this.tpProductionB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpProductionB.Controls.Add(this.lblMouldCavity);
			this.tpProductionB.Controls.Add(this.label14);
			this.tpProductionB.Controls.Add(this.tbPmcRemarks);
			this.tpProductionB.Location = new System.Drawing.Point(4, 26);
			this.tpProductionB.Name = "tpProductionB";
			this.tpProductionB.Size = new System.Drawing.Size(230, 187);
			this.tpProductionB.Text = "生產二";
			// 
			// lblMouldCavity
			// 
			this.lblMouldCavity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblMouldCavity.Location = new System.Drawing.Point(3, 6);
			this.lblMouldCavity.Name = "lblMouldCavity";
			this.lblMouldCavity.Size = new System.Drawing.Size(225, 20);
			this.lblMouldCavity.Text = "刀模模腔";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.label14.Location = new System.Drawing.Point(3, 30);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(114, 18);
			this.label14.Text = "PMC Remarks";
			// 
			// tbPmcRemarks
			// 
			this.tbPmcRemarks.AcceptsReturn = true;
			this.tbPmcRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbPmcRemarks.Location = new System.Drawing.Point(0, 51);
			this.tbPmcRemarks.Multiline = true;
			this.tbPmcRemarks.Name = "tbPmcRemarks";
			this.tbPmcRemarks.ReadOnly = true;
			this.tbPmcRemarks.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbPmcRemarks.Size = new System.Drawing.Size(230, 134);
			this.tbPmcRemarks.TabIndex = 194;
			// 
			// tpProductionC
			// 
			this.tpProductionC.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpProductionC.Controls.Add(this.cbProductQuantityUnitID);
			this.tpProductionC.Controls.Add(this.tbProductQuantity);
			this.tpProductionC.Controls.Add(this.label6);
			this.tpProductionC.Controls.Add(this.cbCountType);
			this.tpProductionC.Controls.Add(this.label5);
			this.tpProductionC.Controls.Add(this.label15);
			this.tpProductionC.Controls.Add(this.label16);
			this.tpProductionC.Controls.Add(this.tbMinuteEnd);
			this.tpProductionC.Controls.Add(this.tbHourEnd);
			this.tpProductionC.Controls.Add(this.label17);
			this.tpProductionC.Controls.Add(this.label18);
			this.tpProductionC.Controls.Add(this.label19);
			this.tpProductionC.Controls.Add(this.tbDayEnd);
			this.tpProductionC.Controls.Add(this.tbMonthEnd);
			this.tpProductionC.Controls.Add(this.tbYearEnd);
			this.tpProductionC.Controls.Add(this.cbUnfinished);
			this.tpProductionC.Controls.Add(this.cbFinished);
			this.tpProductionC.Controls.Add(this.label12);
			this.tpProductionC.Controls.Add(this.tbProductionRemarks);
			this.tpProductionC.Controls.Add(this.label7);
			this.tpProductionC.Controls.Add(this.tbCountQuantity);
			this.tpProductionC.Controls.Add(this.label9);
			this.tpProductionC.Controls.Add(this.cbCountQuantityUnitID);
			this.tpProductionC.Controls.Add(this.label8);
			this.tpProductionC.Location = new System.Drawing.Point(4, 26);
			this.tpProductionC.Name = "tpProductionC";
			this.tpProductionC.Size = new System.Drawing.Size(230, 187);
			this.tpProductionC.Text = "完成";
			// 
			// cbProductQuantityUnitID
			// 
			this.cbProductQuantityUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbProductQuantityUnitID.Location = new System.Drawing.Point(173, 57);
			this.cbProductQuantityUnitID.Name = "cbProductQuantityUnitID";
			this.cbProductQuantityUnitID.Size = new System.Drawing.Size(54, 23);
			this.cbProductQuantityUnitID.TabIndex = 244;
			this.cbProductQuantityUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductQuantityUnitID_KeyPress);
			// 
			// tbProductQuantity
			// 
			this.tbProductQuantity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbProductQuantity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbProductQuantity.Location = new System.Drawing.Point(66, 57);
			this.tbProductQuantity.Name = "tbProductQuantity";
			this.tbProductQuantity.Size = new System.Drawing.Size(107, 23);
			this.tbProductQuantity.TabIndex = 242;
			this.tbProductQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductQuantity_KeyPress);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-2, 61);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 20);
			this.label6.Text = "產品數量";
			// 
			// cbCountType
			// 
			this.cbCountType.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbCountType.Items.Add("Kpcs");
			this.cbCountType.Items.Add("Meter");
			this.cbCountType.Items.Add("Roll");
			this.cbCountType.Items.Add("車頭");
			this.cbCountType.Location = new System.Drawing.Point(66, 3);
			this.cbCountType.Name = "cbCountType";
			this.cbCountType.Size = new System.Drawing.Size(162, 23);
			this.cbCountType.TabIndex = 240;
			this.cbCountType.SelectedIndexChanged += new System.EventHandler(this.cbCountType_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-2, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 20);
			this.label5.Text = "計數類型";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label15.Location = new System.Drawing.Point(208, 116);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(19, 20);
			this.label15.Text = "分";
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label16.Location = new System.Drawing.Point(156, 116);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(19, 20);
			this.label16.Text = "時";
			// 
			// tbMinuteEnd
			// 
			this.tbMinuteEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMinuteEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteEnd.Location = new System.Drawing.Point(178, 112);
			this.tbMinuteEnd.Name = "tbMinuteEnd";
			this.tbMinuteEnd.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteEnd.TabIndex = 228;
			this.tbMinuteEnd.Text = "20";
			this.tbMinuteEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteEnd_KeyPress);
			// 
			// tbHourEnd
			// 
			this.tbHourEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbHourEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourEnd.Location = new System.Drawing.Point(128, 112);
			this.tbHourEnd.Name = "tbHourEnd";
			this.tbHourEnd.Size = new System.Drawing.Size(26, 23);
			this.tbHourEnd.TabIndex = 227;
			this.tbHourEnd.Text = "01";
			this.tbHourEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourEnd_KeyPress);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label17.Location = new System.Drawing.Point(208, 87);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(19, 20);
			this.label17.Text = "日";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label18.Location = new System.Drawing.Point(156, 87);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(19, 20);
			this.label18.Text = "月";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label19.Location = new System.Drawing.Point(106, 87);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(19, 20);
			this.label19.Text = "年";
			// 
			// tbDayEnd
			// 
			this.tbDayEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbDayEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayEnd.Location = new System.Drawing.Point(178, 84);
			this.tbDayEnd.Name = "tbDayEnd";
			this.tbDayEnd.Size = new System.Drawing.Size(26, 23);
			this.tbDayEnd.TabIndex = 226;
			this.tbDayEnd.Text = "20";
			this.tbDayEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayEnd_KeyPress);
			// 
			// tbMonthEnd
			// 
			this.tbMonthEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMonthEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthEnd.Location = new System.Drawing.Point(128, 84);
			this.tbMonthEnd.Name = "tbMonthEnd";
			this.tbMonthEnd.Size = new System.Drawing.Size(26, 23);
			this.tbMonthEnd.TabIndex = 225;
			this.tbMonthEnd.Text = "01";
			this.tbMonthEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthEnd_KeyPress);
			// 
			// tbYearEnd
			// 
			this.tbYearEnd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbYearEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearEnd.Location = new System.Drawing.Point(66, 84);
			this.tbYearEnd.Name = "tbYearEnd";
			this.tbYearEnd.Size = new System.Drawing.Size(39, 23);
			this.tbYearEnd.TabIndex = 224;
			this.tbYearEnd.Text = "2018";
			this.tbYearEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearEnd_KeyPress);
			// 
			// cbUnfinished
			// 
			this.cbUnfinished.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbUnfinished.Location = new System.Drawing.Point(70, 167);
			this.cbUnfinished.Name = "cbUnfinished";
			this.cbUnfinished.Size = new System.Drawing.Size(51, 20);
			this.cbUnfinished.TabIndex = 209;
			this.cbUnfinished.Text = "否";
			this.cbUnfinished.Click += new System.EventHandler(this.cbUnfinished_Click);
			// 
			// cbFinished
			// 
			this.cbFinished.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbFinished.Location = new System.Drawing.Point(141, 167);
			this.cbFinished.Name = "cbFinished";
			this.cbFinished.Size = new System.Drawing.Size(51, 20);
			this.cbFinished.TabIndex = 200;
			this.cbFinished.Text = "是";
			this.cbFinished.Click += new System.EventHandler(this.cbFinished_Click);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(-2, 167);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 20);
			this.label12.Text = "生產完成";
			// 
			// tbProductionRemarks
			// 
			this.tbProductionRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbProductionRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbProductionRemarks.Location = new System.Drawing.Point(66, 139);
			this.tbProductionRemarks.Name = "tbProductionRemarks";
			this.tbProductionRemarks.Size = new System.Drawing.Size(162, 23);
			this.tbProductionRemarks.TabIndex = 192;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-2, 143);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 20);
			this.label7.Text = "生產備注";
			// 
			// tbCountQuantity
			// 
			this.tbCountQuantity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbCountQuantity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbCountQuantity.Location = new System.Drawing.Point(66, 29);
			this.tbCountQuantity.Name = "tbCountQuantity";
			this.tbCountQuantity.Size = new System.Drawing.Size(107, 23);
			this.tbCountQuantity.TabIndex = 182;
			this.tbCountQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCountQuantity_KeyPress);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(-2, 33);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 20);
			this.label9.Text = "計數數量";
			// 
			// cbCountQuantityUnitID
			// 
			this.cbCountQuantityUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbCountQuantityUnitID.Location = new System.Drawing.Point(173, 29);
			this.cbCountQuantityUnitID.Name = "cbCountQuantityUnitID";
			this.cbCountQuantityUnitID.Size = new System.Drawing.Size(54, 23);
			this.cbCountQuantityUnitID.TabIndex = 181;
			this.cbCountQuantityUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCountQuantityUnitID_KeyPress);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(-2, 87);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 20);
			this.label8.Text = "完成時間";
			// 
			// tpProductionList
			// 
			this.tpProductionList.Controls.Add(this.dgData);
			this.tpProductionList.Controls.Add(this.panel3);
			this.tpProductionList.Location = new System.Drawing.Point(4, 26);
			this.tpProductionList.Name = "tpProductionList";
			this.tpProductionList.Size = new System.Drawing.Size(230, 187);
			this.tpProductionList.Text = "列表";
			// 
			// dgData
			// 
			this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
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
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.panel3.Controls.Add(this.btnDelete);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(230, 25);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnDelete.Location = new System.Drawing.Point(168, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 20);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "刪除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// FrmProduction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(238, 269);
			this.Controls.Add(this.tcProductionList);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmProduction";
			this.Text = "生產記錄";
			this.Closed += new System.EventHandler(this.FrmProduction_Closed);
			this.Load += new System.EventHandler(this.FrmProduction_Load);
			this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmProduction_OnThreadWebResult);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmProduction_Closing);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tcProductionList.ResumeLayout(false);
			this.tpProductionA.ResumeLayout(false);
			this.tpProductionB.ResumeLayout(false);
			this.tpProductionC.ResumeLayout(false);
			this.tpProductionList.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 當前窗體關閉
		/// </summary>
		private void FrmProduction_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Button2 makes No the default, so an accidental Enter on the prompt keeps the
				// form open.
				DialogResult res = MessageBox.Show("您確認退出此窗體？", "提示", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

				if (res == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// 當前窗體關閉
		/// </summary>
		private void FrmProduction_Closed(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// 接收到Web驅動回來的消息
		/// </summary>
		private void FrmProduction_OnThreadWebResult(ArgsBase args)
		{
			// Replies for other windows come through this same event. Only those tagged with this
			// form's handle are handled here.
			if(args.Hwnd != Handle.ToInt32())
				return;

			// On a failed call the message is shown and no control or field changes.
			if(!args.OperatorResult)
			{
				ShowError( args.ReturnMsg );
				return;
			}

			if(args.MainOperationFunction == emMainOperationFunction.UnitsManager)
			{
				if(args.SubOperationFunction == emSubOperationFunction.GetData)
				{
					if(null != args.ReturnData)
					{
						if(args.ReturnData.Tables.Count > 0)
						{
							// Each combo gets its own copy of the units table. Bound controls
							// sharing one table would share one position, so picking a count unit
							// would also move the product unit.
							cbCountQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
							cbCountQuantityUnitID.DisplayMember = "UnitName";
							cbCountQuantityUnitID.ValueMember = "ID";

							cbProductQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
							cbProductQuantityUnitID.DisplayMember = "UnitName";
							cbProductQuantityUnitID.ValueMember = "ID";
							cbProductQuantityUnitID.SelectedValue = 12;
						}
					}
				}
			}
			else if(args.MainOperationFunction == emMainOperationFunction.HandheldManager)
			{
				if(args.SubOperationFunction == emSubOperationFunction.PdaGetProductionWorkOrder)
				{
					if(null != args.ReturnData)
					{
						if(args.ReturnData.Tables.Count > 0)
						{
							DataTable dt = args.ReturnData.Tables[0];

							// The work order combo shows and returns the work order number itself,
							// not an internal ID.
							cbWorkOrder.DataSource = dt;
							cbWorkOrder.DisplayMember = "WorkOrderNo";
							cbWorkOrder.ValueMember = "WorkOrderNo";
							if(dt.Rows.Count > 0)
							{
								// Only the first work order's remarks are shown. Removing every \r
								// and then turning each \n into \r\n gives the multiline box
								// uniform breaks: both "a\r\nb" and "a\nb" become "a\r\nb".
								tbPmcRemarks.Text = dt.Rows[0]["Remarks"].ToString().Replace("\r","").Replace("\n", "\r\n");
							
								// Requests the first work order's production at once, so the form
								// fills with data without the operator having to search.
								CmdSet.Web_PdaGetWorkOrderProduction(Handle, dt.Rows[0]["WorkOrderNo"].ToString());
							}
						}
					}
				}
				else if(args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderProduction)
				{
					// Everything below runs only when binding yields a production table; otherwise
					// the summary, cavities and current work order are left as they were.
					m_dtProduction = DataGridBindDataTable(dgData, args.ReturnData, "Production");
					if(null != m_dtProduction)
					{
						// The summary is rebuilt from scratch for this work order, so serials from
						// a previous order do not linger.
						m_dtWorkOrderProcess.Clear();

						//模腔
						DataTable dtMouldCavity = GetReturnDataTable(args.ReturnData, "MouldCavity");
						// Cavity values are taken only when exactly one row comes back. Otherwise
						// they stay 0, as they are reset for every loaded work order.
						m_nMouldCavityA = m_nMouldCavityB = 0;
						if(null != dtMouldCavity && 1==dtMouldCavity.Rows.Count)
						{
							DataRow drTmp = dtMouldCavity.Rows[0];

							// A value that fails to parse leaves that cavity at 0 rather than
							// aborting the load.
							try
							{
								m_nMouldCavityA = int.Parse(drTmp["MouldCavityA"].ToString());
							}
							catch
							{
							}

							try
							{
								m_nMouldCavityB = int.Parse(drTmp["MouldCavityB"].ToString());
							}
							catch
							{
							}

							lblMouldCavity.Text = "刀模模腔 (" + m_nMouldCavityA.ToString() + " x " + m_nMouldCavityB.ToString() + " )";
						}

						//工藝
						DataTable dtProcess = GetReturnDataTable(args.ReturnData, "Process");
						if(null != dtProcess)
						{
							DataRow[] drs;
							// Serials 1 to 19 are probed one at a time, and Maximum ends at the
							// highest serial found. For example, serials 1, 2 and 4 give Maximum 4
							// and rows 工序1, 工序2 and 工序4; choosing 3 then matches no row, and the
							// labels keep their previous text.
							for(int i=1; i<20; i++)
							{
								drs = dtProcess.Select("ProcessSerial=" + i.ToString());
								if(drs.Length > 0)
								{
									nudSerial.Maximum = i;

									DataRow drNew  = m_dtWorkOrderProcess.NewRow();
									drNew["工序序號"] = "工序" + i.ToString();

									string sProcess = "";
									string sMachine = "";
									foreach(DataRow drTmp in drs)
									{
										// The (int) unboxing needs ProcessID and MachineID to hold
										// non-null Int32 values, or it throws. Rows with an ID of
										// 0 add no name.
										if(0 != (int)drTmp["ProcessID"])
										{
											// Names are joined with a trailing space each: names A
											// and B give "A B ".
											sProcess += drTmp["ProcessName"].ToString() + " ";
										}
										if(0 != (int)drTmp["MachineID"])
										{
											sMachine += drTmp["MachineName"].ToString() + " ";
										}
									}
									drNew["生產工藝"] = sProcess;
									drNew["生產機臺"] = sMachine;

									m_dtWorkOrderProcess.Rows.Add(drNew);
								}
							} //for
						}

						// The reply echoes the work order number in m_sID and its numeric ID in
						// ValueString. These values, not the typed text, become the form's current
						// work order.
						cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
						m_nWorkOrderID = Convert.ToInt32(args.ValueString);

						btnAppend.Enabled = true;

						// Refreshes the machine and process labels for the serial now selected.
						ShowWorkOrderSerialProcess();
					}
				}
				else if(args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderProduction)
				{
					// After any add, update or delete reply, the same work order is reloaded and
					// the list tab (index 3) is shown, so the operator sees the saved result.
					ShowPrompt( args.ReturnMsg );
					// The argument is read before GetWorkOrder's ClearControl empties
					// m_sWorkOrderNo, so the reload still targets the right order.
					GetWorkOrder(m_sWorkOrderNo);
					tcProductionList.SelectedIndex = 3;
				}
			}
		}

		//回車啟動查詢
		private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter in the work order box starts the same lookup as the search button.
				PrepareGetWorkOrder();
			}
		}

		private void PrepareGetWorkOrder()
		{
			// The IDs are cleared up front, so an empty entry or a lookup still waiting for its
			// reply leaves no stale work order for btnAppend_Click.
			m_nWorkOrderID = 0;
			m_sWorkOrderNo = "";

			string sTmp = cbWorkOrder.Text.Trim();
			if(string.IsNullOrEmpty(sTmp))
			{
				ShowError("請輸入工作單號！");
				cbWorkOrder.Focus();
				return;
			}

			// The serial goes back to 1 before the new work order's process list arrives.
			nudSerial.Value = 1;
			GetWorkOrder(sTmp);
		}

		private void GetWorkOrder(string sWorkOrder)
		{
			// The form is cleared before the request, so old records and times don't stay on
			// screen while the reply is pending.
			ClearControl();
			CmdSet.Web_PdaGetWorkOrderProduction(Handle, sWorkOrder);
		}

		private void ClearControl()
		{
			// Null on the first call from the constructor, before any production reply has
			// arrived.
			if(null != m_dtProduction)
			{
				m_dtProduction.Clear();
			}

			if(null != m_dtWorkOrderProcess)
			{
				m_dtWorkOrderProcess.Clear();
			}

			nudSerial.Enabled = true;	
			cbCutted.Checked = false;
			tbYearSetup.Enabled = tbMonthSetup.Enabled = tbDaySetup.Enabled = tbHourSetup.Enabled = tbMinuteSetup.Enabled = true;
			tbYearStart.Enabled = tbMonthStart.Enabled = tbDayStart.Enabled = tbHourStart.Enabled = tbMinuteStart.Enabled = true;

			// Setup time defaults to now and the start date to today. Start hour and minute are
			// left blank, so the operator has to type or scan the start time before ValidUserEnter
			// can pass.
			DateTime now = System.DateTime.Now;
				
			tbYearSetup.Text = now.Year.ToString();
			tbMonthSetup.Text = now.Month.ToString();
			tbDaySetup.Text = now.Day.ToString();
			tbHourSetup.Text = now.Hour.ToString();
			tbMinuteSetup.Text = now.Minute.ToString();
				
			tbYearStart.Text = now.Year.ToString();
			tbMonthStart.Text = now.Month.ToString();
			tbDayStart.Text = now.Day.ToString();
			tbHourStart.Text = "";
			tbMinuteStart.Text = "";

			tbCountQuantity.Text = "";
			tbCountQuantity.Enabled = false;

			// Completion fields stay locked until a started record is double-clicked.
			cbCountType.Enabled = false;
			tbCountQuantity.Enabled = false;
			cbCountQuantityUnitID.Enabled = false;

			tbProductQuantity.Enabled = false;
			cbProductQuantityUnitID.Enabled = false;

			tbYearEnd.Text = tbMonthEnd.Text = tbDayEnd.Text = tbHourEnd.Text = tbMinuteEnd.Text = "";
			tbYearEnd.Enabled = tbMonthEnd.Enabled = tbDayEnd.Enabled = tbHourEnd.Enabled = tbMinuteEnd.Enabled = false;

			cbCountQuantityUnitID.Enabled = false;
			tbProductionRemarks.Text = "";

			// An index of -1 leaves no count unit selected, so finish-mode validation will ask for
			// one.
			cbCountQuantityUnitID.SelectedIndex = -1;

			cbFinished.Checked = false;
			cbFinished.Enabled = false;
			cbUnfinished.Checked = false;
			cbUnfinished.Enabled = false;

			btnUpdate.Enabled = false;

			// The current work order is forgotten as well. The mould cavity counts are not reset
			// here.
			m_nWorkOrderID = 0;
			m_sWorkOrderNo = m_sProductionID = "";
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Cavities are reset here because ClearControl leaves them alone.
			m_nMouldCavityA = m_nMouldCavityB = 0;
			PrepareGetWorkOrder();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// This loads the chosen production record. A row with no first-inspection start time is
		/// still editable in setup/start mode. Otherwise it goes to finish mode, unless inspection
		/// failed or production is already finished. Those two cases show an error and return
		/// early, with btnUpdate left disabled.
		/// </summary>
		private void dgData_DoubleClick(object sender, System.EventArgs e)
		{
			// Cleared first, so a double-click that finds no current row leaves nothing selected.
			m_sProductionID = "";
			// Finds the grid's current row by its 序號 value, which is then used as the production
			// ID. A null result skips the whole method.
			DataRow drTmp = GetDataGridCurrentDataRow(sender, 0, "序號=");
			if(null != drTmp)
			{
				// Enabled early; the two error branches below turn it off again.
				btnUpdate.Enabled = true;

				// The serial is locked, so an update keeps the record's own process serial.
				nudSerial.Enabled = false;
				m_sProductionID = drTmp["序號"].ToString();

				int nSerial = 0;

				//如果是未生產的
				if(string.IsNullOrEmpty(drTmp["首檢開始時間"].ToString()))
				{
					// A record with no first-inspection start time opens in setup/start mode: the
					// setup and start fields are editable and completion fields are locked.
					btnUpdate.Text = "更改";
					m_bFinishMode = false;
					cbCutted.Enabled = true;
					tbYearSetup.Enabled = tbMonthSetup.Enabled = tbDaySetup.Enabled = tbHourSetup.Enabled = tbMinuteSetup.Enabled = true;
					tbYearStart.Enabled = tbMonthStart.Enabled = tbDayStart.Enabled = tbHourStart.Enabled = tbMinuteStart.Enabled = true;
					cbCountType.Enabled = false;
					tbCountQuantity.Enabled = false;
					cbCountQuantityUnitID.Enabled = false;
					tbProductQuantity.Enabled = false;
					cbProductQuantityUnitID.Enabled = false;
					tbYearEnd.Enabled = tbMonthEnd.Enabled = tbDayEnd.Enabled = tbHourEnd.Enabled = tbMinuteEnd.Enabled = false;
					cbFinished.Enabled = false;
					cbUnfinished.Enabled = false;
					// Tab 0 is the page holding the serial, setup and start fields.
					tcProductionList.SelectedIndex = 0;
				}
				else  //如果不是
				{
					m_bFinishMode = true;
					// m_bFinishMode is already true here. The rejected branches restore
					// setup-style enables and return before any field is filled, so btnUpdate
					// stays off.
					if("不合格" == drTmp["檢驗結果"].ToString())
					{
						ShowError("該工序檢驗結果不合格，不允許再修改！");

						nudSerial.Enabled = true;	
						cbCutted.Enabled = true;
						tbYearSetup.Enabled = tbMonthSetup.Enabled = tbDaySetup.Enabled = tbHourSetup.Enabled = tbMinuteSetup.Enabled = true;
						tbYearStart.Enabled = tbMonthStart.Enabled = tbDayStart.Enabled = tbHourStart.Enabled = tbMinuteStart.Enabled = true;

						cbCountType.Enabled = false;
						tbCountQuantity.Enabled = false;
						cbCountQuantityUnitID.Enabled = false;

						tbProductQuantity.Enabled = false;
						cbProductQuantityUnitID.Enabled = false;

						tbYearEnd.Enabled = tbMonthEnd.Enabled = tbDayEnd.Enabled = tbHourEnd.Enabled = tbMinuteEnd.Enabled = false;
						cbFinished.Enabled = false;
						cbUnfinished.Enabled = false;
						btnUpdate.Enabled = false;
						
						return;
					}

					if("是" == drTmp["生產完成"].ToString())
					{
						ShowError("該工序已生產完成，不允許再修改！");
						btnUpdate.Enabled = false;

						nudSerial.Enabled = true;	
						cbCutted.Enabled = true;
						tbYearSetup.Enabled = tbMonthSetup.Enabled = tbDaySetup.Enabled = tbHourSetup.Enabled = tbMinuteSetup.Enabled = true;
						tbYearStart.Enabled = tbMonthStart.Enabled = tbDayStart.Enabled = tbHourStart.Enabled = tbMinuteStart.Enabled = true;
						cbCountType.Enabled = false;
						tbCountQuantity.Enabled = false;
						cbCountQuantityUnitID.Enabled = false;
						tbProductQuantity.Enabled = false;
						cbProductQuantityUnitID.Enabled = false;
						tbYearEnd.Enabled = tbMonthEnd.Enabled = tbDayEnd.Enabled = tbHourEnd.Enabled = tbMinuteEnd.Enabled = false;
						cbFinished.Enabled = false;
						cbUnfinished.Enabled = false;

						return;
					}

					// Finish mode locks setup and start times and opens the count, quantity, end
					// time and finished fields.
					cbCutted.Enabled = false;
					tbYearSetup.Enabled = tbMonthSetup.Enabled = tbDaySetup.Enabled = tbHourSetup.Enabled = tbMinuteSetup.Enabled = false;
					tbYearStart.Enabled = tbMonthStart.Enabled = tbDayStart.Enabled = tbHourStart.Enabled = tbMinuteStart.Enabled = false;
					cbCountType.Enabled = true;
					tbCountQuantity.Enabled = true;
					cbCountQuantityUnitID.Enabled = true;
					tbProductQuantity.Enabled = true;
					cbProductQuantityUnitID.Enabled = true;
					tbYearEnd.Enabled = tbMonthEnd.Enabled = tbDayEnd.Enabled = tbHourEnd.Enabled = tbMinuteEnd.Enabled = true;
					cbFinished.Enabled = true;
					cbUnfinished.Enabled = true;

					if(IsDBNull(drTmp["計數類型值"]))
					{
					}
					else
					{
						// The stored count type is 1-based while the combo index is 0-based: value
						// 1 selects index 0 (Kpcs). This matches the +1 in btnUpdate_Click.
						// Setting the index also fires cbCountType_SelectedIndexChanged, which
						// picks a default count unit.
						cbCountType.SelectedIndex = Convert.ToInt32(drTmp["計數類型值"]) - 1;
					}

					tbCountQuantity.Text = drTmp["計數數量"].ToString();
					if(IsDBNull(drTmp["計數數量單位值"]))
					{
					}
					else
					{
						// Runs after the count type is set, so the stored unit replaces the
						// default unit the count-type handler just picked.
						cbCountQuantityUnitID.SelectedValue = drTmp["計數數量單位值"];
					}

					tbProductQuantity.Text = drTmp["產品數量"].ToString();
					if(IsDBNull(drTmp["產品數量單位值"]))
					{
					}
					else
					{
						cbProductQuantityUnitID.SelectedValue = drTmp["產品數量單位值"];
					}

					// A record without an end time gets the current time prefilled, ready to
					// confirm.
					if(IsDBNull(drTmp["完成時間"]))
					{
						DateTime now = System.DateTime.Now;
						tbYearEnd.Text = now.Year.ToString();
						tbMonthEnd.Text = now.Month.ToString();
						tbDayEnd.Text = now.Day.ToString();
						tbHourEnd.Text = now.Hour.ToString();
						tbMinuteEnd.Text = now.Minute.ToString();
					}
					else
					{
						// The cast works only when 完成時間 holds a DateTime; the DBNull case is
						// handled above.
						DateTime dtEnd = (DateTime)drTmp["完成時間"];
						tbYearEnd.Text = dtEnd.Year.ToString();
						tbMonthEnd.Text = dtEnd.Month.ToString();
						tbDayEnd.Text = dtEnd.Day.ToString();
						tbHourEnd.Text = dtEnd.Hour.ToString();
						tbMinuteEnd.Text = dtEnd.Minute.ToString();
					}

					btnUpdate.Text = "完成";
					// Tab 2 is the completion page.
					tcProductionList.SelectedIndex = 2;
				}

				// Setting Value fires nudSerial_ValueChanged, which updates the machine and
				// process labels for this serial.
				nudSerial.Value = Convert.ToDecimal(drTmp["生產工序"].ToString());
				nSerial = Convert.ToInt32(nudSerial.Value);
				cbCutted.Checked = ("是" == drTmp["隨機分條"].ToString());

				// The cast throws on DBNull, so this assumes every record carries a setup time.
				DateTime dtSetup = (DateTime)drTmp["設定時間"];
				tbYearSetup.Text = dtSetup.Year.ToString();
				tbMonthSetup.Text = dtSetup.Month.ToString();
				tbDaySetup.Text = dtSetup.Day.ToString();
				tbHourSetup.Text = dtSetup.Hour.ToString();
				tbMinuteSetup.Text = dtSetup.Minute.ToString();
			
				// When there is no start time, the start fields keep whatever text they already
				// had.
				if(IsDBNull(drTmp["啟動時間"]))
				{
				}
				else
				{
					DateTime dtStart = (DateTime)drTmp["啟動時間"];
					tbYearStart.Text = dtStart.Year.ToString();
					tbMonthStart.Text = dtStart.Month.ToString();
					tbDayStart.Text = dtStart.Day.ToString();
					tbHourStart.Text = dtStart.Hour.ToString();
					tbMinuteStart.Text = dtStart.Minute.ToString();
				}
				
				// The remarks column is named 生產Remarks in the returned table.
				tbProductionRemarks.Text = drTmp["生產Remarks"].ToString();

				// Reached only on the unstarted path and the open finish path.
				btnUpdate.Enabled = true;
			}
		}

		private void dgData_GotFocus(object sender, System.EventArgs e)
		{
			// Focus and cell moves both highlight the whole row, so the row to be opened or
			// deleted is clear.
			DataGridSelectFullRow(sender);
		}

		private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}

		private void btnAppend_Click(object sender, System.EventArgs e)
		{
			// Adding needs the work order ID that the production reply sets.
			if(m_nWorkOrderID <= 0)
			{
				ShowError("請先輸入工作單并查詢！");
				return;
			}

			// Appending always validates and sends setup/start data, even if a completion record
			// was being edited.
			m_bFinishMode = false;

			if(false == ValidUserEnter())
				return;

			ProductionArgs WorkOrderProductioa = new ProductionArgs();
			// Marks every optional field as null first, so only the values set below are sent as
			// real data.
			ClearArgs( ref WorkOrderProductioa );

			// Flag 1 is what the append path sends; the update paths send 2 or 4 and delete sends
			// 3.
			WorkOrderProductioa.m_nFlag = 1;

			WorkOrderProductioa.m_nWorkOrderID = m_nWorkOrderID;
			WorkOrderProductioa.m_nSerial = Convert.ToInt32( nudSerial.Value );
			WorkOrderProductioa.m_bCutted = cbCutted.Checked;
			WorkOrderProductioa.m_dtSetupTime = GetDateTime(tbYearSetup.Text.Trim(),
				tbMonthSetup.Text.Trim(),
				tbDaySetup.Text.Trim(),
				tbHourSetup.Text.Trim(),
				tbMinuteSetup.Text.Trim());

			// The start time is set only when the year text is non-empty. ValidUserEnter has
			// already rejected an invalid start date.
			if(string.IsNullOrEmpty(tbYearStart.Text.Trim()))
			{
			}
			else
			{
				WorkOrderProductioa.m_dtStartTime = GetDateTime(tbYearStart.Text.Trim(),
					tbMonthStart.Text.Trim(),
					tbDayStart.Text.Trim(),
					tbHourStart.Text.Trim(),
					tbMinuteStart.Text.Trim());
			}
			// A new record always goes out with its finished value 0 and marked non-null.
			WorkOrderProductioa.m_nFinished = 0;
			WorkOrderProductioa.m_bIsFinishedNull = false;		
			WorkOrderProductioa.m_sProductionRemarks = tbProductionRemarks.Text.Trim();

			CmdSet.Web_PdaSaveWorkOrderProduction(Handle, WorkOrderProductioa);
		}

		private void ClearArgs(ref ProductionArgs Args)
		{
			// Each value is paired with its null flag set to true, so a field counts as present
			// only once its flag is cleared.
			Args.m_nID = 0;
			Args.m_nWorkOrderID = 0;
			Args.m_nSerial = 0;
			Args.m_dSimpleQty = 0;
			Args.m_bIsSimpleQtyNull = true;
			Args.m_nSimpleQtyUnitID = 0;
			Args.m_bIsSimpleQtyUnitIDNull = true;
			Args.m_nQualified = 0;
			Args.m_nInspectUserID = 0;
			Args.m_bIsInspectUserIDNull = true;
			Args.m_bIsInspectStartTimeNull = true;
			Args.m_bIsInspectEndTimeNull = true;
			Args.m_sInspectRemarks = "";
			Args.m_bCutted = false;
			Args.m_bIsEndTimeNull = true;
			Args.m_nCountType = 0;
			Args.m_bIsCountTypeNull = true;
			Args.m_dCountQuantity = 0;
			Args.m_bIsCountQuantityNull = true;
			Args.m_nCountQuantityUnitID = 0;
			Args.m_bIsCountQuantityUnitIDNull = true;
			Args.m_dProductQuantity = 0;
			Args.m_bIsProductQuantityNull = true;
			Args.m_nProductQuantityUnitID = 0;
			Args.m_bIsProductQuantityUnitIDNull = true;
			Args.m_nFinished = 0;
			Args.m_bIsFinishedNull = true;		
			Args.m_sProductionRemarks = "";
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Reads the grid's current row directly, so no double-click is needed before deleting.
			DataRow drTmp = GetDataGridCurrentDataRow(dgData, 0, "序號=");
			if(null != drTmp)
			{
				//如果沒生產
				if(string.IsNullOrEmpty(drTmp["首檢開始時間"].ToString()))
				{
					// Only records whose first-inspection start is empty may be deleted. The
					// request carries flag 3 and the ID only.
					string sProductionID = drTmp["序號"].ToString();
					// Nothing is sent unless the operator answers Yes.
					if(DialogResult.Yes == ShowQuestion("確認", "您要刪除序號為：" + sProductionID + "的數據嗎？"))
					{
						ProductionArgs Args = new ProductionArgs();
						Args.m_nFlag = 3;
						Args.m_nID = Convert.ToInt32(sProductionID);

						CmdSet.Web_PdaSaveWorkOrderProduction(Handle, Args);
					}
				}
				else
				{
					// Also turns off update, since an inspected row reached this way should not be
					// saved.
					btnUpdate.Enabled = false;
					ShowError("該生產工序已被QC檢驗，不能刪除！");
				}
			}
			else
			{
				ShowError("請先選擇一條記錄以便刪除！");
			}
		}

		/// <summary>
		/// 取用戶輸入
		/// </summary>
		public bool ValidUserEnter()
		{
			// Each check runs only while bResult is still true. The first failing field shows its
			// error and takes focus, and later checks are skipped.
			bool bResult = true;
			string sTmp = "";

			DateTime dtSetupTime;
			DateTime dtStartTime;
			DateTime nowTime;

			if(false == m_bFinishMode)
			{
				// Both times default to now, so the order comparison below only uses parsed values
				// when both sections pass.
				nowTime = dtStartTime = dtSetupTime = System.DateTime.Now;

				//判斷設定時間輸入
				if(bResult)
				{
					if(ValidDay(tbYearSetup.Text.Trim(), tbMonthSetup.Text.Trim(), tbDaySetup.Text.Trim()))
					{
						if(ValidHour(tbHourSetup.Text.Trim()))
						{
							if(ValidMinute(tbMinuteSetup.Text.Trim()))
							{
								dtSetupTime = GetDateTime(tbYearSetup.Text.Trim(),
									tbMonthSetup.Text.Trim(),
									tbDaySetup.Text.Trim(),
									tbHourSetup.Text.Trim(),
									tbMinuteSetup.Text.Trim());
							}
							else
							{
								bResult = false;
								ShowError("請輸入正確的分鐘！");
								tbMinuteSetup.Focus();
							}
						}
						else
						{
							bResult = false;
							ShowError("請輸入正確的小時！");
							tbHourSetup.Focus();
						}
					}
					else
					{
						bResult = false;
						ShowError("請輸入正確的設定日期！");
						tbYearSetup.Focus();
					}
				}

				//判斷啟動時間輸入
				if(bResult)
				{
					if(ValidDay(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
					{
						if(ValidHour(tbHourStart.Text.Trim()))
						{
							if(ValidMinute(tbMinuteStart.Text.Trim()))
							{
								dtStartTime = GetDateTime(tbYearStart.Text.Trim(),
									tbMonthStart.Text.Trim(),
									tbDayStart.Text.Trim(),
									tbHourStart.Text.Trim(),
									tbMinuteStart.Text.Trim());
							}
							else
							{
								bResult = false;
								ShowError("請輸入正確的分鐘！");
								tbMinuteStart.Focus();
							}
						}
						else
						{
							bResult = false;
							ShowError("請輸入正確的小時！");
							tbHourStart.Focus();
						}
					}
					else
					{
						bResult = false;
						ShowError("請輸入正確的啟動日期！");
						tbYearStart.Focus();
					}
				}

				//判斷時間前后
				if(bResult)
				{
					// Start must be strictly later than setup, checked to the minute. Setup 08:00
					// with start 08:00 fails; start 08:01 passes.
					if(dtStartTime <= dtSetupTime)
					{
						bResult = false;
						ShowError("啟動時間必須大于設定時間！");
						tbMinuteStart.Focus();
						return bResult;
					}
				}
			}

			if(m_bFinishMode)
			{
				if(bResult)
				{
					// Finish mode checks fields in screen order: count type, count and unit,
					// product quantity and unit, finished choice, then end time.
					if(cbCountType.SelectedIndex < 0)
					{
						bResult = false;
						ShowError("請選擇計數類型！");
						cbCountType.Focus();
					}
				}

				if(bResult)
				{
					sTmp = tbCountQuantity.Text.Trim();
					if(string.IsNullOrEmpty(sTmp))
					{
						bResult = false;
						ShowError("請輸入計數數量！");
						tbCountQuantity.Focus();
					}
					else
					{
						// Here the count quantity must pass the integer check; the product
						// quantity below may be a decimal.
						if(false == ValidInt32(sTmp))
						{
							bResult = false;
							ShowError("請輸入正確的計數數量！");
							tbCountQuantity.Focus();
							tbCountQuantity.SelectAll();
						}
						else
						{
							if(cbCountQuantityUnitID.SelectedIndex < 0)
							{
								bResult = false;
								ShowError("請選擇計數數量單位！");
							}
						}
					}
				}

				if(bResult)
				{
					sTmp = tbProductQuantity.Text.Trim();
					if(string.IsNullOrEmpty(sTmp))
					{
						bResult = false;
						ShowError("請輸入產品數量！");
						tbProductQuantity.Focus();
					}
					else
					{
						if(false == ValidDecimal(sTmp))
						{
							bResult = false;
							ShowError("請輸入正確的產品數量！");
							tbProductQuantity.Focus();
							tbProductQuantity.SelectAll();
						}
						else
						{
							if(cbProductQuantityUnitID.SelectedIndex < 0)
							{
								bResult = false;
								ShowError("請選擇產品數量單位！");
							}
						}
					}
				}

				if(bResult)
				{
					// Exactly one of 是 and 否 must be ticked: none and both are both rejected.
					if(cbFinished.Checked || cbUnfinished.Checked)
					{
						if(cbFinished.Checked && cbUnfinished.Checked)
						{
							bResult = false;
							ShowError("不能同時選擇，請選擇當前生產工序是否完成！");
						}
					}
					else
					{
						bResult = false;
						ShowError("請選擇當前生產工序是否完成！");
					}
				}

				//判斷完成时间輸入
				if(bResult)
				{
					if(ValidDay(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
					{
						if(ValidHour(tbHourEnd.Text.Trim()))
						{
							if(ValidMinute(tbMinuteEnd.Text.Trim()))
							{
								// The end time is parsed only to prove the fields form a valid
								// date; the value itself is sent by btnUpdate_Click.
								nowTime = GetDateTime(tbYearEnd.Text.Trim(),
									tbMonthEnd.Text.Trim(),
									tbDayEnd.Text.Trim(),
									tbHourEnd.Text.Trim(),
									tbMinuteEnd.Text.Trim());
							}
							else
							{
								bResult = false;
								ShowError("請輸入正確的分鐘！");
								tbMinuteEnd.Focus();
							}
						}
						else
						{
							bResult = false;
							ShowError("請輸入正確的小時！");
							tbHourEnd.Focus();
						}
					}
					else
					{
						bResult = false;
						ShowError("請輸入正確的完成日期！");
						tbYearEnd.Focus();
					}
				}
			}

			return bResult;
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// Updating needs a record chosen by double-click.
			if(string.IsNullOrEmpty(m_sProductionID))
			{
				ShowError("請先選擇一條記錄以進行修改！");
				return;
			}

			// Validation follows m_bFinishMode, which the double-click set for this record.
			if(false == ValidUserEnter())
				return;

			string sTmp = "";

			ProductionArgs Args = new ProductionArgs();

			if(m_bFinishMode)
			{

				// Flag 4 sends the completion data: count type, quantities with units, end time,
				// remarks and the finished value.
				Args.m_nFlag = 4;

				sTmp = tbCountQuantity.Text.Trim();
				// The combo index is turned back into the stored 1-based count type: index 3 (車頭)
				// is sent as 4.
				Args.m_nCountType = cbCountType.SelectedIndex + 1;
				Args.m_bIsCountTypeNull = false;

                Args.m_dCountQuantity = Convert.ToDecimal(sTmp);
				Args.m_bIsCountQuantityNull = false;
				// SelectedValue is the unit's ID, because both unit combos use the units table's
				// ID column as their value.
				Args.m_nCountQuantityUnitID = Convert.ToInt32(cbCountQuantityUnitID.SelectedValue);
				Args.m_bIsCountQuantityUnitIDNull = false;

				sTmp = tbProductQuantity.Text.Trim();
				Args.m_dProductQuantity = Convert.ToDecimal(sTmp);
				Args.m_bIsProductQuantityNull = false;
				Args.m_nProductQuantityUnitID = Convert.ToInt32(cbProductQuantityUnitID.SelectedValue);
				Args.m_bIsProductQuantityUnitIDNull = false;

				Args.m_dtEndTime = GetDateTime(tbYearEnd.Text.Trim(),
					tbMonthEnd.Text.Trim(),
					tbDayEnd.Text.Trim(),
					tbHourEnd.Text.Trim(),
					tbMinuteEnd.Text.Trim());
				Args.m_bIsEndTimeNull = false;

				Args.m_sProductionRemarks = tbProductionRemarks.Text.Trim();

				// Validation ensures exactly one box is ticked, so 是 sends 1 and 否 sends 0.
				if(cbFinished.Checked)
				{
					Args.m_nFinished = 1;
				}
				else
				{
					Args.m_nFinished = 0;
				}
				Args.m_bIsFinishedNull = false;
			}
			else
			{
				// Flag 2 sends the serial, cut flag, setup and start times and remarks. The
				// completion fields are marked null, so this update does not supply them.
				Args.m_nFlag = 2;
				Args.m_nSerial = Convert.ToInt32(nudSerial.Value);
				Args.m_bCutted = cbCutted.Checked;

				Args.m_bIsCountTypeNull = true;
				Args.m_bIsCountQuantityNull = true;
				Args.m_bIsCountQuantityUnitIDNull = true;
				Args.m_bIsProductQuantityNull = true;
				Args.m_bIsProductQuantityUnitIDNull = true;
				Args.m_bIsEndTimeNull = true;

				Args.m_dtSetupTime = GetDateTime(tbYearSetup.Text.Trim(),
					tbMonthSetup.Text.Trim(),
					tbDaySetup.Text.Trim(),
					tbHourSetup.Text.Trim(),
					tbMinuteSetup.Text.Trim());
				Args.m_dtStartTime = GetDateTime(tbYearStart.Text.Trim(),
					tbMonthStart.Text.Trim(),
					tbDayStart.Text.Trim(),
					tbHourStart.Text.Trim(),
					tbMinuteStart.Text.Trim());
				Args.m_nFinished = 0;
				Args.m_bIsFinishedNull = false;
				Args.m_sProductionRemarks = tbProductionRemarks.Text.Trim();
			}

			// The ID comes from the record chosen by double-click.
			Args.m_nID = Convert.ToInt32(m_sProductionID);
			CmdSet.Web_PdaSaveWorkOrderProduction(Handle, Args);
			// Clearing the selection and turning off the button stop a second send before the
			// reply reloads the list; another double-click is needed.
			m_sProductionID = "";
			btnUpdate.Enabled = false;
		}

		private void cbCutted_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
			}
		}

		/// <summary>
		/// Returns count quantity × cavity A × cavity B, or 0 when the count text is not a whole
		/// number. For example, 50 with cavities 2 and 3 gives 300; with no cavity data both are 0,
		/// so the result is 0.
		/// </summary>
		private int CountMachineAct()
		{
			int nTmp = 0;
			bool bError = false;

			string sCountQuantity = tbCountQuantity.Text.Trim();
			int nCountQuantity = 0;
			try
			{
				nCountQuantity = int.Parse(sCountQuantity);
			}
			catch
			{
				bError = true;
			}

			if(bError)
			{
				nTmp = 0;
			}
			else
			{
				nTmp = nCountQuantity * m_nMouldCavityA * m_nMouldCavityB;
			}

			return nTmp;
		}

		private void tbCountQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				string sTmp = tbCountQuantity.Text.Trim();
				if(string.IsNullOrEmpty(sTmp))
				{
					ShowError("請輸入計數數量！");
					tbCountQuantity.Focus();
				}
				else
				{
					if(false == ValidDecimal(sTmp))
					{
						ShowError("請輸入正確的計數數量！");
						tbCountQuantity.Focus();
						tbCountQuantity.SelectAll();
					}
					else
					{
						// The count type decides where Enter goes next and whether the product
						// quantity is filled in for the operator.
						if(0 == cbCountType.SelectedIndex)
						{
							// Index 0 copies the count straight into the product quantity and
							// skips to the end time.
							tbProductQuantity.Text = sTmp;
							tbHourEnd.Focus();
						}
						else if(1 == cbCountType.SelectedIndex || 2 == cbCountType.SelectedIndex)
						{
							// Indexes 1 and 2 leave the product quantity for the operator to
							// enter.
							tbProductQuantity.Focus();
						}
						else if(3 == cbCountType.SelectedIndex)
						{
							// Index 3 fills the product quantity as the machine count divided by
							// 1000: 300 gives "0.3". A result of 0 leaves the field for manual
							// entry.
							int nTmp = CountMachineAct();
							if(nTmp > 0)
							{
								tbProductQuantity.Text = ((double)nTmp*1.0/1000.0).ToString();
								tbHourEnd.Focus();
							}
							else
							{
								tbProductQuantity.Focus();
							}
						}
					}
				}
			}
		}

		private void cbCountQuantityUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter on the count unit moves on only when a unit is selected.
				if(cbCountQuantityUnitID.SelectedIndex < 0)
				{
					ShowError("請輸入選擇計數數量單位！");
				}
				else
				{
					tbProductQuantity.Focus();
				}
			}
		}

		private void cbProductQuantityUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter on the product unit moves on to the end hour only when a unit is selected.
				if(cbProductQuantityUnitID.SelectedIndex < 0)
				{
					ShowError("請輸入選擇產品數量單位！");
				}
				else
				{
					tbHourEnd.Focus();
				}
			}
		}

		private void tbProductQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter on the product quantity checks it as a decimal before moving to its unit.
				string sTmp = tbProductQuantity.Text.Trim();
				if(string.IsNullOrEmpty(sTmp))
				{
					ShowError("請輸入產品數量！");
					tbProductQuantity.Focus();
				}
				else
				{
					if(false == ValidDecimal(sTmp))
					{
						ShowError("請輸入正確的產品數量！");
						tbProductQuantity.Focus();
						tbProductQuantity.SelectAll();
					}
					else
					{
						cbProductQuantityUnitID.Focus();
					}
				}
			}
		}

		private void cbUnfinished_Click(object sender, System.EventArgs e)
		{
			// Clicking either finished box sets the other to the opposite of this one's state,
			// keeping the two as a yes/no pair.
			cbFinished.Checked = !cbUnfinished.Checked;
		}

		private void cbFinished_Click(object sender, System.EventArgs e)
		{
			cbUnfinished.Checked = !cbFinished.Checked;
		}

		private void tbYearSetup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// Enter moves through setup year, month, day, hour and minute, then the start
				// fields, then the end fields, then the remarks. It stops on any field whose check
				// fails.
				if(ValidYear(tbYearSetup.Text.Trim()))
				{
					tbMonthSetup.Focus();
				}
				else
				{
					ShowError("請輸入正確的年份，只能是最近兩年！");
					tbYearSetup.Focus();
				}
			}
		}

		private void tbMonthSetup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidMonth(tbMonthSetup.Text.Trim()))
				{
					tbDaySetup.Focus();
				}
				else
				{
					ShowError("請輸入正確的月份！");
					tbMonthSetup.Focus();
				}
			}
		}

		private void tbDaySetup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				// The day check also takes the year and month, so the same day number can pass for
				// one month and fail for another.
				if(ValidDay(tbYearSetup.Text.Trim(), tbMonthSetup.Text.Trim(), tbDaySetup.Text.Trim()))
				{
					tbHourSetup.Focus();
				}
				else
				{
					ShowError("請輸入正確的日期！");
					tbDaySetup.Focus();
				}
			}
		}

		private void tbHourSetup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidHour(tbHourSetup.Text.Trim()))
				{
					tbMinuteSetup.Focus();
				}
				else
				{
					ShowError("請輸入正確的小時！");
					tbHourSetup.Focus();
				}
			}
		}

		private void tbMinuteSetup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidMinute(tbMinuteSetup.Text.Trim()))
				{
					// The setup minute hands over to the start year, continuing the chain across
					// the two sections.
					tbYearStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的分鐘！");
					tbMinuteSetup.Focus();
				}
			}
		}

		private void tbYearStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidYear(tbYearStart.Text.Trim()))
				{
					tbMonthStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的年份，只能是最近兩年！");
					tbYearStart.Focus();
				}
			}
		}

		private void tbMonthStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidMonth(tbMonthStart.Text.Trim()))
				{
					tbDayStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的月份！");
					tbMonthStart.Focus();
				}
			}
		}

		private void tbDayStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidDay(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
				{
					tbHourStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的日期！");
					tbDayStart.Focus();
				}
			}
		}

		private void tbHourStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidHour(tbHourStart.Text.Trim()))
				{
					tbMinuteStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的小時！");
					tbHourStart.Focus();
				}
			}
		}

		private void tbMinuteStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidMinute(tbMinuteStart.Text.Trim()))
				{
					// The start minute hands over to the end year.
					tbYearEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的分鐘！");
					tbMinuteStart.Focus();
				}
			}
		}

		private void tbYearEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidYear(tbYearEnd.Text.Trim()))
				{
					tbMonthEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的年份，只能是最近兩年！");
					tbYearEnd.Focus();
				}
			}
		}

		private void tbMonthEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidMonth(tbMonthEnd.Text.Trim()))
				{
					tbDayEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的月份！");
					tbMonthEnd.Focus();
				}
			}
		}

		private void tbDayEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidDay(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
				{
					tbHourEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的日期！");
					tbDayEnd.Focus();
				}
			}
		}

		private void tbHourEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidHour(tbHourEnd.Text.Trim()))
				{
					tbMinuteEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的小時！");
					tbHourEnd.Focus();
				}
			}
		}

		private void tbMinuteEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
			{
				if(ValidMinute(tbMinuteEnd.Text.Trim()))
				{
					// The end minute is the last time field, so Enter moves to the production
					// remarks.
					tbProductionRemarks.Focus();
				}
				else
				{
					ShowError("請輸入正確的分鐘！");
					tbMinuteEnd.Focus();
				}
			}
		}

		private void nudSerial_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the machine and process labels in step with the chosen serial.
			ShowWorkOrderSerialProcess();
		}

		private void ShowWorkOrderSerialProcess()
		{
			// Nothing happens when the summary table is null.
			if( null == m_dtWorkOrderProcess)
				return;

			// Builds a filter such as 工序序號='工序2' for Value 2, matching the text used when the
			// summary rows were built.
			string sTmp = "工序序號='工序" + Convert.ToInt32(nudSerial.Value).ToString() + "'";
			DataRow[] drsTmp = m_dtWorkOrderProcess.Select(sTmp);
			// When no row matches, the labels keep their previous text.
			if(drsTmp.Length > 0 )
			{
				DataRow drTmp = drsTmp[0];
				lblMachines.Text = "生產機臺 " + drTmp["生產機臺"].ToString();
				lblProcess.Text = "生產工藝 " + drTmp["生產工藝"].ToString();
			}
		}

		protected override void ProcessScanData(string sData)
		{
			// Upper-casing lets a scanned setuptime match SETUPTIME.
			string scanCode = sData.ToUpper();

			DateTime dtNow = System.DateTime.Now;

			// Scan codes act only on tab 0 (setup and start) and tab 2 (completion); on other tabs
			// they are ignored.
			if(0 == tcProductionList.SelectedIndex)
			{
				if("SETUPTIME" == scanCode)
				{
					// The Enabled check keeps a scan from overwriting times that finish mode has
					// locked.
					if(tbMinuteSetup.Enabled)
					{
						tbYearSetup.Text = dtNow.Year.ToString();
						tbMonthSetup.Text = dtNow.Month.ToString();
						tbDaySetup.Text = dtNow.Day.ToString();
						tbHourSetup.Text = dtNow.Hour.ToString();
						tbMinuteSetup.Text = dtNow.Minute.ToString();
					}
				}
				else if("STARTTIME" == scanCode)
				{
					if(tbMinuteStart.Enabled)
					{
						tbYearStart.Text = dtNow.Year.ToString();
						tbMonthStart.Text = dtNow.Month.ToString();
						tbDayStart.Text = dtNow.Day.ToString();
						tbHourStart.Text = dtNow.Hour.ToString();
						tbMinuteStart.Text = dtNow.Minute.ToString();
					}
				}
			}
			else if(2 == tcProductionList.SelectedIndex)
			{
				if("ENDTIME" == scanCode)
				{
					// ENDTIME fills the end fields only while they are editable, which is in
					// finish mode.
					if(tbMinuteEnd.Enabled)
					{
						tbYearEnd.Text = dtNow.Year.ToString();
						tbMonthEnd.Text = dtNow.Month.ToString();
						tbDayEnd.Text = dtNow.Day.ToString();
						tbHourEnd.Text = dtNow.Hour.ToString();
						tbMinuteEnd.Text = dtNow.Minute.ToString();
					}
				}
				else
				{
				}
			}
		}

		private void cbCountType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//kPcs toPcs   Meter toM  Roll toRoll  車頭  ToMeter
			switch( cbCountType.SelectedIndex)
			{
				// Each count type chooses a count unit by its ID. An index of -1 matches no case
				// and leaves the unit unchanged.
				case 0:
					cbCountQuantityUnitID.SelectedValue = 12;
					break;

				case 1:
					cbCountQuantityUnitID.SelectedValue = 4;
					break;

				case 2:
					cbCountQuantityUnitID.SelectedValue = 13;
					break;

				case 3:
					cbCountQuantityUnitID.SelectedValue = 31;
					break;
			}
		}
	}
}
