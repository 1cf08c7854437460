namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmSelDeptID
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelDeptID));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.advTDeptInfo = new System.Windows.Forms.TreeView();
            this.tvDeptInfo = new System.Windows.Forms.TreeView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.advTDeptInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.advTDeptInfo);
            this.groupBox1.Controls.Add(this.tvDeptInfo);
            this.groupBox1.Location = new System.Drawing.Point(8, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(449, 303);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "部門明細";
            // 
            // advTDeptInfo
            // 
            this.advTDeptInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTDeptInfo.AllowDrop = true;
            this.advTDeptInfo.BackColor = System.Drawing.SystemColors.Window;
            this.advTDeptInfo.Controls.Add(this.treeView1);
            this.advTDeptInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTDeptInfo.Location = new System.Drawing.Point(3, 17);
            this.advTDeptInfo.Name = "advTDeptInfo";
            this.advTDeptInfo.PathSeparator = ";";
            this.advTDeptInfo.Size = new System.Drawing.Size(443, 283);
            this.advTDeptInfo.TabIndex = 4;
            this.advTDeptInfo.Text = "advTree1";
            // 
            // tvDeptInfo
            // 
            this.tvDeptInfo.Location = new System.Drawing.Point(36, 38);
            this.tvDeptInfo.Name = "tvDeptInfo";
            this.tvDeptInfo.Size = new System.Drawing.Size(361, 236);
            this.tvDeptInfo.TabIndex = 2;
            this.tvDeptInfo.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(259, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(117, 350);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "確定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(41, 23);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(361, 236);
            this.treeView1.TabIndex = 3;
            this.treeView1.Visible = false;
            // 
            // FrmSelDeptID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 378);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelDeptID";
            this.Text = "FrmSelDeptID";
            this.Load += new System.EventHandler(this.FrmSelDeptID_Load);
            this.OnThreadWebResult += new RenriRo.MES.Client.ThreadWebResult(this.FrmSelDeptID_OnThreadWebResult);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.groupBox1.ResumeLayout(false);
            this.advTDeptInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView advTDeptInfo;
        private System.Windows.Forms.TreeView tvDeptInfo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TreeView treeView1;
    }
}
