using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    /// <summary>
    /// 系統更新：把選中的文件發布給某一系統的客戶端。先 BeginUploadFile（該系統的文件暫不可更新），
    /// 逐個新增/修改文件（內容存入 rimages），全部成功後 EndUploadFile（重新開放更新）。
    /// </summary>
    public class FrmUpdateInfo : FrmBase
    {
        private ComboBox cbSystem = new ComboBox();
        private TextBox tbDir = new TextBox();
        private ListBox lbFiles = new ListBox();
        private DataGridView dgvFiles = new DataGridView();

        public FrmUpdateInfo()
        {
            Text = FunctionTitle = "系統更新";
            FunctionDescription = "選擇文件和目錄（APPTarget 為程序所在目錄），發布後各客戶端自動更新。";
            ClientSize = new Size(760, 520);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 130 };
            top.Controls.Add(new Label { Text = "系統：", Location = new Point(10, 12), AutoSize = true });
            cbSystem.SetBounds(70, 8, 150, 21);
            cbSystem.Items.AddRange(new object[] { "PC端程序", "手持終端程序" });
            cbSystem.SelectedIndex = 0;
            cbSystem.SelectedIndexChanged += delegate { LoadData(); };
            top.Controls.Add(new Label { Text = "目錄：", Location = new Point(240, 12), AutoSize = true });
            tbDir.SetBounds(290, 8, 150, 21);
            tbDir.Text = "APPTarget";
            lbFiles.SetBounds(10, 38, 430, 84);
            top.Controls.AddRange(new Control[] { cbSystem, tbDir, lbFiles });
            AddButton(top, "添加文件...", 0, btnAdd_Click);
            AddButton(top, "清除", 1, delegate { lbFiles.Items.Clear(); });
            AddButton(top, "發布", 2, btnPublish_Click);
            dgvFiles.Dock = DockStyle.Fill;
            dgvFiles.ReadOnly = true;
            dgvFiles.AllowUserToAddRows = false;
            dgvFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFiles.RowPostPaint += DataGridView_RowPostPaint;
            Controls.Add(dgvFiles);
            Controls.Add(top);
            dgvFiles.BringToFront();
            OnThreadWebResult += FrmUpdateInfo_OnThreadWebResult;
            Load += delegate { LoadData(); };
        }

        private static void AddButton(Control parent, string text, int index, EventHandler click)
        {
            Button b = new Button { Text = text, Size = new Size(90, 25), Location = new Point(460, 36 + index * 30) };
            b.Click += click;
            parent.Controls.Add(b);
        }

        private string SystemName
        {
            get { return cbSystem.Text; }
        }

        private void LoadData()
        {
            IsBusy = true;
            CmdSet.Web_GetData(Handle, emMainOperationFunction.AutoUpdateManager, emCompressType.None,
                "SystemName='" + SystemName.Replace("'", "''") + "'", Convert.ToString(Tag));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Multiselect = true })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) lbFiles.Items.AddRange(dlg.FileNames);
            }
        }

        private void btnPublish_Click(object sender, EventArgs e)
        {
            if (IsBusy) return;
            if (lbFiles.Items.Count == 0)
            {
                ShowError("請先添加要發布的文件！");
                return;
            }
            IsBusy = true;
            CmdSet.Web_BeginStartUpdate(Handle, SystemName);
        }

        /// <summary>
        /// 已發布過（同目錄同文件名）的文件修改，其他新增。
        /// </summary>
        private void SendFiles()
        {
            DataTable dt = dgvFiles.DataSource as DataTable;
            foreach (string path in lbFiles.Items)
            {
                FileArgs args = new FileArgs();
                args.SystemName = SystemName;
                args.FileName = Path.GetFileName(path);
                args.Dir = tbDir.Text.Trim();
                args.isMain = args.FileName == "RenriRo.MES.Client.exe" || args.FileName == "RenriRo.MES.Handheld.exe" ? "1" : "0";
                args.Status = "1";
                args.Photo = File.ReadAllBytes(path);
                DataRow[] found = dt == null ? new DataRow[0] : dt.Select(string.Format("文件名稱='{0}' AND 更新路徑='{1}'", args.FileName.Replace("'", "''"), args.Dir.Replace("'", "''")));
                if (found.Length > 0)
                {
                    args.FileID = found[0]["文件序號"].ToString();
                    CmdSet.Web_UpdateData(Handle, emMainOperationFunction.AutoUpdateManager, args);
                }
                else
                {
                    CmdSet.Web_NewData(Handle, emMainOperationFunction.AutoUpdateManager, args);
                }
            }
            // the worker sends in order: the files, then the end of the upload (also after a failed file)
            CmdSet.Web_BeginEndUpdate(Handle, SystemName);
        }

        private void FrmUpdateInfo_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            if (args.MainOperationFunction != emMainOperationFunction.AutoUpdateManager) return;
            switch (args.SubOperationFunction)
            {
                case emSubOperationFunction.GetData:
                    if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                    {
                        dgvFiles.DataSource = args.ReturnData.Tables[0];
                        SetRowCnt(args.ReturnData.Tables[0].Rows.Count);
                    }
                    break;
                case emSubOperationFunction.BeginUploadFile:
                    IsBusy = true;
                    SendFiles();
                    break;
                case emSubOperationFunction.NewData:
                case emSubOperationFunction.UpdateData:
                    IsBusy = true;
                    break;
                case emSubOperationFunction.EndUploadFile:
                    lbFiles.Items.Clear();
                    MessageBox.Show("發布成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LoadData();
                    break;
            }
        }
    }
}
