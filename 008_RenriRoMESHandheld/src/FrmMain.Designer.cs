using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CECommon.Controls;
using RenriRo.MES.Handheld.CE_Common;

namespace RenriRo.MES.Handheld
{
	public class FrmMain : BaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private AutoUpdate au = new AutoUpdate();
        private string UpdateStr = string.Empty;
        private CEDLL.CButton btnUp;
        private CEDLL.CButton btnNext;
        private ImageList imageList1;
        #region 页面
        private int ItemCount = 0;
        private int curPage = 1;
        private int totalPage = 1;
        private Point lastLocation;
        #endregion
        public FrmMain()
        {
            InitializeComponent();
            try
            {
                BuildFuncMenu(Logic.Manager.m_mySelfStatus.PopedomDataSet.Tables[1], new EventHandler(m_OnClickEvent));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            string FileName = AutoUpdate.GetProcessPath() + "Config.XML";
            au.SystemName = "手持終端程序";
            au.Starter = AutoUpdate.GetProcessPath() + "CeUpgrade.exe";
            au.AutoUpdateInterval = Convert.ToInt32(Common.Xml.Config.GetExeUserConfig(FileName, "AutoUpdateInterval"));
            au.UpdateServerURL = Common.Xml.Config.GetExeUserConfig(FileName, "Url");
            au.OnNewUpdate += new OnNewUpdateDelegate(OnNewUpdate);
            au.OnDownloadFile += new OnDownloadFileDelegate(OnDownloadFile);
            au.AfterNewFileDownloaded += new AfterNewFileDownloadedDelegate(AfterDownloaded);
            au.OnError += new OnErrorDelegate(OnError);
            au.Start();
        }
        #region 首页增加按钮
        private void BuildFuncMenu(DataTable PopedomDataTable, EventHandler onClickEvent)
        {
            DataRow[] FuncList = PopedomDataTable.Select("FunKind='2' AND IsInterface = '1'", "MenuSeq");
            ItemCount = FuncList.Length;
            if (ItemCount % 16 == 0)
            {
                totalPage = ItemCount / 16;
            }
            else
            {
                totalPage = ItemCount / 16 + 1;
            }
            if (ItemCount > 16)
            {
                btnUp.Enabled = false;
                btnNext.Enabled = true;
            }
            else
            {
                btnUp.Enabled = false;
                btnNext.Enabled = false;
            }

            foreach (DataRow tempRow in FuncList)
            {
                if (tempRow["FunName"].ToString() != "手持終端功能")
                    addImageButton(tempRow["FunName"].ToString(), tempRow["FunID"].ToString(), tempRow["Remark"].ToString(), onClickEvent);
            }
            addImageButton("退出", "000000", "退出.png", onClickEvent);
        }
        private ImageButton addImageButton(string _Text, string _Tag, string imageName, EventHandler onClickEvent)
        {
            CECommon.Controls.ImageButton returnButton = new CECommon.Controls.ImageButton();
            try
            {
                returnButton = new CECommon.Controls.ImageButton();
                returnButton.Size = new System.Drawing.Size(59, 58);
                Point p = new Point();
                int total = pnlBody.Controls.Count - 1;
                total = total % 16;
                int x = total % 4;
                int y = total / 4;
                p = new Point(lastLocation.X + x * returnButton.Width, lastLocation.Y + returnButton.Height * y);

                returnButton.ButtonForm = CECommon.Controls.eButtonForm.Square;
                returnButton.HottrackImage = null;
                returnButton.Location = p;

                returnButton.Name = (pnlBody.Controls.Count).ToString();
                imageName = Common.Application.Pub.GetAppPath() + "Images" + System.IO.Path.DirectorySeparatorChar + imageName;
                returnButton.NormalImage = new Bitmap(imageName);
                returnButton.OnlyShowBitmap = false;
                returnButton.BackColor = Color.White;
                returnButton.PressedImage = null;
                returnButton.TabIndex = 1;
                returnButton.TabStop = false;
                returnButton.Text = _Text;
                returnButton.Tag = _Tag;
                returnButton.TextAlign = CECommon.Controls.eTextAlign.Bottom;

                #region 页面
                if ((pnlBody.Controls.Count - 1) / 16 > 0)
                {
                    returnButton.Visible = false;
                }
                else
                {
                    returnButton.Visible = true;
                }
                #endregion
                pnlBody.Controls.Add(returnButton);

                returnButton.BringToFront();

                if (onClickEvent != null)
                {
                    returnButton.Click += new System.EventHandler(onClickEvent);
                }
                return returnButton;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "提示");
                return null;
            }
        }
        #endregion
        #region 关闭资源
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.btnUp = new CEDLL.CButton();
            this.btnNext = new CEDLL.CButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            // 
            // btnUp
            // 
            this.btnUp.Image = ((System.Drawing.Bitmap)(resources.GetObject("btnUp.Image")));
            this.btnUp.Location = new System.Drawing.Point(147, 247);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(35, 21);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "button1";
            this.btnUp.Visible = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Bitmap)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(186, 247);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 21);
            this.btnNext.TabIndex = 1;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(238, 269);
            this.ControlBox = false;
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnNext);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmMain_OnThreadWebResult);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 窗口加载
        private void Form1_Load(object sender, System.EventArgs e)
		{
            this.Text = string.Format("{0}", "Northwind 生產管理V0220");
            base.Title = this.Text;
            this.Top = 0;
            this.Left = 0;
            this.Width = 240;
            this.Height = 294;
            #region 页面
            if (ItemCount > 1)
            {
                pnlBottom.Controls.Add(this.btnUp);
                pnlBottom.Controls.Add(this.btnNext);
                this.btnUp.BringToFront();
                this.btnNext.BringToFront();
                this.btnUp.Visible = this.btnNext.Visible = true;
                this.btnUp.Left = base.Width - this.btnNext.Width - 5 - this.btnUp.Width - 3;
                this.btnUp.Top = 3;
                this.btnUp.Text = "";
                this.btnUp.Height = 28;
                this.btnNext.Height = 28;
                this.btnNext.Left = base.Width - this.btnNext.Width - 5;
                this.btnNext.Top = 3;
            }
#endregion
        }
        #endregion
        private void CreateControl()
        {
        }

        #region 按鈕事件
        private void m_OnClickEvent(object sender, EventArgs e)
        {
            string FunID = string.Empty;
            if (sender is ImageButton)
            {
                FunID = ((ImageButton)sender).Tag.ToString();
            }
            switch (FunID.Trim())
            {
                case "800001"://备料裁条
                    FrmMaterialCut frmMaterialCut = new FrmMaterialCut();
                    frmMaterialCut.ShowDialog();
                    break;
                case "800002"://备料出库
                    FrmMaterialOut frmMaterialOut = new FrmMaterialOut();
                    frmMaterialOut.ShowDialog();
                    break;
                case "800003"://托盘出库确认
                    FrmMaterialOutConfirm frmMaterialOutConfirm = new FrmMaterialOutConfirm();
                    frmMaterialOutConfirm.ShowDialog();
                    break;
                case "800004"://生产领退料
                    FrmProduction frmProduction = new FrmProduction();
                    frmProduction.ShowDialog();
                    break;
                case "800005"://品检作业
                    FrmQC frmQC = new FrmQC();
                    frmQC.ShowDialog();
                    break;
                case "800006"://分色作业
                    FrmSeparateGoods frmSeparateGoods = new FrmSeparateGoods();
                    frmSeparateGoods.ShowDialog();
                    break;
                case "800007"://成品检验
                    FrmFQC frmFQC = new FrmFQC();
                    frmFQC.ShowDialog();
                    break;
                case "800008"://退料调整
                    FrmMaterialBack frmMaterialBack = new FrmMaterialBack();
                    frmMaterialBack.ShowDialog();
                    break;
                case "800009"://退料品检
                    FrmMaterialBackQC frmMaterialBackQC = new FrmMaterialBackQC();
                    frmMaterialBackQC.ShowDialog();
                    break;
                case "800010"://退料入库
                    FrmMaterialBackIn frmMaterialBackIn = new FrmMaterialBackIn();
                    frmMaterialBackIn.ShowDialog();
                    break;
                case "800011"://打包作业
                    FrmPacking frmPacking = new FrmPacking();
                    frmPacking.ShowDialog();
                    break;
                case "800012"://成品入库
                    FrmStockGoods frmStockGoods = new FrmStockGoods();
                    frmStockGoods.ShowDialog();
                    break;
                case "800013"://扫描送货
                    FrmDeliveryBill frmDeliveryBill = new FrmDeliveryBill();
                    frmDeliveryBill.ShowDialog();
                    break;
                case "800014"://机台停机
                    FrmMachineHalt frmMachineHalt = new FrmMachineHalt();
                    frmMachineHalt.ShowDialog();
                    break;
                case "000000"://退出
                    FrmMain_Closing(null,null);
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void Form1_Closed(object sender, System.EventArgs e)
        {
            if (au != null)
            {
                try
                {
                    GC.Collect();
                    au.OnNewUpdate -= new OnNewUpdateDelegate(OnNewUpdate);
                    au.OnDownloadFile -= new OnDownloadFileDelegate(OnDownloadFile);
                    au.AfterNewFileDownloaded -= new AfterNewFileDownloadedDelegate(AfterDownloaded);
                    au.OnError -= new OnErrorDelegate(OnError);
                    au.Stop(true);
                    au = null;
                    this.Dispose();
                    this.Close();
                    Application.Exit();
                }
                catch
                {
                }
            }
        }

        private void FrmMain_Activated(object sender, System.EventArgs e)
        {
            this.Text = string.Format("{0}", "Northwind 生產管理");
        }

        #region 更新
        private void AfterDownloaded()
        {
            if (this.InvokeRequired)
            {
                AfterNewFileDownloadedDelegate cb = new AfterNewFileDownloadedDelegate(AfterDownloaded);
                this.Invoke(cb, new object[] { });
                return;
            }
            MessageBox.Show("系統有更新!",
                        "信息",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
            try
            {
                this.DialogResult = DialogResult.Ignore;
                au.StartExecutor();
                this.Close();
            }
            catch (Exception)
            {
                Application.Exit();
            }
        }
        private void OnNewUpdate(string Msg)
        {
            if (this.InvokeRequired)
            {
                OnNewUpdateDelegate cb = new OnNewUpdateDelegate(OnNewUpdate);
                this.Invoke(cb, new object[] { Msg });
                return;
            }
            MessageBox.Show(Msg);
        }
        private void OnDownloadFile(string FileName)
        {
            if (this.InvokeRequired)
            {
                OnDownloadFileDelegate cb = new OnDownloadFileDelegate(OnDownloadFile);
                this.Invoke(cb, new object[] { FileName });
                return;
            }
            MessageBox.Show(FileName);
        }
        private void OnError(string Msg)
        {
        }
        #endregion

        #region 页面
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (curPage >= totalPage)
            {
                return;
            }
            curPage++;
            btnUp.Enabled = true;
            foreach (Control c in pnlBody.Controls)
            {
                if (c is ImageButton)
                {
                    int tmpInt = Convert.ToInt32(((ImageButton)c).Name);
                    if (tmpInt > (curPage - 1) * 16 && tmpInt <= curPage * 16)
                    {
                        ((ImageButton)c).Visible = true;
                    }
                    else
                    {
                        ((ImageButton)c).Visible = false;
                    }
                }
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (curPage < 2)
            {
                return;
            }
            curPage--;
            foreach (Control c in pnlBody.Controls)
            {
                if (c is ImageButton)
                {
                    int tmpInt = Convert.ToInt32(((ImageButton)c).Name);
                    if (tmpInt > (curPage - 1) * 16 && tmpInt <= curPage * 16)
                    {
                        ((ImageButton)c).Visible = true;
                    }
                    else
                    {
                        ((ImageButton)c).Visible = false;
                    }
                }
            }
        }
        #endregion

        private void FrmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (au != null)
                {
                    try
                    {
                        GC.Collect();
                        au.OnNewUpdate -= new OnNewUpdateDelegate(OnNewUpdate);
                        au.OnDownloadFile -= new OnDownloadFileDelegate(OnDownloadFile);
                        au.AfterNewFileDownloaded -= new AfterNewFileDownloadedDelegate(AfterDownloaded);
                        au.OnError -= new OnErrorDelegate(OnError);
                        au.Stop(true);
                        au = null;
                        this.Dispose();
                        this.Close();
                        Application.Exit();
                    }
                    catch
                    {
                    }
                }
                GC.Collect();
                this.Dispose();
                this.Close();
                Application.Exit();
            }
            catch (Exception)
            {
            }
        }

        private void FrmMain_OnThreadWebResult(RenriRo.MES.Handheld.SystemLayer.WebService.ArgsBase args)
        {
            if (args.Hwnd == base.Handle.ToInt32())
            {
                if (args.ReturnMsg != null && args.ReturnMsg.Trim() != "" && args.ReturnMsg.Trim().Length > 0)
                {
                    base.ShowErrorMsg(args.ReturnMsg);
                }
                else
                { }
            }
        }

    }
}
