namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmMasterFileProcessEdit
    {
        /// <summary>
        /// 設計器生成的變量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該釋放託管資源，為 true；否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 組件設計器生成的代碼

        /// <summary>
        /// 設計器支持所需的方法 - 不要
        /// 使用代碼編輯器修改此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMasterFileProcessEdit));
            this.clbProcess = new System.Windows.Forms.CheckedListBox();
            this.clbMachines = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudProcessSerial = new System.Windows.Forms.NumericUpDown();
            this.lblMasterFileNo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessSerial)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(280, 10);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 387);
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
            this.groupBox1.Controls.Add(this.lblMasterFileNo);
            this.groupBox1.Controls.Add(this.nudProcessSerial);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.clbMachines);
            this.groupBox1.Controls.Add(this.clbProcess);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(458, 387);
            // 
            // clbProcess
            // 
            this.clbProcess.FormattingEnabled = true;
            this.clbProcess.Location = new System.Drawing.Point(14, 87);
            this.clbProcess.Name = "clbProcess";
            this.clbProcess.Size = new System.Drawing.Size(205, 292);
            this.clbProcess.TabIndex = 0;
            // 
            // clbMachines
            // 
            this.clbMachines.FormattingEnabled = true;
            this.clbMachines.Location = new System.Drawing.Point(239, 87);
            this.clbMachines.Name = "clbMachines";
            this.clbMachines.Size = new System.Drawing.Size(205, 292);
            this.clbMachines.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "生產工藝：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(239, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "生產機臺：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(336, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "工序：";
            // 
            // nudProcessSerial
            // 
            this.nudProcessSerial.Location = new System.Drawing.Point(380, 19);
            this.nudProcessSerial.Name = "nudProcessSerial";
            this.nudProcessSerial.Size = new System.Drawing.Size(64, 21);
            this.nudProcessSerial.TabIndex = 5;
            // 
            // lblMasterFileNo
            // 
            this.lblMasterFileNo.AutoSize = true;
            this.lblMasterFileNo.Location = new System.Drawing.Point(14, 22);
            this.lblMasterFileNo.Name = "lblMasterFileNo";
            this.lblMasterFileNo.Size = new System.Drawing.Size(96, 15);
            this.lblMasterFileNo.TabIndex = 6;
            this.lblMasterFileNo.Text = "MasterFile No：";
            // 
            // FrmMasterFileProcessEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 445);
            this.FunctionKind = RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.MasterFileProcess;
            this.FunctionTitle = "工序信息";
            this.HaveEditRight = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmMasterFileProcessEdit";
            this.Text = "工序信息";
            this.BeforeSaveData += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeSaveData(this.FrmMasterFileProcessEdit_BeforeSaveData);
            this.BeforeDataLoaded += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeLoadData(this.FrmMasterFileProcessEdit_BeforeDataLoaded);
            this.OnCheckInput += new RenriRo.MES.Client.UILayer.Base.Delegate_OnCheckInput(this.FrmMasterFileProcessEdit_OnCheckInput);
            this.AfterDataLoaded += new RenriRo.MES.Client.UILayer.Base.Delegate_AfterDataLoaded(this.FrmMasterFileProcessEdit_AfterDataLoaded);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudProcessSerial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbProcess;
        private System.Windows.Forms.CheckedListBox clbMachines;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudProcessSerial;
        private System.Windows.Forms.Label lblMasterFileNo;
    }
}
