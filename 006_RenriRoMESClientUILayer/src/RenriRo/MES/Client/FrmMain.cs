/*
 * Hosts the client's main MDI window: the constructor builds the function menu and task pane from
 * the logged-in user's permission table, and every leaf entry routes through m_OnClickEvent, which
 * maps the entry's FunID tag to a form and shows it as an MDI child or a modal dialog. Load fills
 * the status bar from the user record and configuration, then configures and starts the AutoUpdate
 * instance, whose callbacks are marshalled onto the UI thread. Child forms report busy state and
 * row counts back through OnBusy and OnSetStatusRowCnt, which drive the status bar, progress bar
 * and timer. How the window closes depends on DialogResult: Cancel quits, Retry closes without
 * ending the application, and Ignore, set after an update download, skips the confirmation prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Reflection;
using Common.Xml;
using RenriRo.UILayer.UIBase;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.Properties;
namespace RenriRo.MES.Client
{
	/// <summary>
	/// Summary description for MdiContainer.
	/// </summary>
	public class FrmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Owns the image lists and both timers; disposing it in Dispose releases them with the
        /// form.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.ImageList IL_Icon;
        private System.Windows.Forms.StatusStrip Status;
        private System.Windows.Forms.ImageList il_Toolbar;
        private RenriRo.UILayer.UIBase.TaskPane taskPanel;
        private System.Windows.Forms.Panel PanelMid;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripMenuItem miViewHome;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.MenuStrip MenuMain;
        private System.Windows.Forms.ToolStripMenuItem mi_reLogin;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mi_quit;
        private System.Windows.Forms.ToolStripMenuItem mi_UpdatePassword;
        private System.Windows.Forms.ToolStripStatusLabel tslUserName;
        private System.Windows.Forms.ToolStripStatusLabel tslDeptName;
        private System.Windows.Forms.ToolStripStatusLabel tslUserID;
        private System.Windows.Forms.ToolStripStatusLabel tslWeb;
        private System.Windows.Forms.ToolStripStatusLabel tslProxy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miUpgrade;
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;
        private System.Windows.Forms.Timer timerProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel tsBusy;
        private System.Windows.Forms.Panel PanelBG;
        private System.Windows.Forms.Panel PanelBG1;
        private System.Windows.Forms.PictureBox PicVertical;
        private System.Windows.Forms.PictureBox PicHorizontal;
        private System.Windows.Forms.PictureBox PicCasCade;
        private System.Windows.Forms.TableLayoutPanel TopLayoutPanel;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Docking is resolved from the last-added control back to the first, so MenuMain and
        /// TopLayoutPanel take the top, Status the bottom, taskPanel and PanelMid the left, and
        /// PanelBG fills the rest; changing the Controls.Add order changes the layout. The order of
        /// Status.Items here fixes the indices used by LoadStatusMember, and MdiWindowListItem
        /// makes open child windows appear under miAbout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.IL_Icon = new System.Windows.Forms.ImageList(this.components);
            this.Status = new System.Windows.Forms.StatusStrip();
            this.tslUserID = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslUserName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslDeptName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslWeb = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslProxy = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsBusy = new System.Windows.Forms.ToolStripStatusLabel();
            this.il_Toolbar = new System.Windows.Forms.ImageList(this.components);
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_reLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_UpdatePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_quit = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewHome = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuMain = new System.Windows.Forms.MenuStrip();
            this.taskPanel = new RenriRo.UILayer.UIBase.TaskPane();
            this.timerProgressBar = new System.Windows.Forms.Timer(this.components);
            this.PanelBG = new System.Windows.Forms.Panel();
            this.PanelBG1 = new System.Windows.Forms.Panel();
            this.PicVertical = new System.Windows.Forms.PictureBox();
            this.PicHorizontal = new System.Windows.Forms.PictureBox();
            this.PicCasCade = new System.Windows.Forms.PictureBox();
            this.TopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.PanelMid = new System.Windows.Forms.Panel();
            this.Status.SuspendLayout();
            this.MenuMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPanel)).BeginInit();
            this.PanelBG1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCasCade)).BeginInit();
            this.TopLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // IL_Icon
            // 
            this.IL_Icon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IL_Icon.ImageStream")));
            this.IL_Icon.TransparentColor = System.Drawing.Color.Transparent;
            this.IL_Icon.Images.SetKeyName(0, "1.ico");
            this.IL_Icon.Images.SetKeyName(1, "人頭(1).png");
            this.IL_Icon.Images.SetKeyName(2, "人頭(1-2).png");
            // 
            // Status
            // 
            this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslUserID,
            this.tslUserName,
            this.tslDeptName,
            this.tslWeb,
            this.tslProxy,
            this.tsProgressBar,
            this.tsBusy});
            this.Status.Location = new System.Drawing.Point(0, 696);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(1005, 22);
            this.Status.TabIndex = 6;
            // 
            // tslUserID
            // 
            this.tslUserID.Name = "tslUserID";
            this.tslUserID.Size = new System.Drawing.Size(0, 17);
            // 
            // tslUserName
            // 
            this.tslUserName.Name = "tslUserName";
            this.tslUserName.Size = new System.Drawing.Size(0, 17);
            this.tslUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslDeptName
            // 
            this.tslDeptName.Name = "tslDeptName";
            this.tslDeptName.Size = new System.Drawing.Size(0, 17);
            this.tslDeptName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslWeb
            // 
            this.tslWeb.Name = "tslWeb";
            this.tslWeb.Size = new System.Drawing.Size(0, 17);
            this.tslWeb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tslProxy
            // 
            this.tslProxy.Name = "tslProxy";
            this.tslProxy.Size = new System.Drawing.Size(0, 17);
            this.tslProxy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Maximum = 60;
            this.tsProgressBar.Minimum = 1;
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Size = new System.Drawing.Size(100, 16);
            this.tsProgressBar.Step = 1;
            this.tsProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.tsProgressBar.Value = 1;
            this.tsProgressBar.Visible = false;
            // 
            // tsBusy
            // 
            this.tsBusy.Name = "tsBusy";
            this.tsBusy.Size = new System.Drawing.Size(0, 17);
            // 
            // il_Toolbar
            // 
            this.il_Toolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Toolbar.ImageStream")));
            this.il_Toolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.il_Toolbar.Images.SetKeyName(0, "好易通界面圖片3.ico");
            this.il_Toolbar.Images.SetKeyName(1, "好易通界面圖片5.ico");
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_reLogin,
            this.mi_UpdatePassword,
            this.toolStripSeparator1,
            this.miUpgrade,
            this.toolStripMenuItem2,
            this.mi_quit});
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.ToolStripMenuItem.Text = "用戶登陸";
            // 
            // mi_reLogin
            // 
            this.mi_reLogin.Name = "mi_reLogin";
            this.mi_reLogin.Size = new System.Drawing.Size(152, 22);
            this.mi_reLogin.Text = "更改用戶登陸";
            this.mi_reLogin.Click += new System.EventHandler(this.mi_reLogin_Click);
            // 
            // mi_UpdatePassword
            // 
            this.mi_UpdatePassword.Name = "mi_UpdatePassword";
            this.mi_UpdatePassword.Size = new System.Drawing.Size(152, 22);
            this.mi_UpdatePassword.Text = "更改密碼";
            this.mi_UpdatePassword.Click += new System.EventHandler(this.mi_UpdatePassword_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // miUpgrade
            // 
            this.miUpgrade.Name = "miUpgrade";
            this.miUpgrade.Size = new System.Drawing.Size(152, 22);
            this.miUpgrade.Text = "系統更新";
            this.miUpgrade.Click += new System.EventHandler(this.miUpgrade_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // mi_quit
            // 
            this.mi_quit.Name = "mi_quit";
            this.mi_quit.Size = new System.Drawing.Size(152, 22);
            this.mi_quit.Text = "退出";
            this.mi_quit.Click += new System.EventHandler(this.mi_quit_Click);
            // 
            // miAbout
            // 
            this.miAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.miAbout.AutoToolTip = true;
            this.miAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewHome,
            this.toolStripMenuItem1});
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(44, 21);
            this.miAbout.Text = "關于";
            // 
            // miViewHome
            // 
            this.miViewHome.Name = "miViewHome";
            this.miViewHome.Size = new System.Drawing.Size(148, 22);
            this.miViewHome.Text = "訪問公司網站";
            this.miViewHome.Click += new System.EventHandler(this.miViewHome_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // MenuMain
            // 
            this.MenuMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(249)))));
            this.MenuMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.MenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem,
            this.miAbout});
            this.MenuMain.Location = new System.Drawing.Point(0, 0);
            this.MenuMain.MdiWindowListItem = this.miAbout;
            this.MenuMain.Name = "MenuMain";
            this.MenuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.MenuMain.ShowItemToolTips = true;
            this.MenuMain.Size = new System.Drawing.Size(1005, 25);
            this.MenuMain.TabIndex = 0;
            // 
            // taskPanel
            // 
            this.taskPanel.AllowExpandoDragging = true;
            this.taskPanel.AutoScroll = true;
            this.taskPanel.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.taskPanel.CustomSettings.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.taskPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.taskPanel.Location = new System.Drawing.Point(0, 46);
            this.taskPanel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.taskPanel.Name = "taskPanel";
            this.taskPanel.Size = new System.Drawing.Size(228, 650);
            this.taskPanel.TabIndex = 31;
            this.taskPanel.Text = "taskPane1";
            // 
            // timerProgressBar
            // 
            this.timerProgressBar.Tick += new System.EventHandler(this.timerProgressBar_Tick);
            // 
            // PanelBG
            // 
            this.PanelBG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PanelBG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBG.Location = new System.Drawing.Point(236, 46);
            this.PanelBG.Name = "PanelBG";
            this.PanelBG.Size = new System.Drawing.Size(769, 650);
            this.PanelBG.TabIndex = 37;
            // 
            // PanelBG1
            // 
            this.PanelBG1.Controls.Add(this.PicVertical);
            this.PanelBG1.Controls.Add(this.PicHorizontal);
            this.PanelBG1.Controls.Add(this.PicCasCade);
            this.PanelBG1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBG1.Location = new System.Drawing.Point(235, 0);
            this.PanelBG1.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBG1.Name = "PanelBG1";
            this.PanelBG1.Size = new System.Drawing.Size(770, 21);
            this.PanelBG1.TabIndex = 2;
            // 
            // PicVertical
            // 
            this.PicVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PicVertical.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicVertical.Image = ((System.Drawing.Image)(Properties.Resources.title3));
            this.PicVertical.Location = new System.Drawing.Point(685, 2);
            this.PicVertical.Name = "PicVertical";
            this.PicVertical.Size = new System.Drawing.Size(83, 19);
            this.PicVertical.TabIndex = 8;
            this.PicVertical.TabStop = false;
            this.PicVertical.Click += new System.EventHandler(this.PicVertical_Click);
            // 
            // PicHorizontal
            // 
            this.PicHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PicHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicHorizontal.Image = ((System.Drawing.Image)(Properties.Resources.title2));
            this.PicHorizontal.Location = new System.Drawing.Point(598, 2);
            this.PicHorizontal.Name = "PicHorizontal";
            this.PicHorizontal.Size = new System.Drawing.Size(89, 19);
            this.PicHorizontal.TabIndex = 7;
            this.PicHorizontal.TabStop = false;
            this.PicHorizontal.Click += new System.EventHandler(this.PicHorizontal_Click);
            // 
            // PicCasCade
            // 
            this.PicCasCade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PicCasCade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicCasCade.Image = ((System.Drawing.Image)(Properties.Resources.title1));
            this.PicCasCade.Location = new System.Drawing.Point(538, 2);
            this.PicCasCade.Name = "PicCasCade";
            this.PicCasCade.Size = new System.Drawing.Size(60, 19);
            this.PicCasCade.TabIndex = 6;
            this.PicCasCade.TabStop = false;
            this.PicCasCade.Click += new System.EventHandler(this.PicCasCade_Click);
            // 
            // TopLayoutPanel
            // 
            this.TopLayoutPanel.ColumnCount = 2;
            this.TopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.38309F));
            this.TopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.61691F));
            this.TopLayoutPanel.Controls.Add(this.PanelBG1, 1, 0);
            this.TopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopLayoutPanel.Location = new System.Drawing.Point(0, 25);
            this.TopLayoutPanel.Name = "TopLayoutPanel";
            this.TopLayoutPanel.RowCount = 1;
            this.TopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TopLayoutPanel.Size = new System.Drawing.Size(1005, 21);
            this.TopLayoutPanel.TabIndex = 32;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PanelMid
            // 
            this.PanelMid.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.mid1));
            this.PanelMid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PanelMid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelMid.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelMid.Location = new System.Drawing.Point(228, 46);
            this.PanelMid.Name = "PanelMid";
            this.PanelMid.Size = new System.Drawing.Size(8, 650);
            this.PanelMid.TabIndex = 33;
            this.PanelMid.Click += new System.EventHandler(this.PanelMid_Click);
            // 
            // FrmMain
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1005, 718);
            this.Controls.Add(this.PanelBG);
            this.Controls.Add(this.PanelMid);
            this.Controls.Add(this.taskPanel);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.TopLayoutPanel);
            this.Controls.Add(this.MenuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.MenuMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            this.MenuMain.ResumeLayout(false);
            this.MenuMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPanel)).EndInit();
            this.PanelBG1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCasCade)).EndInit();
            this.TopLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds the UserCardID from LoadStatusMember; it is empty until Load runs and is compared
        /// case-insensitively with "admin" in miUpgrade_Click.
        /// </summary>
        private string m_sCurrentUser = "";
        private System.Data.DataSet ds = new DataSet();
        /// <summary>
        /// Created with the form, configured and started in FrmMain_Load, then detached, stopped
        /// and set to null in FrmMain_FormClosed.
        /// </summary>
        private AutoUpdate au = new AutoUpdate();
        /// <summary>
        /// Manager.m_mySelfStatus.PopedomDataSet must already be loaded before this form is built,
        /// because the menu is read from its Tables[1] by position.
        /// </summary>
        public FrmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //構建菜單
            BuildFuncMenu(Manager.m_mySelfStatus.PopedomDataSet.Tables[1], this.taskPanel, this.MenuMain, new EventHandler(m_OnClickEvent));
            // The background panel fills the MDI area, so it gives way while a child window is open.
            this.MdiChildActivate += delegate { ShowBaseInfo(this.ActiveMdiChild == null); };
        }

        /// <summary>
        /// Carries the signage form from the switch in m_OnClickEvent to the modal display at its
        /// end, and is reset to null once that dialog returns.
        /// </summary>
        private RenriRo.MES.Client.UILayer.Workflow.FrmSignage m_frmSignage;

        #region 方法
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            #region 加載樣式
            Trace.WriteLine("準備加載樣式");

            // The task pane theme is applied before the pane is shown, so the expandos built in
            // the constructor pick up its look.
            taskPanel.UseCustomTheme("Shellstyle.dll");

            Trace.WriteLine("樣式加載成功，準備加載FormInfo");

            #endregion

            System.Reflection.Assembly ass;
            ass = System.Reflection.Assembly.GetExecutingAssembly();
            this.Text = "Label Tech 生產管理 " + ass.GetName().Version.ToString();

            // Must run before anything reads m_sCurrentUser, since that field is filled here.
            LoadStatusMember();

            #region 始化自動更新管理
            au.SystemName = "PC端程序";
            // Convert.ToInt32 throws on a non-numeric value, which would stop Load before the
            // updater starts.
            au.AutoUpdateInterval = Convert.ToInt32(Config.GetKeyValue("AutoUpdateInterval"));
            au.UpdateServerURL = Config.GetKeyValue("WebServiceURL");
            // The format appends "temp" directly to the application path, relying on that path
            // ending with a separator, as the Executor.exe path below does.
            string sTmpPath = string.Format("{0}temp", Common.Application.Pub.GetAppPath());
            if (!System.IO.Directory.Exists(sTmpPath))
            {
                System.IO.Directory.CreateDirectory(sTmpPath);
            }
            // The updater receives the temp folder with a trailing separator so file names can be
            // appended to it.
            au.TempPath = sTmpPath + System.IO.Path.DirectorySeparatorChar;
            au.Starter = Common.Application.Pub.GetAppPath() + "Executor.exe";
            au.MainFileName = "RenriRo.MES.Client.exe";
            // All four handlers are attached before Start so that no event raised by the updater
            // goes unheard.
            au.OnNewUpdate += new OnNewUpdateDelegate(this.OnNewUpdate);
            au.OnDownloadFile += new OnDownloadFileDelegate(this.OnDownloadFile);
            au.AfterNewFileDownloaded += new AfterNewFileDownloadedDelegate(this.AfterDownloaded);
            au.OnError += new OnErrorDelegate(this.OnError);
            au.Start();
            #endregion

            // Replaces the icon the designer loaded from resources.
            this.Icon = Resources.MT16;
        }
        /// <summary>
        /// Clicking the narrow splitter strip toggles the task pane; the background image is
        /// swapped so the strip shows which state it is in.
        /// </summary>
        private void PanelMid_Click(object sender, EventArgs e)
        {
            if (taskPanel.Visible)
            {
                taskPanel.Visible = false;
                PanelMid.BackgroundImage = Resources.mid11;
            }
            else
            {
                taskPanel.Visible = true;
                PanelMid.BackgroundImage = Resources.mid1;
            }
        }

        /// <summary>
        /// Delegate removal matches on target and method, so the new delegates here detach the ones
        /// added in Load. Each expando is collapsed and disposed before the collections and the
        /// pane itself are cleared.
        /// </summary>
        private void FrmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                au.OnNewUpdate -= new OnNewUpdateDelegate(this.OnNewUpdate);
                au.OnDownloadFile -= new OnDownloadFileDelegate(this.OnDownloadFile);
                au.AfterNewFileDownloaded -= new AfterNewFileDownloadedDelegate(this.AfterDownloaded);
                au.OnError -= new OnErrorDelegate(this.OnError);
                au.Stop(true);
                au = null;
                for (int i = 0; i < taskPanel.Expandos.Count; i++)
                {
                    taskPanel.Expandos[i].Collapsed = true;
                    taskPanel.Expandos[i].Dispose();
                }
                taskPanel.Expandos.Clear();
                taskPanel.Controls.Clear();
                taskPanel.Dispose();

                // Ends the application's message loops unless the form closed for a re-login.
                // Exceptions raised during this teardown are only traced.
                if (DialogResult != DialogResult.Retry)
                {
                    System.Windows.Forms.Application.ExitThread();
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// These three picture buttons arrange the open MDI children as a cascade, horizontal tiles
        /// or vertical tiles.
        /// </summary>
        private void PicCasCade_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void PicHorizontal_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void PicVertical_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// Cancel still passes through the confirmation in FrmMain_FormClosing; once the user
        /// confirms, FrmMain_FormClosed ends the application because the result is not Retry.
        /// </summary>
        private void mi_quit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }




        /// <summary>
        /// Retry makes FrmMain_FormClosed skip ExitThread and Exit, leaving the message loop
        /// running so the result can be acted on after the form closes.
        /// </summary>
        private void mi_reLogin_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            this.Close();
        }

        /// <summary>
        /// Ignore is set only by timer1_Tick after an update download, so that restart closes
        /// without asking; every other close asks, and answering No cancels it.
        /// </summary>
        private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Ignore)
            {
                e.Cancel = false;
                return;
            }
            e.Cancel = (System.Windows.Forms.MessageBox.Show("確定退出系統嗎？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No);
        }



        //修改密碼
        private void mi_UpdatePassword_Click(object sender, EventArgs e)
        {
            // OnBusy is wired so the dialog's server calls show in this window's status bar; the
            // using block disposes the dialog once ShowDialog returns.
            RenriRo.MES.Client.UILayer.FrmChangePass frm = new RenriRo.MES.Client.UILayer.FrmChangePass();
            using (frm)
            {
                frm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                frm.ShowDialog();
            }
        }

        //系統更新
        private void miUpgrade_Click(object sender, EventArgs e)
        {
            // The comparison lowercases the card ID, so "Admin" and "ADMIN" both pass.
            if ("admin" == m_sCurrentUser.ToLower())
            {
                RenriRo.MES.Client.UILayer.Base.FrmBase fFrm = null;
                fFrm = new Client.UILayer.BaseInfo.FrmUpdateInfo();
                fFrm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                fFrm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                fFrm.Tag = "FileUpdate";
                fFrm.ShowMDIChild(this);
            }
            else
            {
                MessageBox.Show("只有 admin 用戶纔能進行系統更新！");
            }
        }

        //訪問公司網頁
        private void miViewHome_Click(object sender, EventArgs e)
        {
            //訪問公司網站
            Common.Application.Shell.ShellExecute("IEXPLORE.EXE", "http://www.company-home.example");
        }

        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so F9 reaches this handler even while a
        /// child control has focus; the result of SaveImage decides which message is shown.
        /// </summary>
        private void FrmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //按F9保存窗體截圖
            if (e.KeyCode == Keys.F9)
            {
                if (Common.Image.CutForm.SaveImage(this, 3, 30, "CutForm1.Jpg", System.Drawing.Imaging.ImageFormat.Jpeg))
                {
                    MessageBox.Show("保存成功!");
                }
                else
                {
                    MessageBox.Show("保存失敗!");
                }
            }
        }

        //構建菜單
        private void BuildFuncMenu(System.Data.DataTable PopedomDataTable, TaskPane parentPane, MenuStrip mainMenu, EventHandler onClickEvent)
        {
            // Top-level functions are rows with no parent id that are flagged as interface items
            // of kind 1, sorted by FunID; each becomes both a task pane group and a top-level menu
            // item.
            DataRow[] rows = PopedomDataTable.Select("(lastfunctionid is null OR lastfunctionid='')AND IsInterface = '1' and FunKind='1'", "FunID");
            for (int i = 0; i < rows.Length; i++)
            {
                Expando fexd = addExpando(rows[i]["FunName"].ToString(), rows[i]["FunID"].ToString(), parentPane);
                ToolStripMenuItem tsi = addFirstMenuItem(rows[i]["FunName"].ToString(), rows[i]["FunID"].ToString(), mainMenu);
                if (fexd != null && tsi != null)
                {
                    // Children are the interface rows whose lastfunctionid equals this group's
                    // FunID, in MenuSeq order; each is added to the task pane and the menu with
                    // the same tag and the same click handler.
                    DataRow[] rows2 = PopedomDataTable.Select("lastfunctionid ='" + rows[i]["FunID"].ToString() + "' AND IsInterface = '1'", "MenuSeq");
                    for (int j = 0; j < rows2.Length; j++)
                    {
                        addTaskItem(rows2[j]["FunName"].ToString(), rows2[j]["FunID"].ToString(), fexd, onClickEvent);
                        addSecondMenuItem(rows2[j]["FunName"].ToString(), rows2[j]["FunID"].ToString(), tsi, onClickEvent);
                    }
                    // Automatic layout is switched on only after all items are added.
                    fexd.AutoLayout = true;
                }
                // Only the first group starts expanded; with three top-level rows, row 0 is
                // expanded and rows 1 and 2 are collapsed.
                if (i == 0)
                {
                    fexd.Expand();
                }
                else
                {
                    fexd.Collapse();
                }
            }
        }

        //增加一級菜單
        private ToolStripMenuItem addFirstMenuItem(string menu_Text, string menu_Tag, System.Windows.Forms.MenuStrip mainMenu)
        {
            // Top-level items get no click handler; only their dropdown children open forms. Any
            // exception while adding is swallowed and the item is still returned.
            ToolStripMenuItem menuitem = new ToolStripMenuItem();
            try
            {
                menuitem.Text = menu_Text;
                menuitem.Tag = menu_Tag;
                mainMenu.Items.Add(menuitem);
            }
            catch { }
            return menuitem;
        }

        //增加二級菜單
        private void addSecondMenuItem(string menu_Text, string menu_Tag, ToolStripMenuItem parentMenuItem, EventHandler onClickEvent)
        {
            // The FunID is stored in Tag, which is what m_OnClickEvent switches on.
            ToolStripMenuItem secondMenuItem = new ToolStripMenuItem();
            secondMenuItem.Text = menu_Text;
            secondMenuItem.Tag = menu_Tag;
            parentMenuItem.DropDownItems.Add(secondMenuItem);
            if (onClickEvent != null)
            {
                secondMenuItem.Click += new EventHandler(onClickEvent);
            }
        }

        //獲取Expando
        private Expando addExpando(string expando_Text, string expando_Tag, TaskPane parentPane)
        {
            // Returns null if building the expando throws, since the exception is swallowed;
            // setting Parent is what places it in the pane.
            Expando exd = null;
            try
            {
                exd = new Expando();
                Font font = new Font("宋體", 9f);
                exd.Font = font;
                exd.Text = expando_Text;
                exd.Tag = expando_Tag;
                exd.Parent = parentPane;
            }
            catch { }
            return exd;
        }

        //加入Expando菜單
        private void addTaskItem(string taskItem_Text, string taskItem_Tag, Expando parentExpando, EventHandler onClickEvent)
        {
            // Setting Parent attaches the item to its group; the Tag carries the FunID for
            // m_OnClickEvent.
            TaskItem ti = new TaskItem();
            ti.Text = taskItem_Text;
            ti.Tag = taskItem_Tag;
            ti.Parent = parentExpando;
            if (onClickEvent != null)
            {
                ti.Click += new EventHandler(onClickEvent);
            }
        }

        /// <summary>
        /// A dialog is shown modally and left to the caller; a form that ShowMDIChild refuses is
        /// disposed here.
        /// </summary>
        private void ShowFunctionForm(RenriRo.MES.Client.UILayer.Base.frmFunctionBase fForm, bool IsDialog)
        {
            if (fForm == null)
            {
                throw (new ArgumentNullException("空的窗體參數"));
            }
            if (IsDialog)
            {
                fForm.ShowDialog();
                return;
            }
            if (!fForm.ShowMDIChild(this))
            {
                fForm.Dispose();
                fForm = null;
            }

        }
        /// <summary>
        /// 載入狀態欄
        /// </summary>
        public void LoadStatusMember()
        {
            Common.File.IniFile inifile = new Common.File.IniFile(Common.Application.Pub.GetAppPath() + "Config.ini");

            string sProxyIP = "";
            int iProxyPort = 0;
            // The proxy values start as empty and 0, so if GetProxySetting leaves them unchanged
            // the label shows the prefix followed by ":0".
            Common.Net.Pub.GetProxySetting(ref sProxyIP, ref iProxyPort);

            // Requires at least one row in the UserInfo table; only row 0 is read.
            m_sCurrentUser = Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["UserCardID"].ToString();

            // The indices follow the AddRange order in InitializeComponent: 0 is the user ID
            // label, 2 the department, 3 the web service URL and 4 the proxy.
            this.Status.Items[0].Text = "用戶卡號：" + m_sCurrentUser;
            this.Status.Items[2].Text = "所屬部門：" + Manager.m_mySelfStatus.PopedomDataSet.Tables["UserInfo"].Rows[0]["DeptName"].ToString();
            this.Status.Items[3].Text = "URL：" + Config.GetKeyValue("WebServiceURL");
            this.Status.Items[4].Text = "代理：" + sProxyIP + ":" + iProxyPort.ToString();
        }

        /// <summary>
        /// A count of 0 shows the no-data text, a positive count such as 42 shows it inside the
        /// record message with leading spaces for padding, and a negative count hides the label;
        /// exceptions are swallowed.
        /// </summary>
        private void OnSetStatusRowCnt(int RowCnt)
        {
            try
            {
                if (RowCnt == 0)
                {
                    tsBusy.Visible = true;
                    tsBusy.Text = string.Format("                   沒有數據", RowCnt);
                }
                else if (RowCnt > 0)
                {
                    tsBusy.Visible = true;
                    tsBusy.Text = string.Format("               記錄 共：{0} 行", RowCnt);
                }
                else
                {
                    tsBusy.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 關閉所有已打開的窗口
        /// </summary>
        private void CloseAllMdi()
        {
            // MdiChildren returns an array, so closing forms inside the loop does not disturb the
            // iteration.
            foreach (Form f in this.MdiChildren)
            {
                f.Close();
                f.Dispose();
            }
        }

        /// <summary>
        /// 顯示和隱藏背景圖片
        /// </summary>
        /// <param name="isShow">true - 顯示   false - 隱藏</param>
        public void ShowBaseInfo(bool isShow)
        {
            // Called from the MdiChildActivate handler with true when no child is active.
            this.PanelBG.Visible = isShow;
        }

        /// <summary>
        /// 菜單響應事件
        /// </summary>
        private void m_OnClickEvent(object sender, EventArgs e)
        {
            // The tag comes from either a menu item or a task item, both set to the FunID by
            // BuildFuncMenu; any other sender leaves it empty and reaches the default branch.
            string sTag = string.Empty;
            if (sender is ToolStripMenuItem)
            {
                sTag = (sender as ToolStripMenuItem).Tag.ToString();
            }
            if (sender is TaskItem)
            {
                sTag = (sender as TaskItem).Tag.ToString();
            }

            //載入系統窗體
            RenriRo.MES.Client.UILayer.Base.FrmBase fForm = null;
            // Each form case wires OnBusy and OnSetRowCnt to this window and stamps Tag with its
            // code; 002003 goes into m_frmSignage instead, 002004 runs the import dialog on the
            // spot, and unknown codes show a not-available message.
            switch (sTag.Trim())
            {
                case "001001":
                    fForm = new UILayer.BaseInfo.FrmDeptInfo();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001001";
                    break;
                case "001002":
                    fForm = new UILayer.BaseInfo.FrmUserInfo();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001002";
                    break;
                case "001003":
                    fForm = new UILayer.BaseInfo.FrmIdentityInfo();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001003";
                    break;
                case "001004":
                    fForm = new UILayer.BaseInfo.FrmProcess();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001004";
                    break;
                case "001005":  // 機器設置
                    fForm = new UILayer.BaseInfo.FrmMachines();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001005";
                    break;
                case "001006"://主檔信息維護
                    fForm = new UILayer.BaseInfo.FrmMasterFile();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001006";
                    break;
                case "001007":
                    fForm = new UILayer.BaseInfo.FrmHaltReason();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "001007";
                    break;
                case "002001":
                    fForm = new UILayer.Workflow.FrmWorkOrder();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "002001";
                    break;
                case "002002":
                    fForm = new UILayer.Workflow.FrmMachineHalt();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "002002";
                    break;
                case "002003":
                    m_frmSignage = new UILayer.Workflow.FrmSignage();
                    m_frmSignage.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    m_frmSignage.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    m_frmSignage.Tag = "002003";
                    break;
                case "002004":
                    // FrmImporExcel is a dialog (its OK button sets DialogResult), shown modally.
                    using (UILayer.Base.FrmImporExcel frmImport = new UILayer.Base.FrmImporExcel())
                    {
                        frmImport.ImportKind = UILayer.Base.emImportKind.ikWorkOrder;
                        frmImport.ShowDialog();
                    }
                    break;
                case "003001":
                    fForm = new UILayer.Workflow.FrmDeliveryOrder();
                    fForm.OnBusy += new RenriRo.MES.Client.UILayer.Base.Delegate_OnBusy(this.OnBusy);
                    fForm.OnSetRowCnt += new RenriRo.MES.Client.UILayer.Base.Delegate_SetRowCnt(this.OnSetStatusRowCnt);
                    fForm.Tag = "003001";
                    break;
                default:
                    MessageBox.Show("此功能暫不提供!");
                    break;
            }

            // A form that ShowMDIChild refuses is disposed at once; returning here cannot skip a
            // pending signage form, since one call sets at most one of fForm and m_frmSignage.
            if (fForm != null)
            {
                if (!fForm.ShowMDIChild(this))
                {
                    fForm.Dispose();
                    fForm = null;
                    return;
                }
            }

            // The signage form is shown maximized and modal, then cleared so later clicks do not
            // show it again.
            if (m_frmSignage != null)
            {
                m_frmSignage.WindowState = FormWindowState.Maximized;
                m_frmSignage.ShowDialog();
                m_frmSignage = null;
            }

        }

        #region 委托調用
        /// <summary>
        /// 繁忙事件
        /// </summary>
        /// <param name="IsBusy">在忙狀態</param>
        private void OnBusy(bool IsBusy)
        {
            // Child forms may raise this from worker threads; Invoke reruns it synchronously on
            // the UI thread. Resetting TimeCount to 0 goes through its setter, which advances the
            // bar, so after a busy start the value is 2, not 1. Exceptions, such as one raised
            // after the form is disposed, are swallowed.
            try
            {
                if (this.InvokeRequired)
                {
                    Client.UILayer.Base.Delegate_OnBusy call = new Client.UILayer.Base.Delegate_OnBusy(OnBusy);

                    this.Invoke(call, new object[] { IsBusy });
                }
                else
                {
                    if (IsBusy)
                    {
                        tsProgressBar.Visible = true;
                        tsBusy.Visible = true;
                        tsProgressBar.Value = 1;
                        timerProgressBar.Enabled = true;
                        this.TimeCount = 0;
                    }
                    else
                    {
                        tsProgressBar.Visible = false;
                        tsProgressBar.Value = 1;
                        tsBusy.Visible = false;
                        timerProgressBar.Enabled = false;
                        this.TimeCount = 0;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 顯示時間
        /// <summary>
        /// Counts timer ticks since the last busy start; the setter turns it into seconds by
        /// dividing by ten.
        /// </summary>
        private int FTimeCount;
        /// <summary>
        /// With the timer's default 100 ms interval, each tick is a tenth of a second: after 25
        /// ticks the label reads 2.5 seconds. The bar climbs one step per set within its range of 1
        /// to 60 and wraps back to 1 after reaching 60.
        /// </summary>
        int TimeCount
        {
            get
            {
                return FTimeCount;
            }
            set
            {
                FTimeCount = value;
                tsBusy.Text = string.Format("正在訪問服務器,已耗時: {0} 秒", FTimeCount / 10f);
                if (tsProgressBar.Value < tsProgressBar.Maximum) tsProgressBar.Value += 1;
                else tsProgressBar.Value = 1;
            }
        }

        /// <summary>
        /// The timer is stopped while the tick runs and restarted in finally, so it keeps ticking
        /// even if the setter throws.
        /// </summary>
        private void timerProgressBar_Tick(object sender, System.EventArgs e)
        {
            timerProgressBar.Enabled = false;
            try
            {
                this.TimeCount += 1;
            }
            finally
            {
                timerProgressBar.Enabled = true;
            }
        }
        #endregion

        #region 檢測更新
        /// <summary>
        /// The updater may call this from its own thread; the call is re-issued on the UI thread,
        /// where it returns without further action.
        /// </summary>
        private void OnNewUpdate(string Msg)
        {
            if (this.InvokeRequired)
            {
                OnNewUpdateDelegate call = new OnNewUpdateDelegate(this.OnNewUpdate);
                this.Invoke(call, new object[] { Msg });
            }
        }

        /// <summary>
        /// Marshalled to the UI thread the same way as OnNewUpdate.
        /// </summary>
        private void OnDownloadFile(string FileName)
        {
            if (this.InvokeRequired)
            {
                OnDownloadFileDelegate call = new OnDownloadFileDelegate(this.OnDownloadFile);
                this.Invoke(call, new object[] { FileName });
            }
        }

        /// <summary>
        /// The 10-second timer is enabled before the message box opens; because a modal message box
        /// keeps pumping messages, timer1_Tick fires after 10 seconds even if the box is never
        /// dismissed.
        /// </summary>
        private void AfterDownloaded()
        {
            if (this.InvokeRequired)
            {
                AfterNewFileDownloadedDelegate call = new AfterNewFileDownloadedDelegate(this.AfterDownloaded);
                this.Invoke(call, new object[] { });
            }
            else
            {
                timer1.Interval = 10000;
                timer1.Enabled = true;
                MessageBox.Show("系統有更新，將在10秒鐘后重新啟動!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Shows the updater's error text as it is.
        /// </summary>
        private void OnError(string Msg)
        {
            MessageBox.Show(Msg);
        }



        #endregion
        #endregion

        /// <summary>
        /// Runs once: the timer is disabled first, the updater is asked to start its configured
        /// starter program, and Ignore makes FrmMain_FormClosing close without a prompt while
        /// FrmMain_FormClosed, seeing a result other than Retry, ends the application.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            this.au.StartExecutor();
            DialogResult = System.Windows.Forms.DialogResult.Ignore;
            Close();
        }
    }
}
