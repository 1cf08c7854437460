namespace RenriRo.MES.Client.UILayer
{
    partial class FrmLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.imgOK = new System.Windows.Forms.PictureBox();
            this.imgCancel = new System.Windows.Forms.PictureBox();
            this.imgSetting = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmbUserName = new System.Windows.Forms.ComboBox();
            this.cbPW = new System.Windows.Forms.CheckBox();
            this.combLink = new System.Windows.Forms.ComboBox();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.tbPasswd = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgOK
            // 
            this.imgOK.BackColor = System.Drawing.Color.Transparent;
            this.imgOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgOK.Image = global::RenriRo.MES.Client.Properties.Resources.ok1;
            this.imgOK.Location = new System.Drawing.Point(383, 328);
            this.imgOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgOK.Name = "imgOK";
            this.imgOK.Size = new System.Drawing.Size(58, 29);
            this.imgOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgOK.TabIndex = 18;
            this.imgOK.TabStop = false;
            this.imgOK.Click += new System.EventHandler(this.imgOK_Click);
            // 
            // imgCancel
            // 
            this.imgCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgCancel.Image = global::RenriRo.MES.Client.Properties.Resources.cancel1;
            this.imgCancel.Location = new System.Drawing.Point(448, 328);
            this.imgCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgCancel.Name = "imgCancel";
            this.imgCancel.Size = new System.Drawing.Size(58, 29);
            this.imgCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCancel.TabIndex = 19;
            this.imgCancel.TabStop = false;
            this.imgCancel.Click += new System.EventHandler(this.imgCancel_Click);
            // 
            // imgSetting
            // 
            this.imgSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgSetting.Image = global::RenriRo.MES.Client.Properties.Resources.setting1;
            this.imgSetting.Location = new System.Drawing.Point(512, 328);
            this.imgSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.imgSetting.Name = "imgSetting";
            this.imgSetting.Size = new System.Drawing.Size(58, 29);
            this.imgSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgSetting.TabIndex = 20;
            this.imgSetting.TabStop = false;
            this.imgSetting.Click += new System.EventHandler(this.imgSetting_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::RenriRo.MES.Client.Properties.Resources.NEWLOGIN1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(786, 541);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // cmbUserName
            // 
            this.cmbUserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUserName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUserName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbUserName.FormattingEnabled = true;
            this.cmbUserName.Location = new System.Drawing.Point(379, 218);
            this.cmbUserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Size = new System.Drawing.Size(207, 23);
            this.cmbUserName.TabIndex = 34;
            this.cmbUserName.SelectedIndexChanged += new System.EventHandler(this.cmbUserName_SelectedIndexChanged);
            this.cmbUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbUserName_KeyDown);
            this.cmbUserName.TextChanged += new System.EventHandler(this.cmbUserName_TextChanged);
            // 
            // cbPW
            // 
            this.cbPW.AutoSize = true;
            this.cbPW.BackColor = System.Drawing.Color.Transparent;
            this.cbPW.ForeColor = System.Drawing.Color.Black;
            this.cbPW.Location = new System.Drawing.Point(533, 304);
            this.cbPW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbPW.Name = "cbPW";
            this.cbPW.Size = new System.Drawing.Size(74, 19);
            this.cbPW.TabIndex = 33;
            this.cbPW.Text = "記住密碼";
            this.cbPW.UseVisualStyleBackColor = false;
            this.cbPW.Visible = false;
            // 
            // combLink
            // 
            this.combLink.Items.AddRange(new object[] {
            "（當前）"});
            this.combLink.Location = new System.Drawing.Point(379, 299);
            this.combLink.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.combLink.Name = "combLink";
            this.combLink.Size = new System.Drawing.Size(149, 23);
            this.combLink.TabIndex = 32;
            // 
            // cmbLang
            // 
            this.cmbLang.AllowDrop = true;
            this.cmbLang.Items.AddRange(new object[] {
            "繁體中文",
            "簡體中文",
            "English"});
            this.cmbLang.Location = new System.Drawing.Point(379, 271);
            this.cmbLang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.Size = new System.Drawing.Size(149, 23);
            this.cmbLang.TabIndex = 31;
            // 
            // tbPasswd
            // 
            this.tbPasswd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPasswd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbPasswd.Location = new System.Drawing.Point(379, 246);
            this.tbPasswd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPasswd.Name = "tbPasswd";
            this.tbPasswd.PasswordChar = '*';
            this.tbPasswd.Size = new System.Drawing.Size(207, 21);
            this.tbPasswd.TabIndex = 30;
            this.tbPasswd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPasswd_KeyDown);
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(786, 541);
            this.Controls.Add(this.cmbUserName);
            this.Controls.Add(this.cbPW);
            this.Controls.Add(this.combLink);
            this.Controls.Add(this.cmbLang);
            this.Controls.Add(this.tbPasswd);
            this.Controls.Add(this.imgOK);
            this.Controls.Add(this.imgSetting);
            this.Controls.Add(this.imgCancel);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmLogin";
            this.ShowHeader = false;
            this.ShowInTaskbar = true;
            this.OnWebServiceTimeOut += new RenriRo.MES.Client.UILayer.Base.Delegate_OnWebServiceTimeOut(this.FrmLogin_OnWebServiceTimeOut);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLogin_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLogin_FormClosed);
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.OnThreadWebResult += new ThreadWebResult(this.FrmLogin_OnThreadWebResult);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.imgCancel, 0);
            this.Controls.SetChildIndex(this.imgSetting, 0);
            this.Controls.SetChildIndex(this.imgOK, 0);
            this.Controls.SetChildIndex(this.tbPasswd, 0);
            this.Controls.SetChildIndex(this.cmbLang, 0);
            this.Controls.SetChildIndex(this.combLink, 0);
            this.Controls.SetChildIndex(this.cbPW, 0);
            this.Controls.SetChildIndex(this.cmbUserName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imgOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FrmLoginProgress frmLoginProgress = new FrmLoginProgress();
        private System.Windows.Forms.PictureBox imgOK;
        private System.Windows.Forms.PictureBox imgCancel;
        private System.Windows.Forms.PictureBox imgSetting;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox cmbUserName;
        private System.Windows.Forms.CheckBox cbPW;
        private System.Windows.Forms.ComboBox combLink;
        private System.Windows.Forms.ComboBox cmbLang;
        private System.Windows.Forms.TextBox tbPasswd;
        private System.Collections.Generic.Dictionary<string, global::User> users = new System.Collections.Generic.Dictionary<string, global::User>();
    }
}
