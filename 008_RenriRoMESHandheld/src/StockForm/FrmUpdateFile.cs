/*
 * Shows a list of files being updated, one row per entry of a comma-separated list, and watches
 * that list on a one-second timer. The constructor stores the list, Load turns it into rows and
 * starts the timer, and each tick shows the elapsed time and decides whether the form closes
 * itself with DialogResult.Yes. The shared start flag pauses those checks until the web-service
 * exception handler sets it again. The confirm button closes at once when every row shows the done
 * status and otherwise asks before a forced close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CEDLL;
using RenriRo.MES.Handheld.CE_Common;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld.StockForm
{
    public class FrmUpdateFile : BaseForm
    {
        private CButton btnOK;
        private ListView tv_Stock;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Timer timer1;
        private System.ComponentModel.IContainer components = null;

        private string nUpdateFileList = "";

        string ParentItemKind = string.Empty;

        /// <summary>
        /// Time the timer started; each tick shows the seconds elapsed since then.
        /// </summary>
        DateTime ntime;
        int ncount = 0;
        /// <summary>
        /// Gates the row checks in each tick; a tick clears it and
        /// FrmUpdateFile_OnWebServiceException sets it again.
        /// </summary>
        bool start = true;

        public FrmUpdateFile(string nFileList)
        {
            InitializeComponent();
            nUpdateFileList = nFileList;
        }

        public FrmUpdateFile(string nType, string nParentItemKind)
        {
            InitializeComponent();
            // nType is stored as the same comma-separated file list that the other constructor
            // takes.
            nUpdateFileList = nType;
            ParentItemKind = nParentItemKind;
        }
        

        /// <summary>
        /// form init
        /// </summary>
        private void FrmUpdateFile_Load(object sender, EventArgs e)
        {
            this.Width = 240;
            this.Height = 294;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.btnOK.BringToFront();
            // Right-aligns the button in the bottom panel: with the 60-pixel width set in
            // InitializeComponent, Left = 240 - 60 - 3 = 177.
            this.btnOK.Left = this.Width - this.btnOK.Width - 3;
            this.btnOK.Top = 3;
            this.btnOK.Text = "確認";
            this.btnOK.Height = 26;
            this.btnOK.TextAlign = CButton.TextAlignType.MiddleCenter;
            this.btnOK.ImageAlign = CButton.ImageAlignType.MiddleLeft;
            
            this.pnlBody.Controls.Add(this.tv_Stock);
            this.tv_Stock.Dock = DockStyle.Fill;
            this.tv_Stock.BringToFront();
            // Each comma-separated entry must hold a '|' so that index 1 exists; for example
            // "a|x.dll,b|y.exe" gives two rows, x.dll tagged a and y.exe tagged b, and a title
            // count of 2. An empty list still splits into one entry.
            string[] narry= nUpdateFileList.Split(',');
            this.Title = "更新(共有" + narry.Length.ToString()+ "個文件需要更新)";
            this.StatusText = "正在更新...";
            this.Text = this.Title;
            if (narry.Length > 0)
            {
                for (int i = 0; i < narry.Length; i++)
                {
                    ListViewItem li = new ListViewItem();

                    li.Text = narry[i].Split('|')[1];
                    li.Tag = narry[i].Split('|')[0];
                    li.SubItems.Add("正在更新");
                    tv_Stock.Items.Add(li);
                }
                ntime = DateTime.Now;
                timer1.Enabled = true;
            }
        }


        /// <summary>
        /// 退出
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (tv_Stock.Items.Count > 0)
            {
                for (int i = 0; i < tv_Stock.Items.Count; i++)
                {
                    // Column 1 holds the status; the first row not showing the done text brings up
                    // the prompt, and a Yes closes the form without setting DialogResult.
                    if (tv_Stock.Items[i].SubItems[1].Text != "完成")
                    {
                        if (MessageBox.Show("還有文件更新未完成，需要強制退出嗎?", "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            this.Close();
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                // Reached only when every row is done; with no rows the click does nothing.
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }


        private void FrmUpdateFile_OnThreadWebResult(ArgsBase args)
        {
            if (args.Hwnd == this.Handle.ToInt32())
            {
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - ntime;
            this.StatusText = string.Format("正在更新({0}秒)...", ts.TotalSeconds);

            
            // While start is false the tick only refreshes the elapsed time.
            if (!start)
            {
                return;
            }
            ncount = 1;
            if (tv_Stock.Items.Count > 0)
            {
                
                bool ifsend = false;
                for (int i = 0; i < tv_Stock.Items.Count; i++)
                {
                    ListViewItem item = tv_Stock.Items[i];
                    
                    // Compares the first column, which holds the file name, with the updating
                    // text; the first mismatch clears start and ends this tick.
                    if (item.SubItems[0].Text != "正在更新")
                    {
                        start = false;
                        ifsend = true;
                        return;
                    }
                }
                // Reached only when every row's first column equals the updating text, so the form
                // then closes with Yes.
                if (!ifsend)
                {
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
            }
            ncount++;
        }


        private void FrmUpdateFile_OnWebServiceException(string ErrorString)
        {
            start = true;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // timer1 is created directly rather than through components, so it is disposed here on
            // its own.
            if (disposing && timer1 != null)
            {
                timer1.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateFile));
            this.btnOK = new CButton();
            this.tv_Stock = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.timer1 = new Timer();
            ((System.ComponentModel.ISupportInitialize)this.btnOK).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Image = (Bitmap)resources.GetObject("btnOK.Image");
            this.btnOK.Location = new Point(168, 294);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(60, 21);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "確認";
            this.btnOK.Click += new EventHandler(this.button1_Click);
            // 
            // tv_Stock
            // 
            this.tv_Stock.Columns.Add(this.columnHeader1);
            this.tv_Stock.Columns.Add(this.columnHeader2);
            this.tv_Stock.FullRowSelect = true;
            this.tv_Stock.Location = new Point(3, 53);
            this.tv_Stock.Name = "tv_Stock";
            this.tv_Stock.Size = new Size(221, 200);
            this.tv_Stock.TabIndex = 5;
            this.tv_Stock.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "更新文件名";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "更新情況";
            this.columnHeader2.Width = 120;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // FrmUpdateFile
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 318);
            this.ControlBox = false;
            this.Controls.Add(this.tv_Stock);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdateFile";
            this.Text = "選擇單號";
            this.Load += new EventHandler(this.FrmUpdateFile_Load);
            this.OnThreadWebResult += new ThreadWebResult(this.FrmUpdateFile_OnThreadWebResult);
            this.OnWebServiceException += new Delegate_OnWebServiceException(this.FrmUpdateFile_OnWebServiceException);
            ((System.ComponentModel.ISupportInitialize)this.btnOK).EndInit();
            this.ResumeLayout(false);
        }

    }
}
