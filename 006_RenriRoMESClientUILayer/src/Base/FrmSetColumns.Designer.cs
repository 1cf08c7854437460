namespace RenriRo.MES.Client.UILayer.Base
{
    partial class FrmSetColumns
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetColumns));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lv_SourceFields = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lv_DestFields = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btn_ToRight = new System.Windows.Forms.Button();
            this.btn_ToLeft = new System.Windows.Forms.Button();
            this.btn_MoveUp = new System.Windows.Forms.Button();
            this.btn_MoveDown = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.Size = new System.Drawing.Size(510, 274);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lv_SourceFields);
            this.groupBox1.Location = new System.Drawing.Point(12, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(191, 228);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可供選擇字段";
            // 
            // lv_SourceFields
            // 
            this.lv_SourceFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv_SourceFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_SourceFields.FullRowSelect = true;
            this.lv_SourceFields.Location = new System.Drawing.Point(3, 17);
            this.lv_SourceFields.Name = "lv_SourceFields";
            this.lv_SourceFields.Size = new System.Drawing.Size(185, 208);
            this.lv_SourceFields.TabIndex = 0;
            this.lv_SourceFields.UseCompatibleStateImageBehavior = false;
            this.lv_SourceFields.View = System.Windows.Forms.View.Details;
            this.lv_SourceFields.DoubleClick += new System.EventHandler(this.btn_ToRight_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "字段名稱";
            this.columnHeader1.Width = 159;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lv_DestFields);
            this.groupBox2.Location = new System.Drawing.Point(295, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 228);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可供選擇字段";
            // 
            // lv_DestFields
            // 
            this.lv_DestFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lv_DestFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_DestFields.FullRowSelect = true;
            this.lv_DestFields.Location = new System.Drawing.Point(3, 17);
            this.lv_DestFields.Name = "lv_DestFields";
            this.lv_DestFields.Size = new System.Drawing.Size(185, 208);
            this.lv_DestFields.TabIndex = 1;
            this.lv_DestFields.UseCompatibleStateImageBehavior = false;
            this.lv_DestFields.View = System.Windows.Forms.View.Details;
            this.lv_DestFields.DoubleClick += new System.EventHandler(this.btn_ToLeft_Click);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "字段名稱";
            this.columnHeader2.Width = 156;
            // 
            // btn_ToRight
            // 
            this.btn_ToRight.Location = new System.Drawing.Point(209, 104);
            this.btn_ToRight.Name = "btn_ToRight";
            this.btn_ToRight.Size = new System.Drawing.Size(75, 23);
            this.btn_ToRight.TabIndex = 16;
            this.btn_ToRight.Text = "加入 ->";
            this.btn_ToRight.UseVisualStyleBackColor = true;
            this.btn_ToRight.Click += new System.EventHandler(this.btn_ToRight_Click);
            // 
            // btn_ToLeft
            // 
            this.btn_ToLeft.Location = new System.Drawing.Point(209, 246);
            this.btn_ToLeft.Name = "btn_ToLeft";
            this.btn_ToLeft.Size = new System.Drawing.Size(75, 23);
            this.btn_ToLeft.TabIndex = 17;
            this.btn_ToLeft.Text = "<- 移除";
            this.btn_ToLeft.UseVisualStyleBackColor = true;
            this.btn_ToLeft.Click += new System.EventHandler(this.btn_ToLeft_Click);
            // 
            // btn_MoveUp
            // 
            this.btn_MoveUp.Location = new System.Drawing.Point(209, 141);
            this.btn_MoveUp.Name = "btn_MoveUp";
            this.btn_MoveUp.Size = new System.Drawing.Size(75, 23);
            this.btn_MoveUp.TabIndex = 18;
            this.btn_MoveUp.Text = "上移 ->";
            this.btn_MoveUp.UseVisualStyleBackColor = true;
            this.btn_MoveUp.Click += new System.EventHandler(this.btn_MoveUp_Click);
            // 
            // btn_MoveDown
            // 
            this.btn_MoveDown.Location = new System.Drawing.Point(209, 211);
            this.btn_MoveDown.Name = "btn_MoveDown";
            this.btn_MoveDown.Size = new System.Drawing.Size(75, 23);
            this.btn_MoveDown.TabIndex = 19;
            this.btn_MoveDown.Text = "下移 ->";
            this.btn_MoveDown.UseVisualStyleBackColor = true;
            this.btn_MoveDown.Click += new System.EventHandler(this.btn_MoveDown_Click);
            // 
            // FrmSetColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(510, 355);
            this.Controls.Add(this.btn_MoveDown);
            this.Controls.Add(this.btn_MoveUp);
            this.Controls.Add(this.btn_ToLeft);
            this.Controls.Add(this.btn_ToRight);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FunctionDescription = "在這里定制顯示的字段";
            this.FunctionTitle = "字段選擇器";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSetColumns";
            this.Text = "字段選擇器";
            this.Controls.SetChildIndex(this.panelEx2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.btn_ToRight, 0);
            this.Controls.SetChildIndex(this.btn_ToLeft, 0);
            this.Controls.SetChildIndex(this.btn_MoveUp, 0);
            this.Controls.SetChildIndex(this.btn_MoveDown, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_ToRight;
        private System.Windows.Forms.Button btn_ToLeft;
        private System.Windows.Forms.Button btn_MoveUp;
        private System.Windows.Forms.Button btn_MoveDown;
        private System.Windows.Forms.ListView lv_SourceFields;
        private System.Windows.Forms.ListView lv_DestFields;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
