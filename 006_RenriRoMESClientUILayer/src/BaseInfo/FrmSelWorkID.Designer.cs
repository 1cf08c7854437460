using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer;
using System.Windows.Forms;
using RenriRo.MES.Client.UILayer.BaseInfo;
using base2 = RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
	public partial class FrmSelWorkID : base2.FrmBaseDialog
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupPanel1;

		private TreeView advTWorkName;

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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RenriRo.MES.Client.UILayer.BaseInfo.FrmSelWorkID));
			groupPanel1 = new System.Windows.Forms.GroupBox();
			advTWorkName = new TreeView();
			panelEx2.SuspendLayout();
			groupPanel1.SuspendLayout();
			SuspendLayout();
			BtnOk.Location = new System.Drawing.Point(82, 11);
			BtnCancel.Location = new System.Drawing.Point(264, 11);
			panelEx2.Controls.Add(groupPanel1);
			panelEx2.Size = new System.Drawing.Size(431, 309);
			groupPanel1.Controls.Add(advTWorkName);
			groupPanel1.Dock = DockStyle.Fill;
			groupPanel1.Location = new System.Drawing.Point(0, 0);
			groupPanel1.Name = "groupPanel1";
			groupPanel1.Size = new System.Drawing.Size(431, 309);
			groupPanel1.TabIndex = 0;
			groupPanel1.Text = "工序列表";
			advTWorkName.AccessibleRole = AccessibleRole.Outline;
			advTWorkName.AllowDrop = true;
			advTWorkName.BackColor = System.Drawing.SystemColors.Window;
			advTWorkName.Dock = DockStyle.Fill;
			advTWorkName.Location = new System.Drawing.Point(0, 0);
			advTWorkName.Name = "advTWorkName";
			advTWorkName.PathSeparator = ";";
			advTWorkName.Size = new System.Drawing.Size(425, 285);
			advTWorkName.TabIndex = 0;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(431, 390);
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			Name = "FrmSelWorkID";
			Text = "工序添加";
			Load += FrmSelWorkID_Load;
			base.OnThreadWebResult += FrmSelWorkID_OnThreadWebResult;
			panelEx2.ResumeLayout(false);
			groupPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
	
}
