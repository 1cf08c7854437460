/*
 * Records material returns against a work order on a handheld: the user picks or types a work
 * order, sees its return records in a grid, and adds, edits or deletes a record. Every server
 * request goes through Logic.Manager.CmdSet with this form's handle. Each reply comes back in
 * FrmMaterialBack_OnThreadWebResult, which fills the unit and work order combo boxes, binds the
 * grid, or reloads the list after a save. Adding requires a work order loaded by a successful
 * query (m_nWorkOrderID > 0). Updating requires a record picked by double-clicking an unconfirmed
 * row (m_sMaterialBackID non-empty). Add, update and delete all use the same save call, told apart
 * by m_nFlag values 1, 2 and 3.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
	/// <summary>
	/// Summary description for FrmMaterialBack.
	/// </summary>
	public class FrmMaterialBack : FrmBase
	{
		#region 初始狀態
		/// <summary>
		/// Starts with the machining type selected and adding disabled; btnAppend is enabled only
		/// when a work order query reply succeeds.
		/// </summary>
		public FrmMaterialBack()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			rbMachining.Checked=true;
			btnAppend.Enabled=false;
			// Also resets the shared state fields; m_dtMaterialBack is still null here, so only
			// the controls and fields are reset.
			ClearControl();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container; the base class is disposed in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.TabControl tcMaterialBackList;
		private System.Windows.Forms.TabPage tpMaterialList;
		private System.Windows.Forms.TabPage tpMaterialBack;
		private System.Windows.Forms.TextBox tbLabelWidth;
		private System.Windows.Forms.TextBox tbRemarks;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbMaterialID;
		private System.Windows.Forms.TextBox tbMaterialName;
		private System.Windows.Forms.TextBox tbQuantity;
		private System.Windows.Forms.TextBox tbLabelHeight;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbQuantityUnitID;
		private System.Windows.Forms.ComboBox cbLabelHeightUnitID;
		private System.Windows.Forms.ComboBox cbLabelWidthUnitID;
		private System.Windows.Forms.ComboBox cbWorkOrder;
		private System.Windows.Forms.Button btnAppend;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.DataGrid dgData;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.RadioButton rbProduction;
		private System.Windows.Forms.RadioButton rbMachining;
		private System.Windows.Forms.Button btnUpdate;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Besides building the layout, this wires the key handlers, the grid events and the
		/// OnThreadWebResult subscription that delivers every server reply to this form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaterialBack));
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAppend = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbWorkOrder = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tcMaterialBackList = new System.Windows.Forms.TabControl();
			this.tpMaterialBack = new System.Windows.Forms.TabPage();
			this.rbMachining = new System.Windows.Forms.RadioButton();
			this.rbProduction = new System.Windows.Forms.RadioButton();
			this.tbLabelWidth = new System.Windows.Forms.TextBox();
			this.tbRemarks = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbMaterialID = new System.Windows.Forms.TextBox();
			this.tbMaterialName = new System.Windows.Forms.TextBox();
			this.tbQuantity = new System.Windows.Forms.TextBox();
			this.tbLabelHeight = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbQuantityUnitID = new System.Windows.Forms.ComboBox();
			this.cbLabelHeightUnitID = new System.Windows.Forms.ComboBox();
			this.cbLabelWidthUnitID = new System.Windows.Forms.ComboBox();
			this.tpMaterialList = new System.Windows.Forms.TabPage();
			this.dgData = new System.Windows.Forms.DataGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tcMaterialBackList.SuspendLayout();
			this.tpMaterialBack.SuspendLayout();
			this.tpMaterialList.SuspendLayout();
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
			this.btnUpdate.Text = "修改";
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
			// tcMaterialBackList
			// 
			this.tcMaterialBackList.Controls.Add(this.tpMaterialBack);
			this.tcMaterialBackList.Controls.Add(this.tpMaterialList);
			this.tcMaterialBackList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMaterialBackList.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tcMaterialBackList.Location = new System.Drawing.Point(0, 27);
			this.tcMaterialBackList.Name = "tcMaterialBackList";
			this.tcMaterialBackList.SelectedIndex = 0;
			this.tcMaterialBackList.Size = new System.Drawing.Size(238, 217);
			this.tcMaterialBackList.TabIndex = 3;
			// 
			// tpMaterialBack
			// 
			this.tpMaterialBack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpMaterialBack.Controls.Add(this.rbMachining);
			this.tpMaterialBack.Controls.Add(this.rbProduction);
			this.tpMaterialBack.Controls.Add(this.tbLabelWidth);
			this.tpMaterialBack.Controls.Add(this.tbRemarks);
			this.tpMaterialBack.Controls.Add(this.label7);
			this.tpMaterialBack.Controls.Add(this.tbMaterialID);
			this.tpMaterialBack.Controls.Add(this.tbMaterialName);
			this.tpMaterialBack.Controls.Add(this.tbQuantity);
			this.tpMaterialBack.Controls.Add(this.tbLabelHeight);
			this.tpMaterialBack.Controls.Add(this.label6);
			this.tpMaterialBack.Controls.Add(this.label5);
			this.tpMaterialBack.Controls.Add(this.label4);
			this.tpMaterialBack.Controls.Add(this.label3);
			this.tpMaterialBack.Controls.Add(this.label2);
			this.tpMaterialBack.Controls.Add(this.cbQuantityUnitID);
			this.tpMaterialBack.Controls.Add(this.cbLabelHeightUnitID);
			this.tpMaterialBack.Controls.Add(this.cbLabelWidthUnitID);
			this.tpMaterialBack.Location = new System.Drawing.Point(4, 26);
			this.tpMaterialBack.Name = "tpMaterialBack";
			this.tpMaterialBack.Size = new System.Drawing.Size(230, 187);
			this.tpMaterialBack.Text = "回料";
			// 
			// rbMachining
			// 
			this.rbMachining.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.rbMachining.Location = new System.Drawing.Point(171, 101);
			this.rbMachining.Name = "rbMachining";
			this.rbMachining.Size = new System.Drawing.Size(58, 20);
			this.rbMachining.TabIndex = 164;
			this.rbMachining.Text = "加工";
			// 
			// rbProduction
			// 
			this.rbProduction.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.rbProduction.Location = new System.Drawing.Point(172, 133);
			this.rbProduction.Name = "rbProduction";
			this.rbProduction.Size = new System.Drawing.Size(58, 20);
			this.rbProduction.TabIndex = 163;
			this.rbProduction.Text = "剩料";
			// 
			// tbLabelWidth
			// 
			this.tbLabelWidth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbLabelWidth.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbLabelWidth.Location = new System.Drawing.Point(36, 66);
			this.tbLabelWidth.Name = "tbLabelWidth";
			this.tbLabelWidth.Size = new System.Drawing.Size(59, 23);
			this.tbLabelWidth.TabIndex = 150;
			this.tbLabelWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLabelWidth_KeyPress);
			// 
			// tbRemarks
			// 
			this.tbRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbRemarks.Location = new System.Drawing.Point(36, 161);
			this.tbRemarks.Name = "tbRemarks";
			this.tbRemarks.Size = new System.Drawing.Size(192, 23);
			this.tbRemarks.TabIndex = 155;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(-1, 167);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(39, 20);
			this.label7.Text = "備注";
			// 
			// tbMaterialID
			// 
			this.tbMaterialID.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMaterialID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMaterialID.Location = new System.Drawing.Point(36, 3);
			this.tbMaterialID.Name = "tbMaterialID";
			this.tbMaterialID.Size = new System.Drawing.Size(192, 23);
			this.tbMaterialID.TabIndex = 154;
			this.tbMaterialID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMaterialID_KeyPress);
			// 
			// tbMaterialName
			// 
			this.tbMaterialName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMaterialName.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMaterialName.Location = new System.Drawing.Point(36, 35);
			this.tbMaterialName.Name = "tbMaterialName";
			this.tbMaterialName.Size = new System.Drawing.Size(192, 23);
			this.tbMaterialName.TabIndex = 153;
			this.tbMaterialName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMaterialName_KeyPress);
			// 
			// tbQuantity
			// 
			this.tbQuantity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbQuantity.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbQuantity.Location = new System.Drawing.Point(36, 130);
			this.tbQuantity.Name = "tbQuantity";
			this.tbQuantity.Size = new System.Drawing.Size(59, 23);
			this.tbQuantity.TabIndex = 152;
			this.tbQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbQuantity_KeyPress);
			// 
			// tbLabelHeight
			// 
			this.tbLabelHeight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbLabelHeight.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbLabelHeight.Location = new System.Drawing.Point(36, 98);
			this.tbLabelHeight.Name = "tbLabelHeight";
			this.tbLabelHeight.Size = new System.Drawing.Size(59, 23);
			this.tbLabelHeight.TabIndex = 151;
			this.tbLabelHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLabelHeight_KeyPress);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(-1, 135);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(39, 20);
			this.label6.Text = "數量";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(-1, 103);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(39, 20);
			this.label5.Text = "長度";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-1, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 20);
			this.label4.Text = "封度";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-1, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 20);
			this.label3.Text = "名稱";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(-1, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 20);
			this.label2.Text = "物料";
			// 
			// cbQuantityUnitID
			// 
			this.cbQuantityUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbQuantityUnitID.Location = new System.Drawing.Point(95, 130);
			this.cbQuantityUnitID.Name = "cbQuantityUnitID";
			this.cbQuantityUnitID.Size = new System.Drawing.Size(69, 23);
			this.cbQuantityUnitID.TabIndex = 149;
			// 
			// cbLabelHeightUnitID
			// 
			this.cbLabelHeightUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbLabelHeightUnitID.Location = new System.Drawing.Point(95, 98);
			this.cbLabelHeightUnitID.Name = "cbLabelHeightUnitID";
			this.cbLabelHeightUnitID.Size = new System.Drawing.Size(69, 23);
			this.cbLabelHeightUnitID.TabIndex = 148;
			// 
			// cbLabelWidthUnitID
			// 
			this.cbLabelWidthUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbLabelWidthUnitID.Location = new System.Drawing.Point(95, 66);
			this.cbLabelWidthUnitID.Name = "cbLabelWidthUnitID";
			this.cbLabelWidthUnitID.Size = new System.Drawing.Size(69, 23);
			this.cbLabelWidthUnitID.TabIndex = 147;
			// 
			// tpMaterialList
			// 
			this.tpMaterialList.Controls.Add(this.dgData);
			this.tpMaterialList.Controls.Add(this.panel3);
			this.tpMaterialList.Location = new System.Drawing.Point(4, 26);
			this.tpMaterialList.Name = "tpMaterialList";
			this.tpMaterialList.Size = new System.Drawing.Size(230, 187);
			this.tpMaterialList.Text = "列表";
			// 
			// dgData
			// 
			this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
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
			this.btnDelete.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnDelete.Location = new System.Drawing.Point(168, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 20);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "刪除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// FrmMaterialBack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(238, 269);
			this.Controls.Add(this.tcMaterialBackList);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMaterialBack";
			this.Text = "回料記錄";
			this.Closed += new System.EventHandler(this.FrmMaterialBack_Closed);
			this.Load += new System.EventHandler(this.FrmMaterialBack_Load);
			this.OnThreadWebResult += new SystemLayer.ThreadWebResult(this.FrmMaterialBack_OnThreadWebResult);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMaterialBack_Closing);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tcMaterialBackList.ResumeLayout(false);
			this.tpMaterialBack.ResumeLayout(false);
			this.tpMaterialList.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Key of the record chosen for editing by a grid double-click; empty means none, and
		/// btnUpdate_Click refuses to send while it is empty.
		/// </summary>
		string m_sMaterialBackID = "";
		/// <summary>
		/// Number of the loaded work order, taken from the query reply, and used after a save to
		/// reload that order's list.
		/// </summary>
		string m_sWorkOrderNo="";
		/// <summary>
		/// ID of the loaded work order; 0 means no order is loaded, which blocks btnAppend_Click.
		/// </summary>
		int m_nWorkOrderID=0;
		/// <summary>
		/// Table bound to dgData by the last query reply; ClearControl empties its rows but keeps
		/// the object.
		/// </summary>
		DataTable m_dtMaterialBack=null;
		#region 窗體事件
		private void FrmMaterialBack_Load(object sender, System.EventArgs e)
		{
			// Two requests go out: the work order candidates (HandheldManager/PdaGetMaterialBackWorkOrder) and the unit
			// list (UnitsManager/GetData). Replies come in through FrmMaterialBack_OnThreadWebResult
			// in any order.
			Logic.Manager.CmdSet.Web_PdaGetMaterialBackWorkOrder(this.Handle);
			Logic.Manager.CmdSet.Web_GetData(this.Handle,emMainOperationFunction.UnitsManager,emCompressType.None,"");
		}
		/// <summary>
		/// Runs for every close, including btnExit_Click; the default button is No, and answering
		/// No cancels the close.
		/// </summary>
		private void FrmMaterialBack_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(MessageBox.Show("您確認退出此窗體？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
				{
					e.Cancel=true;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Restores the default cursor once the form is closed.
		/// </summary>
		private void FrmMaterialBack_Closed(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region WebService交互事件
		/// <summary>
		/// Replies are matched to this form by comparing args.Hwnd with its handle; replies for
		/// other windows are ignored, and a failed operation only shows its ReturnMsg.
		/// </summary>
		private void FrmMaterialBack_OnThreadWebResult(ArgsBase args)
		{
			if(args.Hwnd == this.Handle.ToInt32())
			{
				if(args.OperatorResult)
				{
					switch (args.MainOperationFunction) 
					{
						case emMainOperationFunction.UnitsManager:           //基層候選集
						switch (args.SubOperationFunction) 
						{
							case emSubOperationFunction.GetData:
								if(null!=args.ReturnData)
								{
									if(args.ReturnData.Tables.Count>0)
									{
										// The same unit table feeds all three unit combo boxes,
										// each preset to its own unit ID.
										this.cbLabelWidthUnitID.DataSource=args.ReturnData.Tables[0];
										this.cbLabelWidthUnitID.DisplayMember="UnitName";
										this.cbLabelWidthUnitID.ValueMember="ID";
										this.cbLabelWidthUnitID.SelectedValue=1;

										// A separate copy lets each combo box keep its own
										// selection instead of sharing a position on one table.
										this.cbLabelHeightUnitID.DataSource=args.ReturnData.Tables[0].Copy();
										this.cbLabelHeightUnitID.DisplayMember="UnitName";
										this.cbLabelHeightUnitID.ValueMember="ID";
										this.cbLabelHeightUnitID.SelectedValue=4;

										this.cbQuantityUnitID.DataSource=args.ReturnData.Tables[0].Copy();
										this.cbQuantityUnitID.DisplayMember="UnitName";
										this.cbQuantityUnitID.ValueMember="ID";
										this.cbQuantityUnitID.SelectedValue=13;
									}
								}
								break;
						}
						break;
						case emMainOperationFunction.HandheldManager:          //回料操作
						switch (args.SubOperationFunction) 
						{
							case emSubOperationFunction.PdaGetMaterialBackWorkOrder:
								if(null!=args.ReturnData)
								{
									if(args.ReturnData.Tables.Count>0)
									{
										// Work order number serves as both display and value,
										// since the query call takes the number.
										DataTable dtWorkOrder=args.ReturnData.Tables[0];
										
										this.cbWorkOrder.DataSource=dtWorkOrder;
										this.cbWorkOrder.DisplayMember="WorkOrderNo";
										this.cbWorkOrder.ValueMember="WorkOrderNo";

										// The first work order in the list is queried
										// automatically, so its records appear without user input.
										if(dtWorkOrder.Rows.Count>0)
										{
											Logic.Manager.CmdSet.Web_PdaGetWorkOrderMaterialBack(this.Handle,dtWorkOrder.Rows[0]["WorkOrderNo"].ToString());
										}
									}
								}
								
								break;
							case emSubOperationFunction.PdaGetWorkOrderMaterialBack:
								// A null result leaves the previous work order state cleared and
								// adding still blocked.
								m_dtMaterialBack=DataGridBindDataTable(dgData,args.ReturnData);
								if(null!=m_dtMaterialBack)
								{
									// args.m_sID carries the work order number and
									// args.ValueString its numeric ID, so both fields are set only
									// from a successful reply.
									cbWorkOrder.Text=m_sWorkOrderNo=args.m_sID;
									m_nWorkOrderID=Convert.ToInt32(args.ValueString);
									// Shows the list tab and enables adding now that
									// m_nWorkOrderID is set.
									tcMaterialBackList.SelectedIndex=1;
									btnAppend.Enabled=true;
								}

								break;
								
							case emSubOperationFunction.PdaSaveWorkOrderMaterialBack:
								ShowPrompt(args.ReturnMsg);
								// GetWorkOrder clears m_sWorkOrderNo through ClearControl before
								// the request, and the PdaGetWorkOrderMaterialBack reply sets it again.
								GetWorkOrder(m_sWorkOrderNo);
								// Returns to the entry tab after add, update or delete replies.
								tcMaterialBackList.SelectedIndex=0;
								break;
						}
						break;
					}
				
				}
				else
				{
					ShowError(args.ReturnMsg);
				}
			}
		}
		#endregion

		private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (char 13) in the work order box runs the same query as the search button.
			if(e.KeyChar==13)
			{
				PrepareGetWorkOrder();
			}		

		}
		/// <summary>
		/// Clears the work order fields before checking the text, so a blank entry leaves adding
		/// blocked; a non-blank entry is sent to GetWorkOrder.
		/// </summary>
		void PrepareGetWorkOrder()
		{
			string sWorkOrder=this.cbWorkOrder.Text.Trim();
			m_nWorkOrderID=0;
			m_sWorkOrderNo="";
			if(string.IsNullOrEmpty(sWorkOrder))
			{
				ShowError("請輸入工作單號！");
				cbWorkOrder.Focus();
			}
			else
			{
				GetWorkOrder(sWorkOrder);
			}
		}
		/// <summary>
		/// Clears the form and the loaded order first, so until the reply arrives m_nWorkOrderID is
		/// 0 and btnAppend_Click refuses to add.
		/// </summary>
		void GetWorkOrder(string sWorkOrder)
		{
			ClearControl();
			
			Logic.Manager.CmdSet.Web_PdaGetWorkOrderMaterialBack(this.Handle,sWorkOrder);
		}

		/// <summary>
		/// Resets entry fields, the grid rows and all three state fields; the type goes back to
		/// machining and editing is disabled until a new double-click.
		/// </summary>
		void ClearControl()
		{
			if(null!=m_dtMaterialBack)
			{
				m_dtMaterialBack.Clear();
			}

			this.tbMaterialID.Text="";
			this.tbMaterialName.Text="";

			this.tbLabelWidth.Text="";
			this.tbLabelHeight.Text="";
			this.tbQuantity.Text="";
			this.tbRemarks.Text="";
			
			rbMachining.Checked=true;

			btnUpdate.Enabled=false;
			
			m_nWorkOrderID=0;
			m_sWorkOrderNo=m_sMaterialBackID="";

		}

		
		#region button事件
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			PrepareGetWorkOrder();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

	
		/// <summary>
		/// Loads the grid's current row into the entry tab for editing, only if its QC confirmation
		/// column is empty; confirmed rows disable updating and show an error.
		/// </summary>
		private void dgData_DoubleClick(object sender, System.EventArgs e)
		{
			m_sMaterialBackID="";
			System.Data.DataRow dr=GetDataGridCurrentDataRow(sender,0,"序號=");
			if(null!=dr)
			{
				if(string.IsNullOrEmpty(dr["QC確認"].ToString()))
				{
					btnUpdate.Enabled=true;
					m_sMaterialBackID=dr["序號"].ToString();

					// Type value "1" selects machining; any other value selects the leftover radio
					// button, matching the 1 or 2 that the save handlers send.
					switch (dr["類型值"].ToString()) 
					{
						case "1":		//加工
							rbMachining.Checked=true;
							break;
						default:		//剩料
							rbProduction.Checked=true;
							break;
					}
					this.tbMaterialID.Text=dr["物料"].ToString();
					this.tbMaterialName.Text=dr["物料名稱"].ToString();
					this.tbLabelWidth.Text=dr["封度"].ToString();
					// Assigns the raw column value, so the unit combo boxes must already be bound
					// by the UnitsManager reply for the selection to take.
					this.cbLabelWidthUnitID.SelectedValue=dr["封度單位值"];
					this.tbLabelHeight.Text=dr["長度"].ToString();
					this.cbLabelHeightUnitID.SelectedValue=dr["長度單位值"];
					this.tbQuantity.Text=dr["數量"].ToString();
					this.cbQuantityUnitID.SelectedValue=dr["數量單位值"];

					this.tbRemarks.Text=dr["回料Remarks"].ToString();

					// Switches to the entry tab so the user can edit the loaded values.
					this.tcMaterialBackList.SelectedIndex=0;
				}
				else
				{
					btnUpdate.Enabled=false;
					ShowError("該回料QC已確認，不能修改！");
				}
				
			}
		}

		/// <summary>
		/// Focus and cell changes both call DataGridSelectFullRow, so the row under the cursor
		/// stays selected as a whole.
		/// </summary>
		private void dgData_GotFocus(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}

		private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}


		private void btnAppend_Click(object sender, System.EventArgs e)
		{
			// Adding needs a work order loaded by a successful query; m_nWorkOrderID is 0 until
			// the PdaGetWorkOrderMaterialBack reply sets it.
			if(m_nWorkOrderID>0)
			{
				// ValidUserEnter has already checked the three numeric texts with ValidDecimal
				// before they are converted below.
				if(ValidUserEnter())
				{
					string sParameter="";
					MaterialBackArgs args=new MaterialBackArgs();
					// Flag 1 marks an add; it carries the work order ID but no record ID.
					args.m_nFlag=1;
					args.m_nWorkOrderID=m_nWorkOrderID;
					args.m_sMaterialID=this.tbMaterialID.Text.Trim();
					args.m_sMaterialName=this.tbMaterialName.Text.Trim();

					if(rbMachining.Checked)
					{
						args.m_nBackType=1;		//加工
					}
					else
					{
						args.m_nBackType=2;		//剩料
					}

					sParameter=this.tbLabelWidth.Text.Trim();
					args.m_dLabelWidth=Convert.ToDecimal(sParameter);
					args.m_nLabelWidthUnitID=Convert.ToInt32(this.cbLabelWidthUnitID.SelectedValue);

					sParameter=this.tbLabelHeight.Text.Trim();
					args.m_dLabelHeight=Convert.ToDecimal(sParameter);
					args.m_nLabelHeightUnitID=Convert.ToInt32(this.cbLabelHeightUnitID.SelectedValue);

					sParameter=this.tbQuantity.Text.Trim();
					args.m_dQuantity=Convert.ToDecimal(sParameter);
					args.m_nQuantityUnitID=Convert.ToInt32(this.cbQuantityUnitID.SelectedValue);

					args.m_sProductRemarks=this.tbRemarks.Text.Trim();

					// The result arrives as a PdaSaveWorkOrderMaterialBack reply, which shows its
					// message and reloads the work order list.
					Logic.Manager.CmdSet.Web_PdaSaveWorkOrderMaterialBack(this.Handle,args);
				}
			}
			else
			{
				ShowError("請先輸入工作單并查詢！");
			}

		}

		/// <summary>
		/// Deletes the grid's current row, not the record chosen for editing; only rows with an
		/// empty QC confirmation can be deleted.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			System.Data.DataRow dr=GetDataGridCurrentDataRow(dgData,0,"序號=");
			if(null!=dr)
			{
				if(string.IsNullOrEmpty(dr["QC確認"].ToString()))
				{
					string sMaterialBackID=dr["序號"].ToString();

					if(DialogResult.Yes==ShowQuestion("確認","您要刪除序號為："+sMaterialBackID+"的數據嗎？"))
					{
						MaterialBackArgs args=new MaterialBackArgs();
						// Flag 3 marks a delete; only the record ID is filled in, converted from
						// the row's serial number text.
						args.m_nFlag=3;
						args.m_nID=Convert.ToInt32(sMaterialBackID);
						Logic.Manager.CmdSet.Web_PdaSaveWorkOrderMaterialBack(this.Handle,args);
					}
				}
				else
				{
					btnUpdate.Enabled=false;
					ShowError("該回料QC已確認，不能刪除！");
				}
			}
			else
			{
				ShowError("請先選擇一條記錄以便刪除！");
			}
		}
		#endregion

		#region 數據驗證
		/// <summary>
		/// Checks fields in screen order and stops at the first failure, showing its message and
		/// focusing that control; true only if every check passes. Example: filled material ID but
		/// blank name returns false with focus on the name box, and the width is never checked.
		/// </summary>
		public bool ValidUserEnter()
		{
			bool bFlag=true;
			string sParameter="";

			sParameter=this.tbMaterialID.Text.Trim();
			if (string.IsNullOrEmpty(sParameter))
			{
				bFlag=false;
				ShowError("請輸入物料！");
				tbMaterialID.Focus();
			}

			if(bFlag)
			{
				sParameter=this.tbMaterialName.Text.Trim();
				if (string.IsNullOrEmpty(sParameter))
				{
					bFlag=false;
					ShowError("請輸入物料名稱！");
					tbMaterialName.Focus();
				}
			}

			if(bFlag)
			{
				sParameter=this.tbLabelWidth.Text.Trim();
				if (string.IsNullOrEmpty(sParameter))
				{
					bFlag=false;
					ShowError("請輸入封度！");
					tbLabelWidth.Focus();			
				}
				else
				{
					if(!ValidDecimal(sParameter))
					{
						bFlag=false;
						ShowError("請輸入正確的封度！");
						tbLabelWidth.Focus();	
						tbLabelWidth.SelectAll();
					}
				}
			}

			if(bFlag)
			{
				// A unit counts as chosen only when the combo box has a selected index of 0 or
				// more.
				if(cbLabelWidthUnitID.SelectedIndex<0)
				{
					bFlag=false;
					ShowError("請選擇封度單位！");
					cbLabelWidthUnitID.Focus();	
				}
			}

			if(bFlag)
			{
				sParameter=this.tbLabelHeight.Text.Trim();
				if (string.IsNullOrEmpty(sParameter))
				{
					bFlag=false;
					ShowError("請輸入長度！");
					tbLabelHeight.Focus();			
				}
				else
				{
					if(!ValidDecimal(sParameter))
					{
						bFlag=false;
						ShowError("請輸入正確的長度！");
						tbLabelHeight.Focus();	
						tbLabelHeight.SelectAll();
					}
				}
			}
			if(bFlag)
			{
				if(cbLabelHeightUnitID.SelectedIndex<0)
				{
					bFlag=false;
					ShowError("請選擇長度單位！");
					cbLabelHeightUnitID.Focus();	
				}
			}
			if(bFlag)
			{
				sParameter=this.tbQuantity.Text.Trim();
				if (string.IsNullOrEmpty(sParameter))
				{
					bFlag=false;
					ShowError("請輸入數量！");
					tbQuantity.Focus();			
				}
				else
				{
					if(!ValidDecimal(sParameter))
					{
						bFlag=false;
						ShowError("請輸入正確的數量！");
						tbQuantity.Focus();	
						tbQuantity.SelectAll();
					}
				}
			}

			if(bFlag)
			{
				if(cbQuantityUnitID.SelectedIndex<0)
				{
					bFlag=false;
					ShowError("請選擇數量單位！");
					cbQuantityUnitID.Focus();	
				}
			}
			return bFlag;
		}
		#endregion

		#region 回車跳轉
		/// <summary>
		/// Sends flag 2 with the record ID picked by double-click and the edited fields; no work
		/// order ID is set for an update.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{

			if(!string.IsNullOrEmpty(m_sMaterialBackID))
			{

				if(ValidUserEnter())
				{
					
					string sParameter="";
					MaterialBackArgs args=new MaterialBackArgs();
					args.m_nFlag=2;
					args.m_nID=Convert.ToInt32(m_sMaterialBackID);

					args.m_sMaterialID=this.tbMaterialID.Text.Trim();
					args.m_sMaterialName=this.tbMaterialName.Text.Trim();

					if(rbMachining.Checked)
					{
						args.m_nBackType=1;		//加工
					}
					else
					{
						args.m_nBackType=2;		//剩料
					}

					sParameter=this.tbLabelWidth.Text.Trim();
					args.m_dLabelWidth=Convert.ToDecimal(sParameter);
					args.m_nLabelWidthUnitID=Convert.ToInt32(this.cbLabelWidthUnitID.SelectedValue);

					sParameter=this.tbLabelHeight.Text.Trim();
					args.m_dLabelHeight=Convert.ToDecimal(sParameter);
					args.m_nLabelHeightUnitID=Convert.ToInt32(this.cbLabelHeightUnitID.SelectedValue);

					sParameter=this.tbQuantity.Text.Trim();
					args.m_dQuantity=Convert.ToDecimal(sParameter);
					args.m_nQuantityUnitID=Convert.ToInt32(this.cbQuantityUnitID.SelectedValue);
					args.m_sProductRemarks=this.tbRemarks.Text.Trim();
					
					Logic.Manager.CmdSet.Web_PdaSaveWorkOrderMaterialBack(this.Handle,args);
					
					// The selection is cleared as soon as the request is sent, so another edit
					// needs a new double-click.
					m_sMaterialBackID="";
					btnUpdate.Enabled=false;
					
				}
			}
			else
			{
				ShowError("請先選擇一條記錄以進行修改！");
			}
			
			// Switches to the list tab whether or not validation passed or a record was selected.
			tcMaterialBackList.SelectedIndex=1;
		}

		/// <summary>
		/// The Enter-key handlers check one field each and, when it is valid, move focus to the
		/// next one: material ID to name to width, and width, length and quantity each to their
		/// unit box.
		/// </summary>
		private void tbMaterialID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				string sParameter="";
				sParameter=this.tbMaterialID.Text.Trim();
				if (string.IsNullOrEmpty(sParameter))
				{
					ShowError("請輸入物料！");
					tbMaterialID.Focus();
				}
				else
				{
					tbMaterialName.Focus();
				}
			}		
		}

		private void tbMaterialName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				string sParameter="";
				sParameter=this.tbMaterialName.Text.Trim();
				if (string.IsNullOrEmpty(sParameter))
				{
					ShowError("請輸入物料名稱！");
					tbMaterialID.Focus();
				}
				else
				{
					this.tbLabelWidth.Focus();
				}
			}		
		}

		private void tbLabelWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				string sParameter="";
				sParameter=this.tbLabelWidth.Text.Trim();

				if (string.IsNullOrEmpty(sParameter))
				{
					ShowError("請輸入封度！");
					tbLabelWidth.Focus();			
				}
				else
				{
					if(!ValidDecimal(sParameter))
					{
						ShowError("請輸入正確的封度！");
						tbLabelWidth.Focus();	
						tbLabelWidth.SelectAll();
					}
					else
					{
						this.cbLabelWidthUnitID.Focus();
					}
				}
			}		
		}

		private void tbLabelHeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				string sParameter="";
				sParameter=this.tbLabelHeight.Text.Trim();
				
				if (string.IsNullOrEmpty(sParameter))
				{
					ShowError("請輸入長度！");
					tbLabelHeight.Focus();			
				}
				else
				{
					if(!ValidDecimal(sParameter))
					{
						ShowError("請輸入正確的長度！");
						tbLabelHeight.Focus();	
						tbLabelHeight.SelectAll();
					}
					else
					{
						this.cbLabelHeightUnitID.Focus();
					}
				}
			}		
		}

		private void tbQuantity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar==13)
			{
				string sParameter="";
				sParameter=this.tbQuantity.Text.Trim();

				if (string.IsNullOrEmpty(sParameter))
				{
					ShowError("請輸入數量！");
					tbQuantity.Focus();			
				}
				else
				{
					if(!ValidDecimal(sParameter))
					{
						ShowError("請輸入正確的數量！");
						tbQuantity.Focus();	
						tbQuantity.SelectAll();
					}
					else
					{
						this.cbQuantityUnitID.Focus();
					}
				}
			}			
		}
		#endregion

		/// <summary>
		/// Scanned data is upper-cased into the material ID only while the entry tab (index 0) is
		/// showing; scans on the list tab are ignored.
		/// </summary>
		protected override void ProcessScanData(string sData)
		{
			if(0==tcMaterialBackList.SelectedIndex)
			{
				this.tbMaterialID.Text=sData.ToUpper();
			}
		}

	}
}
