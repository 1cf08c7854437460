/*
 * Shows master-file records in the inherited grid and, beside them, the process steps of the
 * selected record in a second grid. Clicking a record calls LoadMasterFileProcess, which clears
 * the step table and sends a request through CmdSet. The reply comes back in
 * ThreadWebResultProcess, which rebuilds m_dtMasterFileProcess, the table bound to dataGridView2.
 * The append and update buttons open FrmMasterFileProcessEdit modally, and its AfterSaveData event
 * triggers a reload. Delete sends a request, and a successful reply triggers the same reload.
 */
namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    using RenriRo.MES.Client.Logic;
    using static RenriRo.MES.Client.Logic.Manager;
    using RenriRo.MES.Client.SystemLayer;
    using RenriRo.MES.Client.SystemLayer.WebService;
    using RenriRo.MES.Client.UILayer.Base;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Extends FrmBaseBrowse, which supplies dataGridView1, panel1, KeyField and the BeforeDelete
    /// and BeforeViewDetail hooks that InitializeComponent wires to this form's handlers.
    /// </summary>
    public class FrmMasterFile : FrmBaseBrowse
    {
        private Button btnAppend;
        private Button btnDelete;
        private Button btnUpdate;
        private IContainer components;
        public DataGridView dataGridView2;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Starts at -1, so the first record clicked triggers a load unless its ID is -1. After
        /// that, clicking another cell of the same record sends no new request.
        /// </summary>
        private int m_nLastMasterFileID = -1;
        /// <summary>
        /// Holds one display row per step serial. Only ThreadWebResultProcess adds rows to it, and
        /// it is cleared before each request.
        /// </summary>
        private DataTable m_dtMasterFileProcess = new DataTable("MasterFileProcess");
        private Panel panel2;
        private Panel panel3;
        private SplitContainer splitContainer1;

        public FrmMasterFile()
        {
            this.InitializeComponent();
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.DataGridViewCellClick);
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "工序序號";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            // Unique and non-null, so a second row with the same step label would be rejected by
            // the table.
            column.Unique = true;
            column.AllowDBNull = false;
            this.m_dtMasterFileProcess.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "生產工藝";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            column.AllowDBNull = true;
            this.m_dtMasterFileProcess.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "生產機臺";
            column.AutoIncrement = false;
            column.ReadOnly = true;
            column.AllowDBNull = true;
            this.m_dtMasterFileProcess.Columns.Add(column);
            // The grid generates its columns from the table in the order they were added above, so
            // the widths below are set by index: step, process, machine.
            this.dataGridView2.DataSource = this.m_dtMasterFileProcess;
            this.dataGridView2.Columns[0].Width = 80;
            this.dataGridView2.Columns[1].Width = 200;
            this.dataGridView2.Columns[2].Width = 260;
        }

        private ArgsBase FrmMasterFile_BeforeDelete()
        {
            // Convert.ToInt32 throws if the base's ToDeleteKeyValue does not parse as an integer.
            ArgsBase base2 = new MasterFileArgs {
                m_nID = Convert.ToInt32(this.ToDeleteKeyValue.ToString())
            };
            return base2;
        }

        private FrmBaseEdit FrmMasterFile_BeforeViewDetail()
        {
            return new FrmMasterFileEdit();
        }

        private void FrmMasterFile_Load(object sender, EventArgs e)
        {
            this.splitContainer1.Parent = base.panel1;
            this.dataGridView1.Parent = this.splitContainer1.Panel1;
            // Windows Forms docks controls from the highest child index down. Moving panel3 to the
            // end makes it dock first and take the top strip. The grid, at index 0, then fills
            // what is left.
            this.splitContainer1.Panel1.Controls.SetChildIndex(this.dataGridView1, 0);
            this.splitContainer1.Panel1.Controls.SetChildIndex(this.panel3, 0x63);
            // Mono's font scaling shrinks the step buttons below their caption's height, which it then leaves out.
            this.btnAppend.Height = this.btnUpdate.Height = this.btnDelete.Height = 0x17;
        }

        private void btnAppend_Click(object sender, EventArgs e)
        {
            // With no selected cell the button does nothing. The error shows only when the
            // selected grid row has no DataRow behind it.
            if (this.dataGridView1.SelectedCells.Count > 0)
            {
                DataRow row = (this.dataGridView1.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                if (row != null)
                {
                    FrmMasterFileProcessEdit edit = new FrmMasterFileProcessEdit();
                    // Passes step serial 0 and true for a new step. btnUpdate passes the selected
                    // serial and false instead.
                    edit.SetInitData((int) row["序號"], row["MasterFile編號"].ToString(), 0, true);
                    // The handler stays attached only while the modal dialog is open. It is
                    // detached once ShowDialog returns, so the closed editor keeps no reference to
                    // this form.
                    edit.AfterSaveData += new Delegate_AfterSaveData(this.MasterFileProcessEdit_AfterSaveData);
                    edit.ShowDialog();
                    edit.AfterSaveData -= new Delegate_AfterSaveData(this.MasterFileProcessEdit_AfterSaveData);
                    return;
                }
                base.ShowError("請先選擇一條MasterFile記錄以便增加工序！");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // These defaults are used as they stand when either grid has no selection. The
            // confirmation and the delete request then carry ID 0, serial 0 or an empty code.
            int nMasterFileID = 0;
            int nProcessSerial = 0;
            string str = "";
            if (this.dataGridView1.SelectedCells.Count > 0)
            {
                DataRow row = (this.dataGridView1.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                if (row != null)
                {
                    nMasterFileID = (int) row["序號"];
                    str = row["MasterFile編號"].ToString();
                }
            }
            if (this.dataGridView2.SelectedCells.Count > 0)
            {
                DataRow row2 = (this.dataGridView2.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                if (row2 != null)
                {
                    // Step labels are built as the prefix plus the serial, so removing the prefix
                    // gives the number back: "工序3" becomes 3.
                    nProcessSerial = Convert.ToInt32(row2["工序序號"].ToString().Replace("工序", ""));
                }
            }
            object[] textArray1 = new object[] { "確認刪除MasterFile編號：", str, "，工序", nProcessSerial, "嗎？" };
            if (MessageBox.Show(string.Concat(textArray1), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The outcome is not returned here. It arrives in ThreadWebResultProcess as a
                // MasterFileProcess/DeleteMasterFileProcess reply.
                CmdSet.Web_DeleteMasterFileProcess(base.Handle, nMasterFileID, nProcessSerial);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.SelectedCells.Count > 0)
            {
                DataRow row = (this.dataGridView1.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                if (row != null)
                {
                    // With no selected step row, nothing happens and no message is shown.
                    if (this.dataGridView2.SelectedCells.Count > 0)
                    {
                        DataRow row2 = (this.dataGridView2.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                        if (row2 != null)
                        {
                            int nProcessSerial = Convert.ToInt32(row2["工序序號"].ToString().Replace("工序", ""));
                            FrmMasterFileProcessEdit edit = new FrmMasterFileProcessEdit();
                            edit.SetInitData((int) row["序號"], row["MasterFile編號"].ToString(), nProcessSerial, false);
                            edit.AfterSaveData += new Delegate_AfterSaveData(this.MasterFileProcessEdit_AfterSaveData);
                            edit.ShowDialog();
                            edit.AfterSaveData -= new Delegate_AfterSaveData(this.MasterFileProcessEdit_AfterSaveData);
                        }
                    }
                }
                else
                {
                    base.ShowError("請先選擇一條MasterFile記錄以便更改工序！");
                }
            }
        }

        /// <summary>
        /// Reloads the master ID carried in the saved args rather than the current selection. The
        /// cast assumes the editor raises MasterFileProcessArgs.
        /// </summary>
        public void MasterFileProcessEdit_AfterSaveData(ArgsBase Args)
        {
            this.m_dtMasterFileProcess.Clear();
            Application.DoEvents();
            // m_nLastMasterFileID is left as it is, so this reload does not change which record
            // the click check compares against.
            CmdSet.Web_GetMasterFileProcess(base.Handle, ((MasterFileProcessArgs) Args).m_nMasterFileID);
        }

        private void LoadMasterFileProcess()
        {
            if (this.dataGridView1.SelectedCells.Count > 0)
            {
                DataRow row = (this.dataGridView1.SelectedCells[0].OwningRow.DataBoundItem as DataRowView).Row;
                int nMasterFileID = (int) row["序號"];
                if (nMasterFileID != this.m_nLastMasterFileID)
                {
                    this.m_nLastMasterFileID = nMasterFileID;
                    // Results come back through ThreadWebResultProcess, which clears and refills rows.
                    // Clearing here too keeps the old steps off the grid while waiting. DoEvents
                    // lets the grid repaint empty before the call.
                    this.m_dtMasterFileProcess.Clear();
                    Application.DoEvents();
                    CmdSet.Web_GetMasterFileProcess(base.Handle, nMasterFileID);
                }
            }
        }

        private void DataGridViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.LoadMasterFileProcess();
        }

        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rows alternate colours, starting with the first row: index 0 gets the yellow tone
            // and index 1 gets AliceBlue.
            for (int i = 0; i < this.dataGridView2.Rows.Count; i++)
            {
                if ((i % 2) == 0)
                {
                    this.dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.FromArgb(0xf9, 0xf2, 0xb7);
                }
                else
                {
                    this.dataGridView2.Rows[i].DefaultCellStyle.BackColor = Color.AliceBlue;
                }
            }
        }

        private void DataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Color.Black);
            // Draws a one-based number at an offset of 12 and 5 inside each row's bounds, so row
            // index 0 shows "1". It uses the row's font, or the grid's font when the row has none.
            e.Graphics.DrawString(Convert.ToString((int) (e.RowIndex + 1), CultureInfo.CurrentUICulture), e.InheritedRowStyle.Font ?? ((DataGridView) sender).Font, brush, (float) (e.RowBounds.Location.X + 12), (float) (e.RowBounds.Location.Y + 5));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form. The splitter sits at 322 pixels, the same width as panel3. The step
        /// grid's paint and binding handlers and the base's load, view-detail and delete hooks are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMasterFile));
            this.splitContainer1 = new SplitContainer();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.dataGridView2 = new DataGridView();
            this.panel2 = new Panel();
            this.btnAppend = new Button();
            this.btnUpdate = new Button();
            this.label2 = new Label();
            this.btnDelete = new Button();
            base.panel1.SuspendLayout();
            ((ISupportInitialize) this.customDisplay).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize) this.dataGridView2).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            base.panel1.Controls.Add(this.splitContainer1);
            base.panel1.Margin = new Padding(3, 5, 3, 5);
            base.panel1.Size = new Size(970, 0x17f);
            base.panel1.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView2);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new Size(970, 0x17f);
            this.splitContainer1.SplitterDistance = 0x142;
            this.splitContainer1.TabIndex = 0x11;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x142, 0x1b);
            this.panel3.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x65, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "MasterFile列表：";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = Color.FromArgb(0xc2, 0xd9, 0xf7);
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 0x1b);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 0x17;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(0x284, 0x160);
            this.dataGridView2.TabIndex = 1;
            this.dataGridView2.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.DataGridView_RowPostPaint);
            this.dataGridView2.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.DataGridView_DataBindingComplete);
            this.panel2.Controls.Add(this.btnAppend);
            this.panel2.Controls.Add(this.btnUpdate);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x284, 0x1b);
            this.panel2.TabIndex = 0;
            this.btnAppend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAppend.Location = new Point(0x194, 2);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new Size(0x4b, 0x17);
            this.btnAppend.TabIndex = 3;
            this.btnAppend.Text = "增加";
            this.btnAppend.UseVisualStyleBackColor = true;
            this.btnAppend.Click += new EventHandler(this.btnAppend_Click);
            this.btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpdate.Location = new Point(0x1e5, 2);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(0x4b, 0x17);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x43, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "生產工序：";
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Location = new Point(0x236, 2);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x4b, 0x17);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "刪除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(970, 410);
            base.EnableDelete = true;
            base.EnableEdit = true;
            base.EnableNew = true;
            this.FunctionKind = emMainOperationFunction.MasterFile;
            this.FunctionTitle = "MasterFile信息管理";
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyField = "序號";
            this.Margin = new Padding(3, 5, 3, 5);
            base.Name = "FrmMasterFile";
            this.Text = "MasterFile信息管理";
            base.Load += new EventHandler(this.FrmMasterFile_Load);
            base.BeforeViewDetail += new Delegate_BeforeViewDetail(this.FrmMasterFile_BeforeViewDetail);
            base.BeforeDelete += new Delegate_BeforeDelete(this.FrmMasterFile_BeforeDelete);
            base.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.customDisplay).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize) this.dataGridView2).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Handles replies to the web requests sent from this form. Step lists fill the grid, and
        /// delete results either trigger a reload or show an error.
        /// </summary>
        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            DataTable table = null;
            if (args.MainOperationFunction == emMainOperationFunction.MasterFile)
            {
                // Only GetMasterFileProcess replies with at least one table fill the step grid. Other
                // sub-operations for this function are ignored.
                if ((emSubOperationFunction.GetMasterFileProcess == args.SubOperationFunction) && ((args.ReturnData != null) && (args.ReturnData.Tables.Count > 0)))
                {
                    table = args.ReturnData.Tables[0];
                    if (table != null)
                    {
                        this.m_dtMasterFileProcess.Clear();
                        // Only serials 0 to 19 are looked up, one row per serial that has any
                        // matches. Example: two reply rows with ProcessSerial 2 naming processes A
                        // and B give one row "工序2" with process text "A B ".
                        for (int i = 0; i < 20; i++)
                        {
                            DataRow[] rowArray = table.Select("ProcessSerial=" + i.ToString());
                            if (rowArray.Length > 0)
                            {
                                DataRow row = this.m_dtMasterFileProcess.NewRow();
                                row["工序序號"] = "工序" + i.ToString();
                                string str = "";
                                string str2 = "";
                                foreach (DataRow row2 in rowArray)
                                {
                                    // Entries with ID 0 add no name. Each added name keeps a
                                    // trailing space.
                                    if (((int) row2["ProcessID"]) != 0)
                                    {
                                        str = str + row2["ProcessName"].ToString() + " ";
                                    }
                                    if (((int) row2["MachineID"]) != 0)
                                    {
                                        str2 = str2 + row2["MachineName"].ToString() + " ";
                                    }
                                }
                                row["生產工藝"] = str;
                                row["生產機臺"] = str2;
                                this.m_dtMasterFileProcess.Rows.Add(row);
                            }
                        }
                    }
                }
            }
            else if ((args.MainOperationFunction == emMainOperationFunction.MasterFileProcess) && (emSubOperationFunction.DeleteMasterFileProcess == args.SubOperationFunction))
            {
                // On success the steps are reloaded for the master ID in the reply's args. On
                // failure the server's message is shown and the grid keeps its rows.
                if (args.OperatorResult)
                {
                    this.m_dtMasterFileProcess.Clear();
                    Application.DoEvents();
                    CmdSet.Web_GetMasterFileProcess(base.Handle, ((MasterFileProcessArgs) args).m_nMasterFileID);
                }
                else
                {
                    base.ShowError(args.ReturnMsg);
                }
            }
        }
    }
}
