/*
 * Runs an import dialog that reads work-order rows from an Excel sheet, or the .jpg files in a
 * folder, and sends or loads that data. Setting ImportKind stores the kind in FImportKind and
 * enables, hides or relabels controls for it. Load, doImport and doImportFromDirectory all branch
 * on that stored kind, so it must be set before the form loads for the file filter to match. The
 * single-file button runs doImport, which checks the path and hands work-order imports to
 * ImportWorkOrder. The folder button runs doImportFromDirectory. Both report progress through
 * OnImportLog into the log tab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer;
using RenriRo.MES.Client.SystemLayer.WebService;

namespace RenriRo.MES.Client.UILayer.Base
{
    public partial class FrmImporExcel : FrmBaseDialog
    {
        /// <summary>
        /// Setting this reconfigures the form. Only ikCustomerInfo, ikPicture and ikWorkOrder
        /// change any control; other values only store the kind and keep the designer layout.
        /// </summary>
        public emImportKind ImportKind
        {
            get
            {
                return FImportKind;
            }
            set
            {
                FImportKind = value;
                switch (FImportKind)
                {
                    case emImportKind.ikCustomerInfo:
                        FunctionTitle = "從Excel文件導入任務單客戶信息";
                        gbx_MultiImport.Enabled = false;
                        lbl_ParamKind.Visible = false;
                        cbb_ParamKind.Visible = false;
                        // With the import button disabled, doImport cannot be started from this
                        // form for customer info.
                        btn_ImportFile.Enabled = false;
                        cbx_IsOverwrite.Enabled = false;
                        cbx_OnlyImportHaveNum.Visible = false;
                        break;
                    // Picture import goes only through the folder group. lbl_paramkind1 becomes a
                    // progress caption, and progressBar1 is reset from its designer value of 50.
                    case emImportKind.ikPicture:
                        FunctionTitle = "從文件夾中批量導入備件圖片文件(jpg)";
                        groupBox1.Enabled = false;
                        gbx_MultiImport.Enabled = true;
                        cbb_ParamKind1.Enabled = false;
                        lbl_paramkind1.Enabled = true;
                        cbx_OpenPassword.Enabled = false;
                        txt_Password.Enabled = false;
                        cbx_OnlyImportHaveNum.Enabled = false;
                        cbx_IsOverwrite.Enabled = true;
                        lbl_paramkind1.Text = "導入進度情況";
                        progressBar1.Value = 0;
                        break;
                    // Some controls are set more than once, and the last assignment decides.
                    // cbx_OnlyImportHaveNum ends up enabled, and cbx_IsOverwrite ends up checked
                    // and disabled, so overwrite is forced on. The template list replaces the
                    // designer's parameter kinds, and its selected text is later sent as
                    // WorkOrderArgs.ValueString.
                    case emImportKind.ikWorkOrder:
                        FunctionTitle = "從Excel文件導入生產訂單信息";
                        groupBox1.Enabled = true;
                        gbx_MultiImport.Enabled = false;
                        cbb_ParamKind1.Enabled = false;
                        cbb_ParamKind.Enabled = true;
                        lbl_paramkind1.Enabled = true;
                        cbx_OpenPassword.Enabled = false;
                        txt_Password.Enabled = false;
                        cbx_OnlyImportHaveNum.Enabled = false;
                        cbx_IsOverwrite.Enabled = true;
                        lbl_paramkind1.Text = "導入進度情況";
                        progressBar1.Value = 0;
                        cbx_OnlyImportHaveNum.Enabled = true;
                        cbx_IsOverwrite.Checked = true;
                        cbx_IsOverwrite.Enabled = false;
                        // The sheet name is fixed and read-only because ImportWorkOrder selects
                        // the sheet by exactly this text.
                        txt_WorkSheet.Text = "生產標識打印訂單導入模板";
                        txt_WorkSheet.ReadOnly = true;
                        lbl_ParamKind.Text = "請選擇生產訂單標簽模板";
                        cbb_ParamKind.Items.Clear();
                        cbb_ParamKind.Items.Add("線圈標簽模板");
                        cbb_ParamKind.Items.Add("拔線標簽模板");
                        cbb_ParamKind.Items.Add("包線標簽模板");
                        cbb_ParamKind.Items.Add("箱變標識標簽模板");
                        cbb_ParamKind.Items.Add("鐵芯標簽模板");
                        cbb_ParamKind.Items.Add("外殼標簽模板");
                        cbb_ParamKind.Items.Add("裝配標簽模板");
                        cbb_ParamKind.Items.Add("金工件標簽模板");
                        cbb_ParamKind.Items.Add("金工件標簽模板");
                        cbb_ParamKind.Items.Add("開關柜標識標簽模板");
                        cbb_ParamKind.Items.Add("銅排標識標簽模板");
                        cbb_ParamKind.DropDownStyle = ComboBoxStyle.DropDownList;
                        break;
                }
            }
        }
        /// <summary>
        /// ikNone is the starting kind until ImportKind is assigned. doImport warns for ikNone.
        /// </summary>
        private emImportKind FImportKind = emImportKind.ikNone;

        public DataSet ds = new DataSet();
        private ArgsBase FArgs;
        private ArgsBase FArgs1;
        private int errCount = 0;
        private int sucCount = 0;

        public FrmImporExcel()
        {
            InitializeComponent();
        }

        
        
        /// <summary>
        /// Reads the sheet in txt_WorkSheet of the file in txt_ExcelFileName into a DataTable, then
        /// submits it as a WorkOrderArgs DataSet. An open or sheet failure, or any exception while
        /// reading a row, logs the error and returns without submitting. The finally block disposes
        /// Excel on every path.
        /// </summary>
        private void ImportWorkOrder(OnLogDelegate OnLog)
        {
            // Switches to the log tab so the messages from OnLog are visible while the import
            // runs.
            this.tabControl1.SelectedIndex = 1;
            if (OnLog != null)
                OnLog("正在啟動Excel...");
            Common.Office.Excel1 excel = new Common.Office.Excel1();
            try
            {
                if (OnLog != null)
                    OnLog(string.Format("正在打開文件:{0}", txt_ExcelFileName.Text));
                if (!excel.Open(txt_ExcelFileName.Text))
                {
                    if (OnLog != null)
                        OnLog(string.Format("打開Excel文件失敗!錯誤信息:{0}", excel.LastError));
                    return;
                }
                if (!excel.SelectWorkSheet(txt_WorkSheet.Text))
                {
                    if (OnLog != null)
                        OnLog(string.Format("打開工作表失敗!\r\n錯誤信息:{0}", excel.LastError));
                    return;
                }
                string pl = string.Empty;
                DataTable dt = new DataTable();
                dt.Columns.Add("workorderid");
                dt.Columns.Add("batchsn");
                dt.Columns.Add("unit");
                dt.Columns.Add("mcode");
                dt.Columns.Add("WorkDate");
                dt.Columns.Add("Operator");
                dt.Columns.Add("DrawingNumber");
                dt.Columns.Add("Container");
                int row = 2;//開始行數
                while (true)
                {
                    try
                    {
                        pl = excel.ReadCell(row, 1);
                        // The first row whose column 1 is empty or whitespace ends the loop. A
                        // sheet with no data rows therefore submits an empty table.
                        if (pl == "" || pl.Trim().Length == 0)
                            break;
                        if (OnLog != null)
                            OnLog(string.Format("正在導入第 {0} 行 ,工單號: {1}", row - 1, pl));
                        DataRow dr = dt.NewRow();
                        // Column mapping: 1 workorderid, 2 mcode, 4 batchsn, 5 unit, 6 WorkDate, 7
                        // Operator, 8 DrawingNumber, 9 Container. Column 3 is not read.
                        dr["workorderid"] = pl;
                        dr["batchsn"] = excel.ReadCell(row, 4);
                        dr["unit"] = excel.ReadCell(row, 5);
                        dr["mcode"] = excel.ReadCell(row, 2);
                        dr["WorkDate"] = excel.ReadCell(row, 6);
                        dr["Operator"] = excel.ReadCell(row, 7);
                        dr["DrawingNumber"] = excel.ReadCell(row, 8);
                        dr["Container"] = excel.ReadCell(row, 9);
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        if (OnLog != null)
                            OnLog(string.Format("導入至 {0} 行時出錯!\r\n錯誤信息:{1}", row - 1, ex.Message));
                        return;
                    }
                    row++;
                }
                if (OnLog != null)
                    OnLog("正在提交至服務器....");
                WorkOrderArgs wargs = new WorkOrderArgs();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt.Copy());
                wargs.DS = ds.Copy();
                wargs.ValueString = cbb_ParamKind.Text;
                // IsBusy is raised before the server call. The window handle is passed along with
                // the args to Web_CustomFunc.
                IsBusy = true;
                Logic.Manager.CmdSet.Web_CustomFunc(Handle, emMainOperationFunction.WorkOrderManager, wargs);
            }
            finally
            {
                if (OnLog != null)
                    OnLog("正在關閉Excel....");
                excel.Dispose();
                excel = null;
            }
        }


        private void ImportCustomerInfo(OnLogDelegate OnLog)
        {
        }

        /// <summary>
        /// Checks that the chosen file exists, then dispatches on FImportKind. ikWorkOrder also
        /// requires a template to be selected. ikPicture has no case, so nothing happens after the
        /// file check.
        /// </summary>
        private void doImport()
        {
            if (txt_ExcelFileName.Text.Trim().Length == 0 || !System.IO.File.Exists(txt_ExcelFileName.Text))
            {
                txt_ExcelFileName.Focus();
                MessageBox.Show("請選擇需要導入的Excel文件!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            switch (FImportKind)
            {
                case emImportKind.ikCustomerInfo:
                    ImportCustomerInfo(new OnLogDelegate(OnImportLog));
                    break;
                case emImportKind.ikWorkOrder:
                    if (cbb_ParamKind.SelectedIndex < 0)
                    {
                        cbb_ParamKind.Focus();
                        MessageBox.Show("請選擇正確的標簽打印模板文件!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        ImportWorkOrder(new OnLogDelegate(OnImportLog));
                    }
                    break;
                case emImportKind.ikNone:
                    MessageBox.Show("沒有確定導入數據類型!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
            }
        }

        /// <summary>
        /// Checks that the folder exists. Only the picture kind does any work. Every other kind
        /// returns, and it shows an error only when FArgs is null.
        /// </summary>
        private void doImportFromDirectory()
        {
            if (txt_ExcelFileFolder.Text.Trim().Length == 0 || !System.IO.Directory.Exists(txt_ExcelFileFolder.Text))
            {
                txt_ExcelFileFolder.Focus();
                MessageBox.Show("請選擇需要導入的參數文件目錄!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (FImportKind == emImportKind.ikPicture)
            {
                errCount = 0;
                sucCount = 0;
                OnImportLog("正在分析本目錄的所有圖片文件,請不要關閉此窗口...");
                // With a three-letter extension, Directory.GetFiles also matches longer extensions
                // that start with it. For example, "a.jpgx" is returned, but its last three
                // characters "pgx" fail the check below, so it is logged as a wrong format.
                // ToLower lets "B.JPG" pass.
                string[] flist = System.IO.Directory.GetFiles(txt_ExcelFileFolder.Text, "*.jpg");
                
                if (flist.Length > 0)
                {
                    // The bar ranges from 0 to the file count. For example, 12 files give Maximum
                    // 12.
                    progressBar1.Maximum = flist.Length;
                    progressBar1.Minimum = 0;
                    progressBar1.Value = 0;

                    // Creates a temp subfolder under the chosen folder if it is absent, before any
                    // file is read.
                    if (!System.IO.Directory.Exists(txt_ExcelFileFolder.Text + "\\temp"))
                    {
                        System.IO.Directory.CreateDirectory(txt_ExcelFileFolder.Text + "\\temp");
                    }
                    System.IO.FileStream fs;
                    byte[] buffer ;
                    foreach (string fname in flist)
                    {
                        if (fname.Substring(fname.Length - 3, 3).ToLower() != "jpg")
                        {
                            OnImportLog(string.Format("不正確的圖片格式，{0}", fname));
                        }
                        else
                        {
                            OnImportLog(string.Format("正在導入圖片，{0}", fname));
                            // Each file is read whole into buffer and its stream is closed before
                            // the next file is opened.
                            fs = new System.IO.FileStream(fname, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, (int)fs.Length);
                            fs.Close();
                            fs = null;
                        }
                            
                    }
                    
                }
            }
            else
            {
                if (FArgs == null)
                    MessageBox.Show("導入參數沒有獲取到,不能導入數據!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Busy-waits on the calling thread until iInterval milliseconds have passed since entry.
        /// For example, 500 spins for about half a second without processing messages.
        /// </summary>
        private void timeDelay(int iInterval)
        {
            DateTime dt = DateTime.Now;
            do
            {
            } while (dt.AddMilliseconds(iInterval) > DateTime.Now);
        }

        /// <summary>
        /// 獲取工作表的名稱
        /// </summary>
        private string GetWorkSheetName(ComboBox combobox)
        {
            int idx = combobox.SelectedIndex;
            string wname = string.Empty;
            if (idx == 5)
            {
                return wname;
            }
            else
            {
                return wname;
            }
        }

        /// <summary>
        /// DoEvents lets the log repaint during the long synchronous loops. It also processes
        /// pending input, so other handlers can run in the middle of an import.
        /// </summary>
        private void OnImportLog(string LogMessage)
        {
            txt_Log.AppendText(string.Format("{0}\r\n", LogMessage));
            Application.DoEvents();
        }

        #region UI操作
        private void FrmImporExcel_Load(object sender, EventArgs e)
        {
            switch (FImportKind)
            {
                case emImportKind.ikWorkOrder:
                    // Work orders accept both .xls and .xlsx. Other kinds keep the designer
                    // filter.
                    openFileDialog.Filter = "Excel文件|*.xls|Excel2007文件|*.xlsx";
                    break;
                case emImportKind.ikCustomerInfo:
                    break;
                case emImportKind.ikPicture:
                    break;
            }
            // Clearing the selection makes doImport refuse a work-order import until a template is
            // chosen.
            cbb_ParamKind.SelectedIndex = -1;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                txt_ExcelFileName.Text = openFileDialog.FileName;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            doImport();
        }

        private void cbb_ParamKind_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btn_MultiImport_Click(object sender, EventArgs e)
        {
            lbl_paramkind1.Text = "導入情況";
            doImportFromDirectory();
        }

        private void btn_ChoseFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txt_ExcelFileFolder.Text = folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// The timer turns itself off first, so each start gives one pass. The "*.xls" pattern also
        /// matches .xlsx because of the three-letter extension rule. The catch sits outside the
        /// loop, so the first failed delete stops the remaining deletions.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            try
            {
                string[] flist = System.IO.Directory.GetFiles(txt_ExcelFileFolder.Text, "*.xls");
                foreach (string fname in flist)
                {
                    System.IO.File.Delete(fname);
                    OnImportLog(string.Format("文件 {0} 已刪除!", fname));
                }
            }
            catch (Exception ex)
            {
                OnImportLog(string.Format("程序執行錯誤!錯誤信息:{0}", ex.Message));
            }

        }

        /// <summary>
        /// The password box is usable only while the checkbox is ticked, and it gets focus when it
        /// becomes usable.
        /// </summary>
        private void cbx_OpenPassword_CheckedChanged(object sender, EventArgs e)
        {
            txt_Password.Enabled = cbx_OpenPassword.Checked;
            if (txt_Password.Enabled)
                txt_Password.Focus();
        }

        private void BtnOk_Click(object sender, EventArgs e)//用于确认提交的button
        {
            // For a modal dialog, setting DialogResult closes it and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
