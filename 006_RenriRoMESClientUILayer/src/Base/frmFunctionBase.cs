/*
 * Base window for function forms. When the form loads it builds a toolbar of standard Add, Edit,
 * Delete and Refresh buttons. The IsShow* flags decide which buttons exist, and the Enabled* flags
 * decide whether each one is clickable. Each button carries a string Tag that identifies it, and
 * AddButton and AddSeparator append further items. The form also holds a DataTable for grid views,
 * an edit object and a busy flag. It can update a grid row chosen by a filter and can check a
 * permission code against the logged-in user's permission table. Flags must be set before Load,
 * because InitToolbar clears and rebuilds the toolbar at that point.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.Base
{
    /// <summary>
    /// 功能窗體的基礎窗體
    /// </summary>
    public partial class frmFunctionBase : RenriRo.MES.Client.UILayer.Base.FrmBase
    {

        ///<summary>
        ///結構數據源，用於一般Grid檢視
        ///</summary>
        protected DataTable m_structData = new DataTable();

        /// <summary>
        /// 獲得物件數據
        /// </summary>
        public object EditObject
        {
            get
            {
                return m_editObject;
            }
            set
            {
                m_editObject = value;
            }
        }

        /// <summary>
        /// 獲得物件數據
        /// </summary>
        public DataTable StructDataTable
        {
            get
            {
                return m_structData;
            }
            set
            {
                m_structData = value;
            }
        }

        /// <summary>
        /// 获取或设置窗体是否忙碌
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return m_isBusy;
            }
            set
            {
                m_isBusy = value;
            }
        }

        /// <summary>
        /// There is no backing field: the value read and written is the toolbar's own Visible
        /// property, so it also reflects changes made to toolStrip directly.
        /// </summary>
        [Browsable(true)]
        public bool VisibleToolbar
        {
            get
            {
                return this.toolStrip.Visible;
            }
            set
            {
                this.toolStrip.Visible = value;
            }
        }
        /// <summary>
        /// Backing field for EditObject; it is protected so subclasses can read or replace it
        /// without going through the property.
        /// </summary>
        protected object m_editObject;

        /// <summary>
        /// 獲得或設置是否顯示增加按鈕
        /// </summary>
        [Browsable(true)]
        public bool IsShowAddButton
        {
            // Read only inside InitToolbar, so changing it after the form has loaded has no effect
            // until InitToolbar runs again.
            get
            {
                return m_isShowAddButton;
            }
            set
            {
                m_isShowAddButton = value;
            }
        }

        /// <summary>
        /// 獲得或設置是否顯示增加按鈕顯示是否允許
        /// </summary>
        [Browsable(true)]
        protected bool EnabledAdd
        {
            // IsShowAddButton decides whether the button is created at all; this flag only sets
            // Enabled on a button that is created, and false leaves it visible but greyed out.
            get
            {
                return _EnabledAdd;
            }
            set
            {
                _EnabledAdd = value;
            }
        }
        /// <summary>
        /// 獲得或設置是否顯示修改按鈕顯示是否允許
        /// </summary>
        [Browsable(true)]
        protected bool EnabledEdit
        {
            get
            {
                return _EnabledEdit;
            }
            set
            {
                _EnabledEdit = value;
            }
        }

        /// <summary>
        /// 獲得或設置是否顯示刪除按鈕顯示是否允許
        /// </summary>
        [Browsable(true)]
        protected bool EnabledDelete
        {
            get
            {
                return _EnabledDelete;
            }
            set
            {
                _EnabledDelete = value;
            }
        }

        /// <summary>
        /// 獲得或設置是否顯示刷新按鈕顯示是否允許
        /// </summary>
        [Browsable(true)]
        protected bool EnabledRefresh
        {
            get
            {
                return _EnabledRefresh;
            }
            set
            {
                _EnabledRefresh = value;
            }
        }

        /// <summary>
        /// 獲得或設置是否顯示刪除按鈕
        /// </summary>
        [Browsable(true)]
        public bool IsShowDelButton
        {
            get
            {
                return m_isShowDelButton;
            }
            set
            {
                m_isShowDelButton = value;
            }
        }

        /// <summary>
        /// 獲得或設置是否顯示修改按鈕
        /// </summary>
        [Browsable(true)]
        public bool IsShowEditButton
        {
            get
            {
                return m_isShowEditButton;
            }
            set
            {
                m_isShowEditButton = value;
            }
        }
        /// <summary>
        /// 獲得或設置是否顯示刷新按鈕
        /// </summary>
        [Browsable(true)]
        public bool IsShowRefreshButton
        {
            get
            {
                return m_isShowRefreshButton;
            }
            set
            {
                m_isShowRefreshButton = value;
            }
        }
        /// <summary>
        /// Only stored and returned by IsBusy; nothing in this class reads it otherwise.
        /// </summary>
        bool m_isBusy;
        /// <summary>
        /// 獲得或設置是否顯示增加按鈕
        /// </summary>
        private bool m_isShowAddButton = true;
        /// <summary>
        /// 獲得或設置是否顯示修改按鈕
        /// </summary>
        private bool m_isShowEditButton = true;
        /// <summary>
        /// 獲得或設置是否顯示刪除按鈕
        /// </summary>
        private bool m_isShowDelButton = true;

        /// <summary>
        /// All four default to true, so every standard button is clickable unless a subclass turns
        /// one off before Load.
        /// </summary>
        private bool _EnabledAdd = true; //是否允許增加
        private bool _EnabledEdit = true;//是否允許修改
        private bool _EnabledDelete = true;//是否允許刪除
        private bool _EnabledRefresh = true;//是否允許刷新
        /// <summary>
        /// 獲得或設置是否顯示刷新按鈕
        /// </summary>
        private bool m_isShowRefreshButton = true;

        /// <summary>
        /// InitializeComponent creates the image list and the toolbar and wires Load to
        /// frmFunctionBase_Load, which is where the buttons are actually built.
        /// </summary>
        public frmFunctionBase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 启始化功能按鈕
        /// </summary>
        protected virtual void InitToolbar()
        {
            // Clearing first makes InitToolbar repeatable, but it also drops any buttons or
            // separators added before it runs, so AddButton calls made before Load are lost.
            this.toolStrip.Items.Clear();
            System.Windows.Forms.Padding padding;
            padding = new Padding();
            // Gives 10 pixels of space to the right of the button content; Left, Top and Bottom
            // stay 0.
            padding.Right = 10;


            // 添加功能按鈕          
            this.toolStrip.ImageList = this.IcoImageList;

            // 添加功能按鈕
            if (m_isShowAddButton)
            {
                ToolStripItem button = this.toolStrip.Items.Add("增加");
                // Tag holds a fixed English identifier while Text is the displayed caption, so Tag
                // is what tells the buttons apart.
                button.Tag = "Add";
                button.Enabled = EnabledAdd;
                button.Padding = padding;
                // ImageIndex values 0 to 3 point at the designer images keyed new-24, edit-24,
                // delete-24 and reload, in that order, so reordering the image list changes these
                // icons.
                button.ImageIndex = 0;
            }
            if (m_isShowEditButton)
            {
                ToolStripItem button = this.toolStrip.Items.Add("修改");
                button.Tag = "Edit";
                button.Enabled = EnabledEdit;
                button.ImageIndex = 1;
            }
            if (m_isShowDelButton)
            {
                ToolStripItem button = this.toolStrip.Items.Add("刪除");
                button.Tag = "Delete";
                button.Enabled = EnabledDelete;
                button.ImageIndex = 2;
            }
            if (m_isShowRefreshButton)
            {
                ToolStripItem button = this.toolStrip.Items.Add("刷新");
                button.Tag = "Refresh";
                button.Enabled = EnabledRefresh;
                button.ImageIndex = 3;
            }
        }
        /// <summary>
        /// 增加一個分隔工具條
        /// </summary>
        public void AddSeparator()
        {
            // Appends at the end, so the separator lands after whatever items exist at the time of
            // the call.
            this.toolStrip.Items.Add(new ToolStripSeparator());
        }
        /// <summary>
        /// 在功能工具條上添加一個功能按鈕
        /// </summary>
        ///  <param name="buttonName">按鈕名稱 </param>      
        /// <param name="buttonTag">按鈕tag資料 </param>
        ///  <param name="idx">圖片索引 </param>
        public void AddButton(String buttonName, String buttonTag, Int32 idx)
        {
            System.Windows.Forms.Padding padding;
            padding = new Padding();
            padding.Right = 10;
            // Items.Add(string) creates a button with that text; when called after Load it lands
            // after the standard buttons.
            ToolStripItem button = this.toolStrip.Items.Add(buttonName);
            button.Tag = buttonTag;
            button.Padding = padding;
            button.ImageIndex = idx;
        }
        /// <summary>
        /// 在功能工具條上添加一個功能按鈕
        /// </summary>
        ///  <param name="buttonName">按鈕名稱 </param>      
        /// <param name="buttonTag">按鈕tag資料 </param>
        ///  <param name="ico">圖片 </param>
        public void AddButton(String buttonName, String buttonTag, Icon ico)
        {
            // -1 means no image; it is replaced only when an icon is supplied, and the ImageIndex
            // assignment below is skipped otherwise.
            int index = -1;
            if (ico != null)
            {
                this.IcoImageList.Images.Add(ico);
                // The new icon is the last image, so its index is Count - 1. With the seven
                // designer images at 0 to 6, the first added icon gets 7. Each call adds another
                // image, even for the same icon.
                index = this.IcoImageList.Images.Count - 1;
            }
            System.Windows.Forms.Padding padding;
            padding = new Padding();
            padding.Right = 10;
            ToolStripItem button = this.toolStrip.Items.Add(buttonName);
            button.Tag = buttonTag;
            button.Padding = padding;
            if (index > -1)
            {
                button.ImageIndex = index;
            }
        }

        protected void ResControl(string depict)
        {
        }

        /// <summary>
        /// 更新編輯資料
        /// </summary>
        /// <param name="dataRow">一行數據</param>
        protected void UpdateDataGridForEdit(DataRow dataRow, string strFilter)
        {
            // DataTable.Select evaluates strFilter as a filter expression. Only the first matching
            // row is overwritten, and nothing changes when there is no match or dataRow is null.
            DataRow[] cRows2 = StructDataTable.Select(strFilter);
            if (cRows2.Length > 0)
            {
                if (dataRow != null)
                {
                    // ItemArray copies values by column position, not by name, so dataRow's table
                    // needs the same column order as StructDataTable.
                    cRows2[0].ItemArray = dataRow.ItemArray;
                }
            }
        }

        /// <summary>
        /// 檢查權限值是否存在
        /// </summary>
        /// <param name="popedomValue">權限值</param>
        /// <returns></returns>
        protected bool IsExistPopedomValue(string popedomValue)
        {
            string filter;
            // Single quotes are doubled so the value stays inside the quoted literal of the filter
            // expression: A'B becomes funId='A''B'.
            filter = "funId='" + (popedomValue == null ? null : popedomValue.Replace("'", "''")) + "'";
            // Searches the UserPropedomAndInfo table of the current user's permission data set
            // held by Client.Logic.Manager; the code counts as present when at least one row
            // matches.
            DataRow[] cRows2 = Client.Logic.Manager.m_mySelfStatus.PopedomDataSet.Tables["UserPropedomAndInfo"].Select(filter);
            return cRows2.Length > 0;
        }

        private void frmFunctionBase_Load(object sender, EventArgs e)
        {
            // InitToolbar is virtual, so a subclass override runs here in place of the base button
            // set.
            this.InitToolbar();
        }

        protected void ExportExcel(DataView dv)
        {
        }


    }
}
