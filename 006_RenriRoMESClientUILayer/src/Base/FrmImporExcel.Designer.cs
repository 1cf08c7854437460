namespace RenriRo.MES.Client.UILayer.Base
{
    partial class FrmImporExcel
    {
        /// <summary>
        /// 必需的設計器變量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp_Setting;
        private System.Windows.Forms.GroupBox gbx_MultiImport;
        private System.Windows.Forms.ComboBox cbb_ParamKind1;
        private System.Windows.Forms.Label lbl_paramkind1;
        private System.Windows.Forms.Button btn_MultiImport;
        private System.Windows.Forms.CheckBox cbx_IsAfterImportDeleteFile;
        private System.Windows.Forms.Button btn_ChoseFolder;
        private System.Windows.Forms.TextBox txt_ExcelFileFolder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_ImportFile;
        private System.Windows.Forms.ComboBox cbb_ParamKind;
        private System.Windows.Forms.Label lbl_ParamKind;
        private System.Windows.Forms.TextBox txt_WorkSheet;
        private System.Windows.Forms.Label lbl_WorkSheet;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox txt_ExcelFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tp_Log;
        private System.Windows.Forms.TextBox txt_Log;
        private System.Windows.Forms.TextBox txt_Result;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox cbx_IsOverwrite;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.CheckBox cbx_OpenPassword;
        private System.Windows.Forms.CheckBox cbx_OnlyImportHaveNum;
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該釋放托管資源,為 true;否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗體設計器生成的代碼

        /// <summary>
        /// 設計器支持所需的方法 - 不要
        /// 使用代碼編輯器修改此方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImporExcel));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp_Setting = new System.Windows.Forms.TabPage();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.cbx_OpenPassword = new System.Windows.Forms.CheckBox();
            this.gbx_MultiImport = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cbb_ParamKind1 = new System.Windows.Forms.ComboBox();
            this.lbl_paramkind1 = new System.Windows.Forms.Label();
            this.btn_MultiImport = new System.Windows.Forms.Button();
            this.cbx_IsAfterImportDeleteFile = new System.Windows.Forms.CheckBox();
            this.btn_ChoseFolder = new System.Windows.Forms.Button();
            this.txt_ExcelFileFolder = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ImportFile = new System.Windows.Forms.Button();
            this.cbb_ParamKind = new System.Windows.Forms.ComboBox();
            this.lbl_ParamKind = new System.Windows.Forms.Label();
            this.txt_WorkSheet = new System.Windows.Forms.TextBox();
            this.lbl_WorkSheet = new System.Windows.Forms.Label();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.txt_ExcelFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tp_Log = new System.Windows.Forms.TabPage();
            this.txt_Log = new System.Windows.Forms.TextBox();
            this.txt_Result = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cbx_IsOverwrite = new System.Windows.Forms.CheckBox();
            this.cbx_OnlyImportHaveNum = new System.Windows.Forms.CheckBox();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tp_Setting.SuspendLayout();
            this.gbx_MultiImport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tp_Log.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(367, 14);
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);

            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(471, 14);

            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.cbx_OnlyImportHaveNum);
            this.panelEx2.Controls.Add(this.tabControl1);
            this.panelEx2.Controls.Add(this.cbx_IsOverwrite);
            this.panelEx2.Size = new System.Drawing.Size(570, 324);
            // 
            // panelEx1
            // 
            this.panelEx1.Location = new System.Drawing.Point(0, 356);
            this.panelEx1.Size = new System.Drawing.Size(570, 49);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Excel文件|*.xls|所有文件|*.*";
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "選擇參數文件所在的目錄";
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp_Setting);
            this.tabControl1.Controls.Add(this.tp_Log);
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 307);
            this.tabControl1.TabIndex = 16;
            // 
            // tp_Setting
            // 
            this.tp_Setting.Controls.Add(this.txt_Password);
            this.tp_Setting.Controls.Add(this.cbx_OpenPassword);
            this.tp_Setting.Controls.Add(this.gbx_MultiImport);
            this.tp_Setting.Controls.Add(this.groupBox1);
            this.tp_Setting.Location = new System.Drawing.Point(4, 21);
            this.tp_Setting.Name = "tp_Setting";
            this.tp_Setting.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Setting.Size = new System.Drawing.Size(546, 282);
            this.tp_Setting.TabIndex = 0;
            this.tp_Setting.Text = "導入設置";
            this.tp_Setting.UseVisualStyleBackColor = true;
            // 
            // txt_Password
            // 
            this.txt_Password.Enabled = false;
            this.txt_Password.Location = new System.Drawing.Point(110, 259);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new System.Drawing.Size(114, 21);
            this.txt_Password.TabIndex = 20;
            // 
            // cbx_OpenPassword
            // 
            this.cbx_OpenPassword.AutoSize = true;
            this.cbx_OpenPassword.Location = new System.Drawing.Point(6, 263);
            this.cbx_OpenPassword.Name = "cbx_OpenPassword";
            this.cbx_OpenPassword.Size = new System.Drawing.Size(96, 16);
            this.cbx_OpenPassword.TabIndex = 19;
            this.cbx_OpenPassword.Text = "文件打開密碼";
            this.cbx_OpenPassword.UseVisualStyleBackColor = true;
            this.cbx_OpenPassword.CheckedChanged += new System.EventHandler(this.cbx_OpenPassword_CheckedChanged);
            // 
            // gbx_MultiImport
            // 
            this.gbx_MultiImport.Controls.Add(this.progressBar1);
            this.gbx_MultiImport.Controls.Add(this.cbb_ParamKind1);
            this.gbx_MultiImport.Controls.Add(this.lbl_paramkind1);
            this.gbx_MultiImport.Controls.Add(this.btn_MultiImport);
            this.gbx_MultiImport.Controls.Add(this.cbx_IsAfterImportDeleteFile);
            this.gbx_MultiImport.Controls.Add(this.btn_ChoseFolder);
            this.gbx_MultiImport.Controls.Add(this.txt_ExcelFileFolder);
            this.gbx_MultiImport.Controls.Add(this.label3);
            this.gbx_MultiImport.Location = new System.Drawing.Point(8, 137);
            this.gbx_MultiImport.Name = "gbx_MultiImport";
            this.gbx_MultiImport.Size = new System.Drawing.Size(520, 116);
            this.gbx_MultiImport.TabIndex = 18;
            this.gbx_MultiImport.TabStop = false;
            this.gbx_MultiImport.Text = "從文件夾批量導入";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 88);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(347, 23);
            this.progressBar1.TabIndex = 20;
            this.progressBar1.Value = 50;
            // 
            // cbb_ParamKind1
            // 
            this.cbb_ParamKind1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ParamKind1.FormattingEnabled = true;
            this.cbb_ParamKind1.Items.AddRange(new object[] {
            "Winding",
            "Pack",
            "Insulation & B.B",
            "Lid & Tank ",
            "Test & N. P",
            "<All>"});
            this.cbb_ParamKind1.Location = new System.Drawing.Point(17, 91);
            this.cbb_ParamKind1.Name = "cbb_ParamKind1";
            this.cbb_ParamKind1.Size = new System.Drawing.Size(174, 20);
            this.cbb_ParamKind1.TabIndex = 19;
            // 
            // lbl_paramkind1
            // 
            this.lbl_paramkind1.AutoSize = true;
            this.lbl_paramkind1.Location = new System.Drawing.Point(14, 69);
            this.lbl_paramkind1.Name = "lbl_paramkind1";
            this.lbl_paramkind1.Size = new System.Drawing.Size(149, 12);
            this.lbl_paramkind1.TabIndex = 18;
            this.lbl_paramkind1.Text = "請選擇將要導入的參數種類";
            // 
            // btn_MultiImport
            // 
            this.btn_MultiImport.Location = new System.Drawing.Point(428, 90);
            this.btn_MultiImport.Name = "btn_MultiImport";
            this.btn_MultiImport.Size = new System.Drawing.Size(75, 23);
            this.btn_MultiImport.TabIndex = 17;
            this.btn_MultiImport.Text = "導入";
            this.btn_MultiImport.UseVisualStyleBackColor = true;
            this.btn_MultiImport.Click += new System.EventHandler(this.btn_MultiImport_Click);
            // 
            // cbx_IsAfterImportDeleteFile
            // 
            this.cbx_IsAfterImportDeleteFile.AutoSize = true;
            this.cbx_IsAfterImportDeleteFile.Location = new System.Drawing.Point(369, 69);
            this.cbx_IsAfterImportDeleteFile.Name = "cbx_IsAfterImportDeleteFile";
            this.cbx_IsAfterImportDeleteFile.Size = new System.Drawing.Size(132, 16);
            this.cbx_IsAfterImportDeleteFile.TabIndex = 16;
            this.cbx_IsAfterImportDeleteFile.Text = "導入成功后刪除文件";
            this.cbx_IsAfterImportDeleteFile.UseVisualStyleBackColor = true;
            // 
            // btn_ChoseFolder
            // 
            this.btn_ChoseFolder.Location = new System.Drawing.Point(473, 42);
            this.btn_ChoseFolder.Name = "btn_ChoseFolder";
            this.btn_ChoseFolder.Size = new System.Drawing.Size(28, 23);
            this.btn_ChoseFolder.TabIndex = 15;
            this.btn_ChoseFolder.Text = "...";
            this.btn_ChoseFolder.UseVisualStyleBackColor = true;
            this.btn_ChoseFolder.Click += new System.EventHandler(this.btn_ChoseFolder_Click);
            // 
            // txt_ExcelFileFolder
            // 
            this.txt_ExcelFileFolder.Location = new System.Drawing.Point(17, 42);
            this.txt_ExcelFileFolder.Name = "txt_ExcelFileFolder";
            this.txt_ExcelFileFolder.Size = new System.Drawing.Size(457, 21);
            this.txt_ExcelFileFolder.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "請選擇需要導入文件所在目錄";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_ImportFile);
            this.groupBox1.Controls.Add(this.cbb_ParamKind);
            this.groupBox1.Controls.Add(this.lbl_ParamKind);
            this.groupBox1.Controls.Add(this.txt_WorkSheet);
            this.groupBox1.Controls.Add(this.lbl_WorkSheet);
            this.groupBox1.Controls.Add(this.btnOpenFile);
            this.groupBox1.Controls.Add(this.txt_ExcelFileName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 126);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "選擇Excel文件";
            // 
            // btn_ImportFile
            // 
            this.btn_ImportFile.Location = new System.Drawing.Point(426, 96);
            this.btn_ImportFile.Name = "btn_ImportFile";
            this.btn_ImportFile.Size = new System.Drawing.Size(75, 23);
            this.btn_ImportFile.TabIndex = 9;
            this.btn_ImportFile.Text = "導入";
            this.btn_ImportFile.UseVisualStyleBackColor = true;
            this.btn_ImportFile.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cbb_ParamKind
            // 
            this.cbb_ParamKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ParamKind.FormattingEnabled = true;
            this.cbb_ParamKind.Items.AddRange(new object[] {
            "Winding",
            "Pack",
            "Insulation & B.B",
            "Lid & Tank ",
            "Test & N. P",
            "<All>"});
            this.cbb_ParamKind.Location = new System.Drawing.Point(217, 98);
            this.cbb_ParamKind.Name = "cbb_ParamKind";
            this.cbb_ParamKind.Size = new System.Drawing.Size(174, 20);
            this.cbb_ParamKind.TabIndex = 8;
            this.cbb_ParamKind.SelectedIndexChanged += new System.EventHandler(this.cbb_ParamKind_SelectedIndexChanged);
            // 
            // lbl_ParamKind
            // 
            this.lbl_ParamKind.AutoSize = true;
            this.lbl_ParamKind.Location = new System.Drawing.Point(214, 79);
            this.lbl_ParamKind.Name = "lbl_ParamKind";
            this.lbl_ParamKind.Size = new System.Drawing.Size(149, 12);
            this.lbl_ParamKind.TabIndex = 7;
            this.lbl_ParamKind.Text = "請選擇將要導入的參數種類";
            // 
            // txt_WorkSheet
            // 
            this.txt_WorkSheet.Location = new System.Drawing.Point(20, 98);
            this.txt_WorkSheet.Name = "txt_WorkSheet";
            this.txt_WorkSheet.Size = new System.Drawing.Size(171, 21);
            this.txt_WorkSheet.TabIndex = 4;
            // 
            // lbl_WorkSheet
            // 
            this.lbl_WorkSheet.AutoSize = true;
            this.lbl_WorkSheet.Location = new System.Drawing.Point(17, 79);
            this.lbl_WorkSheet.Name = "lbl_WorkSheet";
            this.lbl_WorkSheet.Size = new System.Drawing.Size(137, 12);
            this.lbl_WorkSheet.TabIndex = 3;
            this.lbl_WorkSheet.Text = "請選擇數據所在的工作表";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(475, 49);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(28, 23);
            this.btnOpenFile.TabIndex = 2;
            this.btnOpenFile.Text = "...";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_ExcelFileName
            // 
            this.txt_ExcelFileName.Location = new System.Drawing.Point(19, 50);
            this.txt_ExcelFileName.Name = "txt_ExcelFileName";
            this.txt_ExcelFileName.Size = new System.Drawing.Size(457, 21);
            this.txt_ExcelFileName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "請選擇需要導入的Excel文件";
            // 
            // tp_Log
            // 
            this.tp_Log.Controls.Add(this.txt_Log);
            this.tp_Log.Controls.Add(this.txt_Result);
            this.tp_Log.Location = new System.Drawing.Point(4, 21);
            this.tp_Log.Name = "tp_Log";
            this.tp_Log.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Log.Size = new System.Drawing.Size(546, 282);
            this.tp_Log.TabIndex = 1;
            this.tp_Log.Text = "導入日志";
            this.tp_Log.UseVisualStyleBackColor = true;
            // 
            // txt_Log
            // 
            this.txt_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Log.Location = new System.Drawing.Point(3, 3);
            this.txt_Log.Multiline = true;
            this.txt_Log.Name = "txt_Log";
            this.txt_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Log.Size = new System.Drawing.Size(540, 197);
            this.txt_Log.TabIndex = 2;
            // 
            // txt_Result
            // 
            this.txt_Result.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt_Result.Location = new System.Drawing.Point(3, 200);
            this.txt_Result.Multiline = true;
            this.txt_Result.Name = "txt_Result";
            this.txt_Result.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Result.Size = new System.Drawing.Size(540, 79);
            this.txt_Result.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cbx_IsOverwrite
            // 
            this.cbx_IsOverwrite.AutoSize = true;
            this.cbx_IsOverwrite.BackColor = System.Drawing.Color.Transparent;
            this.cbx_IsOverwrite.Enabled = false;
            this.cbx_IsOverwrite.Location = new System.Drawing.Point(9, 351);
            this.cbx_IsOverwrite.Name = "cbx_IsOverwrite";
            this.cbx_IsOverwrite.Size = new System.Drawing.Size(138, 16);
            this.cbx_IsOverwrite.TabIndex = 17;
            this.cbx_IsOverwrite.Text = "數據存在時是否覆蓋?";
            this.cbx_IsOverwrite.UseVisualStyleBackColor = false;
            // 
            // cbx_OnlyImportHaveNum
            // 
            this.cbx_OnlyImportHaveNum.AutoSize = true;
            this.cbx_OnlyImportHaveNum.BackColor = System.Drawing.Color.Transparent;
            this.cbx_OnlyImportHaveNum.Location = new System.Drawing.Point(174, 351);
            this.cbx_OnlyImportHaveNum.Name = "cbx_OnlyImportHaveNum";
            this.cbx_OnlyImportHaveNum.Size = new System.Drawing.Size(138, 16);
            this.cbx_OnlyImportHaveNum.TabIndex = 10;
            this.cbx_OnlyImportHaveNum.Text = "只導入有數量的Sheet";
            this.cbx_OnlyImportHaveNum.UseVisualStyleBackColor = false;
            // 
            // FrmImporExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(570, 405);
            this.FunctionDescription = "使用此工具可以導入系統所需的各種數據";
            this.FunctionTitle = "Excel文件導入";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImporExcel";
            this.Text = "Excel文件導入";
            this.Load += new System.EventHandler(this.FrmImporExcel_Load);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tp_Setting.ResumeLayout(false);
            this.tp_Setting.PerformLayout();
            this.gbx_MultiImport.ResumeLayout(false);
            this.gbx_MultiImport.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tp_Log.ResumeLayout(false);
            this.tp_Log.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
