namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    partial class FrmUserSetRight
    {
        /// <summary>
        /// 必需的設計器變量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應釋放托管資源，為 true；否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗體設計器生成的代碼

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserSetRight));
            this.groupPanel2 = new System.Windows.Forms.GroupBox();
            this.advTDeptWorkUser = new System.Windows.Forms.TreeView();
            this.btnAddSuperAdmin = new System.Windows.Forms.Button();
            this.btnAddAdmin = new System.Windows.Forms.Button();
            this.btnAddOperator = new System.Windows.Forms.Button();
            this.listVSuperAdmin = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.listVAdmin = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.listVOperator = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.btnDeleteSuperAdmin = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel2 = new System.Windows.Forms.Button();
            this.btnDelAdmin = new System.Windows.Forms.Button();
            this.btnDelOperator = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel2);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(0, 592);
            this.panel1.Size = new System.Drawing.Size(773, 53);
            this.panel1.Controls.SetChildIndex(this.BtnClose, 0);
            this.panel1.Controls.SetChildIndex(this.BtnNew, 0);
            this.panel1.Controls.SetChildIndex(this.BtnDelete, 0);
            this.panel1.Controls.SetChildIndex(this.BtnSave, 0);
            this.panel1.Controls.SetChildIndex(this.BtnCancel, 0);
            this.panel1.Controls.SetChildIndex(this.btnOK, 0);
            this.panel1.Controls.SetChildIndex(this.btnCancel2, 0);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Visible = false;
            // 
            // BtnNew
            // 
            this.BtnNew.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDelOperator);
            this.groupBox1.Controls.Add(this.btnDelAdmin);
            this.groupBox1.Controls.Add(this.btnDeleteSuperAdmin);
            this.groupBox1.Controls.Add(this.listVOperator);
            this.groupBox1.Controls.Add(this.listVAdmin);
            this.groupBox1.Controls.Add(this.listVSuperAdmin);
            this.groupBox1.Controls.Add(this.btnAddOperator);
            this.groupBox1.Controls.Add(this.btnAddAdmin);
            this.groupBox1.Controls.Add(this.btnAddSuperAdmin);
            this.groupBox1.Controls.Add(this.groupPanel2);
            this.groupBox1.Size = new System.Drawing.Size(773, 560);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Controls.Add(this.advTDeptWorkUser);
            this.groupPanel2.Location = new System.Drawing.Point(9, 45);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(252, 506);
            this.groupPanel2.TabIndex = 25;
            // 
            // advTDeptWorkUser
            // 
            this.advTDeptWorkUser.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTDeptWorkUser.AllowDrop = true;
            this.advTDeptWorkUser.BackColor = System.Drawing.SystemColors.Window;
            this.advTDeptWorkUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTDeptWorkUser.Location = new System.Drawing.Point(0, 0);
            this.advTDeptWorkUser.Name = "advTDeptWorkUser";
            this.advTDeptWorkUser.PathSeparator = ";";
            this.advTDeptWorkUser.Size = new System.Drawing.Size(246, 500);
            this.advTDeptWorkUser.TabIndex = 2;
            this.advTDeptWorkUser.Text = "advTree1";
            // 
            // btnAddSuperAdmin
            // 
            this.btnAddSuperAdmin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddSuperAdmin.Location = new System.Drawing.Point(276, 48);
            this.btnAddSuperAdmin.Name = "btnAddSuperAdmin";
            this.btnAddSuperAdmin.Size = new System.Drawing.Size(99, 23);
            this.btnAddSuperAdmin.TabIndex = 26;
            this.btnAddSuperAdmin.Text = "超級管理員->>";
            this.btnAddSuperAdmin.Click += new System.EventHandler(this.btnAddSuperAdmin_Click);
            // 
            // btnAddAdmin
            // 
            this.btnAddAdmin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddAdmin.Location = new System.Drawing.Point(276, 189);
            this.btnAddAdmin.Name = "btnAddAdmin";
            this.btnAddAdmin.Size = new System.Drawing.Size(99, 23);
            this.btnAddAdmin.TabIndex = 27;
            this.btnAddAdmin.Text = "管理員->>";
            this.btnAddAdmin.Click += new System.EventHandler(this.btnAddAdmin_Click);
            // 
            // btnAddOperator
            // 
            this.btnAddOperator.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddOperator.Location = new System.Drawing.Point(276, 332);
            this.btnAddOperator.Name = "btnAddOperator";
            this.btnAddOperator.Size = new System.Drawing.Size(99, 23);
            this.btnAddOperator.TabIndex = 28;
            this.btnAddOperator.Text = "操作員->>";
            this.btnAddOperator.Click += new System.EventHandler(this.btnAddOperator_Click);
            // 
            // listVSuperAdmin
            // 
            this.listVSuperAdmin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listVSuperAdmin.Location = new System.Drawing.Point(393, 45);
            this.listVSuperAdmin.MultiSelect = false;
            this.listVSuperAdmin.Name = "listVSuperAdmin";
            this.listVSuperAdmin.Size = new System.Drawing.Size(265, 136);
            this.listVSuperAdmin.TabIndex = 29;
            this.listVSuperAdmin.UseCompatibleStateImageBehavior = false;
            this.listVSuperAdmin.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "用戶ID";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "用戶名稱";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "部門";
            this.columnHeader3.Width = 100;
            // 
            // listVAdmin
            // 
            this.listVAdmin.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listVAdmin.Location = new System.Drawing.Point(393, 187);
            this.listVAdmin.MultiSelect = false;
            this.listVAdmin.Name = "listVAdmin";
            this.listVAdmin.Size = new System.Drawing.Size(265, 136);
            this.listVAdmin.TabIndex = 30;
            this.listVAdmin.UseCompatibleStateImageBehavior = false;
            this.listVAdmin.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "用戶ID";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "用戶名稱";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "部門";
            this.columnHeader6.Width = 100;
            // 
            // listVOperator
            // 
            this.listVOperator.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listVOperator.Location = new System.Drawing.Point(393, 329);
            this.listVOperator.MultiSelect = false;
            this.listVOperator.Name = "listVOperator";
            this.listVOperator.Size = new System.Drawing.Size(265, 219);
            this.listVOperator.TabIndex = 31;
            this.listVOperator.UseCompatibleStateImageBehavior = false;
            this.listVOperator.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "用戶ID";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "用戶名稱";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "部門";
            this.columnHeader9.Width = 100;
            // 
            // btnDeleteSuperAdmin
            // 
            this.btnDeleteSuperAdmin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteSuperAdmin.Location = new System.Drawing.Point(276, 77);
            this.btnDeleteSuperAdmin.Name = "btnDeleteSuperAdmin";
            this.btnDeleteSuperAdmin.Size = new System.Drawing.Size(99, 23);
            this.btnDeleteSuperAdmin.TabIndex = 32;
            this.btnDeleteSuperAdmin.Text = "<<-超級管理員";
            this.btnDeleteSuperAdmin.Click += new System.EventHandler(this.btnDeleteSuperAdmin_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Font = new System.Drawing.Font("宋體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(245, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 31);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel2
            // 
            this.btnCancel2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel2.Font = new System.Drawing.Font("宋體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel2.Location = new System.Drawing.Point(345, 10);
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Size = new System.Drawing.Size(85, 31);
            this.btnCancel2.TabIndex = 11;
            this.btnCancel2.Text = "取消";
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel2_Click);
            // 
            // btnDelAdmin
            // 
            this.btnDelAdmin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelAdmin.Location = new System.Drawing.Point(276, 218);
            this.btnDelAdmin.Name = "btnDelAdmin";
            this.btnDelAdmin.Size = new System.Drawing.Size(99, 23);
            this.btnDelAdmin.TabIndex = 33;
            this.btnDelAdmin.Text = "<<-管理員";
            this.btnDelAdmin.Click += new System.EventHandler(this.btnDeleteAdmin_Click);
            // 
            // btnDelOperator
            // 
            this.btnDelOperator.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelOperator.Location = new System.Drawing.Point(276, 361);
            this.btnDelOperator.Name = "btnDelOperator";
            this.btnDelOperator.Size = new System.Drawing.Size(99, 23);
            this.btnDelOperator.TabIndex = 34;
            this.btnDelOperator.Text = "<<-操作員";
            this.btnDelOperator.Click += new System.EventHandler(this.btnDeleteOperator_Click);
            // 
            // FrmUserSetRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 645);
            this.HaveEditRight = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUserSetRight";
            this.Text = "設置身份授權";
            this.Load += new System.EventHandler(this.FrmUserSetRight_Load);
            this.BeforeDataLoaded += new RenriRo.MES.Client.UILayer.Base.Delegate_BeforeLoadData(this.FrmUserSetRight_BeforeDataLoaded);
            this.OnThreadWebResult += new ThreadWebResult(this.FrmUserSetRight_OnThreadWebResult);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupPanel2;
        private System.Windows.Forms.TreeView advTDeptWorkUser;
        private System.Windows.Forms.ListView listVSuperAdmin;
        private System.Windows.Forms.Button btnAddOperator;
        private System.Windows.Forms.Button btnAddAdmin;
        private System.Windows.Forms.Button btnAddSuperAdmin;
        private System.Windows.Forms.ListView listVOperator;
        private System.Windows.Forms.ListView listVAdmin;
        private System.Windows.Forms.Button btnDeleteSuperAdmin;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel2;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnDelOperator;
        private System.Windows.Forms.Button btnDelAdmin;
    }
}
