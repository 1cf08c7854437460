namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmHaltReasonEdit
    {
        /// <summary>
        /// 必需的設計器變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 設計器支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHaltReasonEdit));
            this.tbHaltReason = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(280, 10);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 98);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Size = new System.Drawing.Size(458, 58);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(120, 10);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(14, 10);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbHaltReason);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(458, 98);
            // 
            // tbHaltReason
            // 
            this.tbHaltReason.Location = new System.Drawing.Point(100, 40);
            this.tbHaltReason.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbHaltReason.Name = "tbHaltReason";
            this.tbHaltReason.Size = new System.Drawing.Size(322, 21);
            this.tbHaltReason.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "停機原因";
            // 
            // FrmHaltReasonEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 213); // 57 more for FrmBase's header
            this.FunctionKind = RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.HaltReason;
            this.FunctionTitle = "停機原因";
            this.HaveEditRight = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmHaltReasonEdit";
            this.Text = "停機原因";
            this.BeforeSaveData += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeSaveData(this.FrmHaltReasonEdit_BeforeSaveData);
            this.BeforeDataLoaded += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeLoadData(this.FrmHaltReasonEdit_BeforeDataLoaded);
            this.OnCheckInput += new RenriRo.MES.Client.UILayer.Base.Delegate_OnCheckInput(this.FrmHaltReasonEdit_OnCheckInput);
            this.AfterDataLoaded += new RenriRo.MES.Client.UILayer.Base.Delegate_AfterDataLoaded(this.FrmHaltReasonEdit_AfterDataLoaded);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbHaltReason;
        private System.Windows.Forms.Label label2;

    }
}
