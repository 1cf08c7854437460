using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmProcess
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcess));
            ((System.ComponentModel.ISupportInitialize)(this.customDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Size = new System.Drawing.Size(430, 363);
            // 
            // FrmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 394);
            this.EnableDelete = true;
            this.EnableEdit = true;
            this.EnableNew = true;
            this.FunctionKind = emMainOperationFunction.WorkProcess;
            this.FunctionTitle = "工藝信息管理";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyField = "序號";
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmProcess";
            this.Text = "工藝信息管理";
            this.BeforeViewDetail += new Delegate_BeforeViewDetail(this.FrmProcess_BeforeViewDetail);
            this.BeforeDelete += new Delegate_BeforeDelete(this.FrmProcess_BeforeDelete);
            ((System.ComponentModel.ISupportInitialize)(this.customDisplay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
