/*
 * Provides a form base whose toolbar is rebuilt on Load from the Enable* flags and button
 * captions, and whose clicks are routed by each item's Tag string to virtual hooks that derived
 * forms override. Paging adds a toggle button, a page box and jump, prior and next buttons, and
 * each accepted page change ends in LoadData(true). The current page is held in FCurrPage and
 * shown through the CurrPage setter. That setter and the paging toggle look up toolbar items by
 * Name, so they rely on InitToolbar having built those items first. Exceptions thrown by the hooks
 * are caught in the click handler and shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.Base
{
    /// <summary>
    /// 帶工具棒的窗體基類，如果是單檔主從結構建議窗體從此類繼承。
    /// </summary>
    public partial class FrmBaseTool : FrmBase
    {
        #region 字段
        //分页控制属性
        [Category("自定義字段"), Browsable(true)]
        public bool IsUsePage
        {
            get { return FIsUsePage; }
            set { FIsUsePage = value; }
        }
        /// <summary>
        /// Starts true, yet the paging button is built unchecked; IsUsePage1 decides which way to
        /// switch from the button's caption, not from this field, so the first click turns paging
        /// on.
        /// </summary>
        private bool FIsUsePage = true;
        [Category("自定義字段"), Browsable(true)]
        
        public int PageRecord
        {
            get { return FPageRecord; }
            set { FPageRecord = value; }
        }
        /// <summary>
        /// Defaults to 50; the setter only stores the value.
        /// </summary>
        private int FPageRecord = 50;
        
        private int FOldPage = 1;
        /// <summary>
        /// Pages count from 1, matching the "1" the page box is created with.
        /// </summary>
        private int FCurrPage = 1;
        protected int FPageCount = 1;
        protected int CurrPage
        {
            get { return FCurrPage; }
            // Every page change updates the toolbar: Prior is enabled only above page 1 and the
            // box shows the new number, e.g. setting 3 from 2 leaves Prior enabled and the box at
            // "3". The lookups by Name need the items InitToolbar adds; before that the indexer
            // finds nothing and the assignment throws.
            set { FOldPage = FCurrPage; FCurrPage = value; toolStrip.Items["StripBtn_Prior"].Enabled = (FCurrPage > 1); toolStrip.Items["StripTxt_ToPage"].Text = FCurrPage.ToString(); }
        }
        //查询条件参数
        protected string FSearchCondition = string.Empty;
        //工具条按钮的显示控制属性
        private bool FEnableNew = true;
        private bool FEnableEdit = true;
        private bool FEnableDelete = true;
        private bool FEnableConfirm = true;
        private bool FEnableSearch = true;
        private bool FEnableUsePage = true;
        private bool FEnableRefresh = true;
        private bool FEnableExportExcel = false;
        private bool FEnablePrint = false;
        private bool FShowToolBar = true;
        private bool FEnableClose = true;

        /// <summary>
        /// The Enable* setters only store the flag; InitToolbar reads the flags when it builds the
        /// buttons on Load, so a later change shows only after InitToolbar runs again.
        /// </summary>
        [Category("工具條按鈕控制"), Description("是否顯示新增按扭"), Browsable(true)]
        public bool EnableNew
        {
            get { return FEnableNew; }
            set
            {
                FEnableNew = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示修改按扭"), Browsable(true)]
        public bool EnableEdit
        {
            get { return FEnableEdit; }
            set
            {
                FEnableEdit = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示刪除按扭"), Browsable(true)]
        public bool EnableDelete
        {
            get { return FEnableDelete; }
            set
            {
                FEnableDelete = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示確認按扭"), Browsable(true)]
        public bool EnableConfirm
        {
            get { return FEnableConfirm; }
            set
            {
                FEnableConfirm = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示查詢按扭"), Browsable(true)]
        public bool EnableSearch
        {
            get { return FEnableSearch; }
            set
            {
                FEnableSearch = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示分頁按扭"), Browsable(true)]
        public bool EnableUsePage
        {
            get { return FEnableUsePage; }
            set
            {
                FEnableUsePage = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示刷新按扭"), Browsable(true)]
        public bool EnableRefresh
        {
            get { return FEnableRefresh; }
            set
            {
                FEnableRefresh = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示導出Excel按扭"), Browsable(true)]
        public bool EnableExportExcel
        {
            get { return FEnableExportExcel; }
            set
            {
                FEnableExportExcel = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示打印按扭"), Browsable(true)]
        public bool EnablePrint
        {
            get { return FEnablePrint; }
            set
            {
                FEnablePrint = value;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示工具欄"), Browsable(true)]
        public bool ShowToolBar
        {
            get { return FShowToolBar; }
            set
            {
                FShowToolBar = value;
                // Unlike the Enable* flags, visibility is applied to the toolbar at once.
                toolStrip.Visible = FShowToolBar;
            }
        }
        [Category("工具條按鈕控制"), Description("是否顯示關閉按扭"), Browsable(true)]
        public bool EnableClose
        {
            get { return FEnableClose; }
            set
            {
                FEnableClose = value;
            }
        }

        /// <summary>
        /// Captions are read when InitToolbar adds the buttons, so like the Enable* flags they take
        /// effect only if set before Load or before InitToolbar runs again.
        /// </summary>
        private string FNewButtonText = "新增";
        private string FEditButtonText = "修改";
        private string FDeleteButtonText = "刪除";
        private string FConfrimButtonText = "確認";
        [Category("工具條按鈕文字"), Description("定義新增按扭顯示文本"), Browsable(true)]
        public string NewButtonText
        {
            get { return FNewButtonText; }
            set { FNewButtonText = value; }
        }
        [Category("工具條按鈕文字"), Description("定義修改按扭顯示文本"), Browsable(true)]
        public string EditButtonText
        {
            get { return FEditButtonText; }
            set { FEditButtonText = value; }
        }
        [Category("工具條按鈕文字"), Description("定義刪除按扭顯示文本"), Browsable(true)]
        public string DeleteButtonText
        {
            get { return FDeleteButtonText; }
            set { FDeleteButtonText = value; }
        }
        [Category("工具條按鈕文字"), Description("定義確認按扭顯示文本"), Browsable(true)]
        public string ConfirmButtonText
        {
            get { return FConfrimButtonText; }
            set { FConfrimButtonText = value; }
        }
        #endregion

        #region 構造函數
        /// <summary>
        /// The designer adds a placeholder button to toolStrip here; InitToolbar clears it on Load.
        /// </summary>
        public FrmBaseTool()
        {
            InitializeComponent();
        }
        #endregion

        #region 屬性方法
        /// <summary>
        /// 初始化工具按钮，可重写这个方法定义自己的工具按钮
        /// </summary>
        protected virtual void InitToolbar()
        {
            // Clearing first makes a repeat call rebuild the toolbar instead of appending to it,
            // and drops the designer's placeholder button.
            toolStrip.Items.Clear();
            System.Windows.Forms.Padding PaddingRight = new Padding();
            PaddingRight.Right = 10;

            // The ImageIndex values below are positions in IcoImageList as the designer loads it;
            // reordering that list changes which icon each button shows.
            toolStrip.ImageList = IcoImageList;
            if (FEnableNew)
            {
                ToolStripItem ts = toolStrip.Items.Add(FNewButtonText);
                ts.Tag = "New";
                // Only the first button gets the 10-pixel right padding.
                ts.Padding = PaddingRight;
                ts.ImageIndex = 0;
            }
            if (FEnableEdit)
            {
                ToolStripItem ts = toolStrip.Items.Add(FEditButtonText);
                ts.Tag = "Edit";
                ts.ImageIndex = 1;
            }
            if (FEnableDelete)
            {
                ToolStripItem ts = toolStrip.Items.Add(FDeleteButtonText);
                ts.Tag = "Delete";
                ts.ImageIndex = 2;
            }
            if (FEnableRefresh)
            {
                ToolStripItem ts = toolStrip.Items.Add("刷新");
                ts.Tag = "Refresh";
                ts.ImageIndex = 3;
            }
            if (FEnableSearch)
            {
                ToolStripItem ts = toolStrip.Items.Add("查詢");
                ts.Tag = "Search";
                ts.ImageIndex = 4;
                // CancelSearch gets no image, and toolStrip_ItemClicked has no case for its Tag,
                // so a click on it does nothing in this class.
                ts = toolStrip.Items.Add("取消查詢");
                ts.Tag = "CancelSearch";
            }
            if (FEnablePrint)
            {
                ToolStripItem ts = toolStrip.Items.Add("打印");
                ts.Tag = "Print";
                ts.ImageIndex = 5;
            }
            if (FEnableExportExcel)
            {
                ToolStripItem ts = toolStrip.Items.Add("導出");
                ts.Tag = "Export";
                ts.ImageIndex = 6;
            }
            if (FEnableConfirm)
            {
                ToolStripItem ts = toolStrip.Items.Add(FConfrimButtonText);
                ts.Tag = "Confirm";
                ts.ImageIndex = 9;
            }
            //分割线
            ToolStripSeparator Sep = new ToolStripSeparator();
            // This separator and the paging items after it are added whatever the Enable* flags
            // say.
            toolStrip.Items.Add(Sep);

            if (FEnableUsePage)
            {
                // Created as a ToolStripButton because IsUsePage1 finds this item by its Name and
                // casts it to read its caption.
                ToolStripButton IsUsePage = new ToolStripButton("分頁");
                IsUsePage.Name = "IsUsePage";
                IsUsePage.Tag = "IsUsePage";
                IsUsePage.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                IsUsePage.ForeColor = System.Drawing.Color.Black;
                IsUsePage.ImageIndex = 7;
                toolStrip.Items.Add(IsUsePage);
            }
            
            // The page label, box, jump, prior and next buttons and Sep1 are always created
            // hidden; only IsUsePage1 shows them, so they stay hidden when FEnableUsePage is
            // false.
            ToolStripLabel stripLa = new ToolStripLabel("頁數");
            stripLa.Name = "PageNum";
            stripLa.Visible = false;
            toolStrip.Items.Add(stripLa);
            ToolStripTextBox stripTxt = new ToolStripTextBox();
            stripTxt.Width = 40;
            stripTxt.Name = "StripTxt_ToPage";
            stripTxt.BorderStyle = BorderStyle.FixedSingle;
            // Starts at "1" to match FCurrPage; afterwards the CurrPage setter keeps it in step.
            stripTxt.Text = "1";
            // Pressing Enter in the box jumps the same way the 轉至 button does.
            stripTxt.KeyDown += new KeyEventHandler(TextToPage_KeyDown);

            stripTxt.Visible = false;
            toolStrip.Items.Add(stripTxt);

            ToolStripItem stripBtn = toolStrip.Items.Add("轉至");
            stripBtn.Name = "ToPage";
            stripBtn.Tag = "ToPage";
            stripBtn.Visible = false;

            stripBtn = toolStrip.Items.Add("上頁");
            // Names are what CurrPage and IsUsePage1 use to find these items; Tags are what
            // toolStrip_ItemClicked switches on.
            stripBtn.Name = "StripBtn_Prior";
            stripBtn.Tag = "Prior";
            stripBtn.Visible = false;
            stripBtn = toolStrip.Items.Add("下頁");
            stripBtn.Name = "StripBtn_Next";
            stripBtn.Tag = "Next";
            stripBtn.Visible = false;

            Sep = new ToolStripSeparator();
            Sep.Name = "Sep1";
            Sep.Visible = false;
            toolStrip.Items.Add(Sep);

            if (FEnableClose)
            {
                ToolStripItem ts = toolStrip.Items.Add("關閉");
                ts.Tag = "Exit";
                ts.ImageIndex = 8;
            }
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Convert.ToString turns a null Tag into an empty string, so items without a Tag
                // fall to default and do nothing.
                switch (Convert.ToString(e.ClickedItem.Tag))
                {
                    case "New":
                        OnNewButtonClick();
                        break;
                    case "Edit":
                        OnEditButtonClick();
                        break;
                    case "Delete":
                        // The toolbar delete always asks the override to confirm.
                        OnDeleteButtonClick(true);
                        break;
                    case "Confirm":
                        OnConfirmButtonClick();
                        break;
                    case "Refresh":
                        OnRefreshButtonClick();
                        break;
                    case "Search":
                        OnSearchButtonClick();
                        break;
                   
                    case "Export":
                        OnExportButtonClick();
                        break;
                    
                    case "Print":
                        OnPrintButtonClick();
                        break;
                    case "IsUsePage":
                        IsUsePage1();
                        break;
                    case "ToPage":
                        // Takes the page from the box text exactly as typed.
                        ToPage(toolStrip.Items["StripTxt_ToPage"].Text);
                        break;
                    case "Prior"://上一頁
                        // The setter moves the page before ToPage runs, so ToPage sees the same
                        // number and only reloads; e.g. from page 3 this sets 2, leaves Prior
                        // enabled, shows "2" and reloads.
                        ToPage(CurrPage = CurrPage - 1);
                        break;
                    case "Next"://下一頁
                        // Same pattern as Prior; no upper page limit is compared here.
                        ToPage(CurrPage = CurrPage + 1);
                        break;
                    case "Exit":
                        OnExitButtonClick();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a hook, including LoadData, surfaces as a message box showing
                // only its Message, and the form stays open.
                MessageBox.Show(ex.Message);
            }
        }
        protected virtual void OnNewButtonClick()
        {

        }
        protected virtual void OnEditButtonClick()
        {

        }
        /// <summary>
        ///删除行（是否添加刪除確認）
        /// </summary>
        protected virtual void OnDeleteButtonClick(bool NeedConfirm)
        {

        }
        protected virtual void OnConfirmButtonClick()
        {

        }
        protected virtual void OnExportButtonClick()
        {

        }
        protected virtual void OnSearchButtonClick()
        {
            
        }
        /// <summary>
        /// 刷新
        /// </summary>
        protected virtual void OnRefreshButtonClick()
        {
            // Refresh reloads with false, while every paging path passes true.
            LoadData(false);
        }
        /// <summary>
        /// 打印
        /// </summary>
        protected virtual void OnPrintButtonClick()
        {

        }

        /// <summary>
        /// 關閉
        /// </summary>
        protected virtual void OnExitButtonClick()
        {
            // Default close; derived forms can override this to act before closing.
            this.Close();
        }
        #endregion

        #region
        /// <summary>
        /// 參加LoadData中要调用的方法名称
        /// </summary>
        /// <param name="IsCheckBusy"></param>
        protected virtual void LoadData(bool IsCheckBusy)
        {
        }
        //跳轉頁數
        protected void ToPage(int page)
        {
            // Zero or a negative page keeps the current page but still reloads. A new page goes
            // through the CurrPage setter, so the Prior button and page box are updated.
            if (page > 0 && page != FCurrPage)
                CurrPage = page;
            // Prior and Next set the page before calling, so this reload is the step that fetches
            // their page.
            LoadData(true);
        }
        //跳轉到某頁
        private void ToPage(string PageText)
        {
            try
            {
                // Convert.ToInt32 throws on an empty box, on text that is not a whole number and
                // on values outside the int range, all landing in the catch.
                ToPage(Convert.ToInt32(PageText));
            }
            catch
            {
                // The bare catch also wraps LoadData, so a load failure during a jump shows this
                // page-input message rather than its own.
                MessageBox.Show("頁數輸入錯誤!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        private void IsUsePage1()
        {
            // The direction comes from the button caption: without the check mark the click turns
            // paging on, with it off.
            bool blnIsUsePage = !(((ToolStripButton)toolStrip.Items["IsUsePage"]).Text == "√ 分頁");
            if (blnIsUsePage)
            {
                // Answering No leaves the caption, IsUsePage, the page and the visible items
                // unchanged.
                if (MessageBox.Show("選擇分頁后系統將跳轉到第一頁顯示,是否繼續(Y/N)?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return;
            }
            else
            {
                if (MessageBox.Show("選擇不分頁后系統將顯示所有數據,是否繼續(Y/N)?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    return;
            }
            if (blnIsUsePage)
            {
                toolStrip.Items["IsUsePage"].Text = "√ 分頁";
                toolStrip.Items["IsUsePage"].ForeColor = System.Drawing.Color.Red;
                // IsUsePage is set and the page reset to 1 before LoadData so the reload uses the
                // new mode from the first page; the setter also disables Prior and puts "1" in the
                // box.
                this.IsUsePage = true;
                CurrPage = 1;
                LoadData(true);
            }
            else
            {
                toolStrip.Items["IsUsePage"].Text = "分頁";
                toolStrip.Items["IsUsePage"].ForeColor = System.Drawing.Color.Black;
                IsUsePage = false;
                // Turning paging off keeps FCurrPage as it was; the navigation items are hidden
                // below.
                LoadData(true);
            }
            // Visibility is switched after the reload, for the six items InitToolbar created
            // hidden.
            toolStrip.Items["PageNum"].Visible = blnIsUsePage;
            toolStrip.Items["StripTxt_ToPage"].Visible = blnIsUsePage;
            toolStrip.Items["ToPage"].Visible = blnIsUsePage;
            toolStrip.Items["StripBtn_Prior"].Visible = blnIsUsePage;
            toolStrip.Items["StripBtn_Next"].Visible = blnIsUsePage;
            toolStrip.Items["Sep1"].Visible = blnIsUsePage;
        }
        private void TextToPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Reads the box by Name rather than through sender, and so goes through the same
                // parse and error path as the 轉至 button.
                ToPage(toolStrip.Items["StripTxt_ToPage"].Text);
            }
        }
        
        #endregion

        
        /// <summary>
        /// 窗體加載的過程中，先加载父窗體在加载子窗體
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBaseTool_Load(object sender, EventArgs e)
        {
            // Building on Load rather than in the constructor lets flags and captions set by a
            // derived form's constructor or designer code, and any InitToolbar override, take
            // effect; this handler, attached in the base constructor, runs before Load handlers a
            // derived form attaches.
            InitToolbar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns IcoImageList, which the designer created with this container, so
                // the image list is disposed here along with the form.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
