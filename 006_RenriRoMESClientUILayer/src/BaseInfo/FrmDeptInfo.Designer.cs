namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmDeptInfo
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeptInfo));
            this.gpbDept = new System.Windows.Forms.GroupBox();
            this.advTDeptInfo = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.gpbDept.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.gpbDept);
            this.panel1.Controls.SetChildIndex(this.gpbDept, 0);
            this.panel1.Controls.SetChildIndex(this.splitter1, 0);
            // 
            // gpbDept
            // 
            this.gpbDept.Controls.Add(this.advTDeptInfo);
            this.gpbDept.Location = new System.Drawing.Point(26, 21);
            this.gpbDept.Name = "gpbDept";
            this.gpbDept.Size = new System.Drawing.Size(185, 263);
            this.gpbDept.TabIndex = 17;
            // 
            // advTDeptInfo
            // 
            this.advTDeptInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTDeptInfo.AllowDrop = true;
            this.advTDeptInfo.BackColor = System.Drawing.SystemColors.Window;
            this.advTDeptInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTDeptInfo.Location = new System.Drawing.Point(0, 0);
            this.advTDeptInfo.Name = "advTDeptInfo";
            this.advTDeptInfo.PathSeparator = ";";
            this.advTDeptInfo.Size = new System.Drawing.Size(179, 257);
            this.advTDeptInfo.TabIndex = 1;
            this.advTDeptInfo.Text = "advTree1";
            this.advTDeptInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.advTDeptInfo_AfterNodeSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 348);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // FrmDeptInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 411);
            this.EnableSearch = false;
            this.FunctionKind = RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.DeptManager;
            this.FunctionTitle = "部門信息管理";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyField = "部門編號";
            this.Name = "FrmDeptInfo";
            this.Text = "部門信息管理";
            this.Load += new System.EventHandler(this.FrmDeptInfo_Load);
            this.BeforeViewDetail += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeViewDetail(this.FrmDeptInfo_BeforeViewDetail);
            this.BeforeDelete += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeDelete(this.FrmDeptInfo_BeforeDelete);
            this.OnThreadWebResult += new RenriRo.MES.Client.ThreadWebResult(this.FrmDeptInfo_OnThreadWebResult);
            this.panel1.ResumeLayout(false);
            this.gpbDept.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gpbDept;
        private System.Windows.Forms.TreeView advTDeptInfo;
        private System.Windows.Forms.Splitter splitter1;
    }
}
