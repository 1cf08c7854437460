using System;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer;
using WebService = RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.BaseInfo;
using base2 = RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
	public class FrmHaltReason : base2.FrmBaseBrowse
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RenriRo.MES.Client.UILayer.BaseInfo.FrmHaltReason));
			((System.ComponentModel.ISupportInitialize)customDisplay).BeginInit();
			SuspendLayout();
			panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			panel1.Size = new System.Drawing.Size(430, 363);
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(430, 394);
			base.EnableDelete = true;
			base.EnableEdit = true;
			base.EnableNew = true;
			base.FunctionKind = (WebService.emMainOperationFunction)7;
			base.FunctionTitle = "停機原因管理";
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyField = "序號";
			Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			Name = "FrmHaltReason";
			Text = "停機原因管理";
			base.BeforeViewDetail += FrmHaltReason_BeforeViewDetail;
			base.BeforeDelete += FrmHaltReason_BeforeDelete;
			((System.ComponentModel.ISupportInitialize)customDisplay).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public FrmHaltReason()
		{
			InitializeComponent();
		}

		private WebService.ArgsBase FrmHaltReason_BeforeDelete()
		{
			WebService.ArgsBase args = new WebService.HaltReasonArgs();
			((WebService.HaltReasonArgs)args).m_nID = Convert.ToInt32(base.ToDeleteKeyValue.ToString());
			return args;
		}

		private base2.FrmBaseEdit FrmHaltReason_BeforeViewDetail()
		{
			return new RenriRo.MES.Client.UILayer.BaseInfo.FrmHaltReasonEdit();
		}
	}
	
}
