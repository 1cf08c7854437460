using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer;
using WebService = RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.SystemLayer.WebService;
using System;
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Client.UILayer.BaseInfo;
using base2 = RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
	public class FrmIdentityInfo : base2.FrmBaseBrowse
	{
		private System.ComponentModel.IContainer components;

		private Splitter splitter1;

		private Splitter splitter2;

		private Splitter splitter3;

		private System.Windows.Forms.Panel panelEx5;

		private TabControl tabControl2;

		private TabPage tabPage1;

		public System.Windows.Forms.DataGridView dgvUserInfo;

		private System.Windows.Forms.Panel pnlFuncStock;

		private TabControl tabControl1;

		private TabPage tabPage2;

		private TabPage tpWarehouse;

		private TabPage tpDepartment;

		private TabPage tpBillType;

		private TreeView advTFunInfo;

		private TreeView advTtvStock;

		private TreeView advTDeptInfo;

		private TreeView advTBillType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RenriRo.MES.Client.UILayer.BaseInfo.FrmIdentityInfo));
			splitter1 = new Splitter();
			splitter2 = new Splitter();
			splitter3 = new Splitter();
			panelEx5 = new System.Windows.Forms.Panel();
			tabControl2 = new TabControl();
			tabPage1 = new TabPage();
			dgvUserInfo = new System.Windows.Forms.DataGridView();
			pnlFuncStock = new System.Windows.Forms.Panel();
			tabControl1 = new TabControl();
			tabPage2 = new TabPage();
			advTFunInfo = new TreeView();
			tpWarehouse = new TabPage();
			advTtvStock = new TreeView();
			tpDepartment = new TabPage();
			advTDeptInfo = new TreeView();
			tpBillType = new TabPage();
			advTBillType = new TreeView();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)customDisplay).BeginInit();
			panelEx5.SuspendLayout();
			tabControl2.SuspendLayout();
			tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvUserInfo).BeginInit();
			pnlFuncStock.SuspendLayout();
			tabControl1.SuspendLayout();
			tabPage2.SuspendLayout();
			tpWarehouse.SuspendLayout();
			tpDepartment.SuspendLayout();
			tpBillType.SuspendLayout();
			SuspendLayout();
			panel1.Controls.Add(pnlFuncStock);
			panel1.Controls.Add(panelEx5);
			panel1.Controls.Add(splitter3);
			panel1.Controls.Add(splitter2);
			panel1.Controls.Add(splitter1);
			panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			panel1.Size = new System.Drawing.Size(1060, 535);
			panel1.Controls.SetChildIndex(splitter1, 0);
			panel1.Controls.SetChildIndex(splitter2, 0);
			panel1.Controls.SetChildIndex(splitter3, 0);
			panel1.Controls.SetChildIndex(panelEx5, 0);
			panel1.Controls.SetChildIndex(pnlFuncStock, 0);
			splitter1.Location = new System.Drawing.Point(0, 0);
			splitter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(3, 535);
			splitter1.TabIndex = 18;
			splitter1.TabStop = false;
			splitter2.Location = new System.Drawing.Point(3, 0);
			splitter2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			splitter2.Name = "splitter2";
			splitter2.Size = new System.Drawing.Size(3, 535);
			splitter2.TabIndex = 23;
			splitter2.TabStop = false;
			splitter3.Location = new System.Drawing.Point(6, 0);
			splitter3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			splitter3.Name = "splitter3";
			splitter3.Size = new System.Drawing.Size(3, 535);
			splitter3.TabIndex = 29;
			splitter3.TabStop = false;
			panelEx5.Controls.Add(tabControl2);
			panelEx5.Location = new System.Drawing.Point(31, 182);
			panelEx5.Name = "panelEx5";
			panelEx5.Size = new System.Drawing.Size(440, 249);
			panelEx5.TabIndex = 36;
			tabControl2.Controls.Add(tabPage1);
			tabControl2.Dock = DockStyle.Fill;
			tabControl2.Location = new System.Drawing.Point(0, 0);
			tabControl2.Name = "tabControl2";
			tabControl2.SelectedIndex = 0;
			tabControl2.Size = new System.Drawing.Size(440, 249);
			tabControl2.TabIndex = 0;
			tabPage1.Controls.Add(dgvUserInfo);
			tabPage1.Location = new System.Drawing.Point(4, 24);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(432, 221);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "用戶信息";
			tabPage1.UseVisualStyleBackColor = true;
			dgvUserInfo.AllowUserToAddRows = false;
			dgvUserInfo.AllowUserToDeleteRows = false;
			dgvUserInfo.BackgroundColor = System.Drawing.Color.FromArgb(194, 217, 247);
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			dgvUserInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			dgvUserInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvUserInfo.Dock = DockStyle.Fill;
			dgvUserInfo.Location = new System.Drawing.Point(3, 3);
			dgvUserInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			dgvUserInfo.Name = "dgvUserInfo";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			dgvUserInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			dgvUserInfo.RowHeadersWidth = 30;
			dgvUserInfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			dgvUserInfo.RowTemplate.Height = 21;
			dgvUserInfo.RowTemplate.ReadOnly = true;
			dgvUserInfo.Size = new System.Drawing.Size(426, 215);
			dgvUserInfo.TabIndex = 28;
			pnlFuncStock.Controls.Add(tabControl1);
			pnlFuncStock.Location = new System.Drawing.Point(505, 38);
			pnlFuncStock.Name = "pnlFuncStock";
			pnlFuncStock.Size = new System.Drawing.Size(422, 278);
			pnlFuncStock.TabIndex = 37;
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tpWarehouse);
			tabControl1.Controls.Add(tpDepartment);
			tabControl1.Controls.Add(tpBillType);
			tabControl1.Dock = DockStyle.Fill;
			tabControl1.Location = new System.Drawing.Point(0, 0);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(422, 278);
			tabControl1.TabIndex = 0;
			tabPage2.Controls.Add(advTFunInfo);
			tabPage2.Location = new System.Drawing.Point(4, 24);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(414, 250);
			tabPage2.TabIndex = 0;
			tabPage2.Text = "功能";
			tabPage2.UseVisualStyleBackColor = true;
			advTFunInfo.Dock = DockStyle.Fill;
			advTFunInfo.Location = new System.Drawing.Point(3, 3);
			advTFunInfo.Name = "advTFunInfo";
			advTFunInfo.Size = new System.Drawing.Size(408, 244);
			advTFunInfo.TabIndex = 0;
			tpWarehouse.Controls.Add(advTtvStock);
			tpWarehouse.Location = new System.Drawing.Point(4, 24);
			tpWarehouse.Name = "tpWarehouse";
			tpWarehouse.Padding = new System.Windows.Forms.Padding(3);
			tpWarehouse.Size = new System.Drawing.Size(414, 250);
			tpWarehouse.TabIndex = 1;
			tpWarehouse.Text = "倉庫";
			tpWarehouse.UseVisualStyleBackColor = true;
			advTtvStock.Dock = DockStyle.Fill;
			advTtvStock.Location = new System.Drawing.Point(3, 3);
			advTtvStock.Name = "advTtvStock";
			advTtvStock.Size = new System.Drawing.Size(408, 244);
			advTtvStock.TabIndex = 0;
			tpDepartment.Controls.Add(advTDeptInfo);
			tpDepartment.Location = new System.Drawing.Point(4, 24);
			tpDepartment.Name = "tpDepartment";
			tpDepartment.Padding = new System.Windows.Forms.Padding(3);
			tpDepartment.Size = new System.Drawing.Size(414, 250);
			tpDepartment.TabIndex = 2;
			tpDepartment.Text = "部門";
			tpDepartment.UseVisualStyleBackColor = true;
			advTDeptInfo.Dock = DockStyle.Fill;
			advTDeptInfo.Location = new System.Drawing.Point(3, 3);
			advTDeptInfo.Name = "advTDeptInfo";
			advTDeptInfo.Size = new System.Drawing.Size(408, 244);
			advTDeptInfo.TabIndex = 0;
			tpBillType.Controls.Add(advTBillType);
			tpBillType.Location = new System.Drawing.Point(4, 24);
			tpBillType.Name = "tpBillType";
			tpBillType.Padding = new System.Windows.Forms.Padding(3);
			tpBillType.Size = new System.Drawing.Size(414, 250);
			tpBillType.TabIndex = 3;
			tpBillType.Text = "單據類型";
			tpBillType.UseVisualStyleBackColor = true;
			advTBillType.Dock = DockStyle.Fill;
			advTBillType.Location = new System.Drawing.Point(3, 3);
			advTBillType.Name = "advTBillType";
			advTBillType.Size = new System.Drawing.Size(408, 244);
			advTBillType.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1060, 566);
			base.EnableSearch = false;
			base.FunctionKind = (emMainOperationFunction)12;
			base.FunctionTitle = "身份配置";
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyField = "身份ID";
			Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			Name = "FrmIdentityInfo";
			Text = "身份配置";
			Load += FrmIdentityInfo_Load;
			base.BeforeViewDetail += FrmIdentityInfo_BeforeViewDetail;
			base.OnSelectRow += FrmIdentityInfo_OnSelectRow;
			base.BeforeDelete += FrmIdentityInfo_BeforeDelete;
			base.OnThreadWebResult += FrmIdentityInfo_OnThreadWebResult;
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)customDisplay).EndInit();
			panelEx5.ResumeLayout(false);
			tabControl2.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvUserInfo).EndInit();
			pnlFuncStock.ResumeLayout(false);
			tabControl1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			tpWarehouse.ResumeLayout(false);
			tpDepartment.ResumeLayout(false);
			tpBillType.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		public FrmIdentityInfo()
		{
			InitializeComponent();
			tpWarehouse.Parent = tpBillType.Parent = null;
			tpDepartment.Parent = null;
		}

		private void FrmIdentityInfo_Load(object sender, EventArgs e)
		{
			try
			{
				pnlFuncStock.Parent = panel1;
				pnlFuncStock.Dock = DockStyle.Right;
				splitter1.Parent = panel1;
				splitter1.Dock = DockStyle.Right;
				splitter1.Left = 0;
				splitter2.Dock = DockStyle.Bottom;
				splitter2.Parent = panel1;
				panelEx5.Parent = panel1;
				panelEx5.Dock = DockStyle.Bottom;
				splitter3.Parent = panelEx5;
				splitter3.Dock = DockStyle.Bottom;
				splitter2.Height = splitter3.Height = 3; // Mono's Splitter keeps its designer height (535) when docked Bottom
				tabControl1.SelectedIndex = 0;
				panel1.Controls.SetChildIndex(dataGridView1, 0);
				panel1.Controls.SetChildIndex(splitter1, 99);
				panel1.Controls.SetChildIndex(pnlFuncStock, 98);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private base2.FrmBaseEdit FrmIdentityInfo_BeforeViewDetail()
		{
			return new RenriRo.MES.Client.UILayer.BaseInfo.FrmIdentityEdit();
		}

		private ArgsBase FrmIdentityInfo_BeforeDelete()
		{
			if (dataGridView1.CurrentRow == null)
			{
				return null;
			}
			IdentityArgs identityArgs = new IdentityArgs();
			identityArgs.IdentityID = Convert.ToInt32(ToDeleteKeyValue.ToString());
			identityArgs.IdentityName = dataGridView1.CurrentRow.Cells["身份名稱"].Value.ToString();
			return identityArgs;
		}

		private void FrmIdentityInfo_OnSelectRow(DataGridViewRow SelectedRow)
		{
			try
			{
				CmdSet.Web_GetData(base.Handle, (emMainOperationFunction)10, (WebService.emCompressType)0, SelectedRow.Cells["身份ID"].Value.ToString(), Tag.ToString());
				CmdSet.Web_GetData(base.Handle, (emMainOperationFunction)14, (WebService.emCompressType)0, SelectedRow.Cells["身份ID"].Value.ToString(), Tag.ToString());
				CmdSet.Web_GetUserInfoByIdentityID(base.Handle, SelectedRow.Cells["身份ID"].Value.ToString());
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			IsBusy = true;
		}

		private void FrmIdentityInfo_OnThreadWebResult(bool InvokeResult, ArgsBase args)
		{
			try
			{
				if (args.MainOperationFunction == (emMainOperationFunction)10 && args.SubOperationFunction == (emSubOperationFunction)1)
				{
					advTFunInfo.Nodes.Clear();
					if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
					{
						SetAdvTree.AddAdvTree(advTFunInfo, "", null, args.ReturnData.Tables[0], false);
						if (advTFunInfo.Nodes.Count > 0)
						{
							advTFunInfo.ExpandAll();
							advTFunInfo.SelectedNode = advTFunInfo.Nodes[0];
						}
					}
				}
				if (args.MainOperationFunction == (emMainOperationFunction)13 && args.SubOperationFunction == (emSubOperationFunction)1)
				{
					advTtvStock.Nodes.Clear();
					if (args.ReturnData != null && args.ReturnData.Tables.Count > 0 && args.ReturnData.Tables[0].Rows.Count > 0)
					{
						SetAdvTree.AddAdvTree(advTtvStock, "", null, args.ReturnData.Tables[0], false);
						if (advTtvStock.Nodes.Count > 0)
						{
							advTtvStock.ExpandAll();
							advTtvStock.SelectedNode = advTtvStock.Nodes[0];
						}
					}
				}
				if (args.MainOperationFunction == (emMainOperationFunction)14 && args.SubOperationFunction == (emSubOperationFunction)1)
				{
					advTDeptInfo.Nodes.Clear();
					if (args.ReturnData != null && args.ReturnData.Tables.Count > 0 && args.ReturnData.Tables[0].Rows.Count > 0)
					{
						SetAdvTree.AddAdvTree(advTDeptInfo, "0", null, args.ReturnData.Tables[0], false);
						if (advTDeptInfo.Nodes.Count > 0)
						{
							advTDeptInfo.ExpandAll();
							advTDeptInfo.SelectedNode = advTDeptInfo.Nodes[0];
						}
					}
				}
				if (args.MainOperationFunction == (emMainOperationFunction)12 && args.SubOperationFunction == (emSubOperationFunction)45 && args.ReturnData != null && args.ReturnData.Tables.Count > 0)
				{
					dgvUserInfo.DataSource = args.ReturnData.Tables[0];
				}
				if (args.MainOperationFunction == (emMainOperationFunction)16 && args.SubOperationFunction == (emSubOperationFunction)1)
				{
					advTBillType.Nodes.Clear();
					if (args.ReturnData != null && args.ReturnData.Tables.Count > 0 && args.ReturnData.Tables[0].Rows.Count > 0)
					{
						SetAdvTree.AddAdvTree(advTBillType, "", null, args.ReturnData.Tables[0], false);
						if (advTBillType.Nodes.Count > 0)
						{
							advTBillType.ExpandAll();
							advTBillType.SelectedNode = advTBillType.Nodes[0];
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		protected override void OnEditButoonClick()
		{
			try
			{
				if (dataGridView1.CurrentRow.Cells["身份名稱"].Value.ToString() == "超級管理員")
				{
					MessageBox.Show("對不起，超級管理員的信息不能修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					base.OnEditButoonClick();
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void OnDeleteButtonClick(bool IsConfirm)
		{
			try
			{
				if (dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.Cells["身份名稱"].Value.ToString() == "超級管理員")
				{
					MessageBox.Show("對不起，超級管理員的信息不能刪除！", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					base.OnDeleteButtonClick(IsConfirm);
				}
			}
			catch (Exception)
			{
			}
		}
	}
	
}
