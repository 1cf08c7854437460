/*
 * Base window for viewing, creating and editing one record: derived forms supply the data through
 * events, and this class runs the request cycle. A load or a save builds an ArgsBase from the
 * BeforeDataLoaded or BeforeSaveData handler. It sends that object through CmdSet with this
 * window's handle and FunctionKind, then marks the form busy. The reply arrives on
 * OnThreadWebResult, is matched to this window by handle and function, and is passed to
 * AfterDataLoaded or AfterSaveData. IsInsert and Modified both drive DataState, whose setter
 * enables the New, Delete, Save and Cancel buttons; closing with unsaved changes asks whether to
 * save first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.Logic;
using RenriRo.MES.Client.SystemLayer.WebService;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.Base
{
    /// <summary>
    /// 所有編輯查看信息的基類窗口
    /// </summary>
    public partial class FrmBaseEdit : FrmBase
    {
        /// <summary>
        /// Editing mode of the window; the DataState setter turns each value into which bottom
        /// buttons are enabled. The backing field starts at dsView, so a first assignment of dsView
        /// changes nothing.
        /// </summary>
        protected enum emDataState
        {
            /// <summary>
            /// 窗口處于查看、瀏覽模式
            /// </summary>
            dsView = 0,

            /// <summary>
            /// 窗口處于插入模式
            /// </summary>
            dsInsert = 1,

            /// <summary>
            /// 窗口處于編輯模式
            /// </summary>
            dsEdit = 2
        }
        #region 自定義事件區
        //數據載入之前
        Delegate_BeforeLoadData DelegateBeforeDataLoaded;
        /// <summary>
        /// The handler must return the ArgsBase that carries the key to fetch. LoadData sends it
        /// only when it is non-null, and shows a message box when no handler is attached or the
        /// handler throws.
        /// </summary>
        [Category("自定義事件")]
        [Description("數據載入之前觸發,子類在此委托中創建并賦予ArgsBase對象的主鍵值")]
        public event Delegate_BeforeLoadData BeforeDataLoaded
        {
            add
            {
                this.DelegateBeforeDataLoaded += value;
            }
            remove
            {
                this.DelegateBeforeDataLoaded -= value;
            }
        }

        //數據載入之后
        Delegate_AfterDataLoaded DelegateAfterDataLoaded;
        /// <summary>
        /// Runs only for a successful GetOneData reply addressed to this window. Modified is reset
        /// to false right after, so any control changes made while showing the data do not count as
        /// edits.
        /// </summary>
        [Category("自定義事件")]
        [Description("數據載入之后觸發,子類在此委托中書寫代碼,將Args對象中的信息顯示在控件中")]
        public event Delegate_AfterDataLoaded AfterDataLoaded
        {
            add
            {
                this.DelegateAfterDataLoaded += value;
            }
            remove
            {
                this.DelegateAfterDataLoaded -= value;
            }
        }

        //在保存之前檢查各項輸入
        Delegate_OnCheckInput DelegateOnCheckInput;
        /// <summary>
        /// Each subscriber returns a bool. With several subscribers, a multicast delegate yields
        /// only the last one's return value, and SaveData stops when that value is false.
        /// </summary>
        [Category("自定義事件")]
        [Description(" 在保存之前檢查各項輸入時觸發,子類在此委托中書寫代碼,以檢查各自的輸入項")]
        public event Delegate_OnCheckInput OnCheckInput
        {
            add
            {
                this.DelegateOnCheckInput += value;
            }
            remove
            {
                this.DelegateOnCheckInput -= value;
            }
        }

        //在保存之前將控件值賦予Args對象
        Delegate_BeforeSaveData DelegateBeforeSaveData;
        /// <summary>
        /// The handler fills and returns the ArgsBase to send. IsInsert decides whether SaveData
        /// sends it as new or as updated data, and a null return shows an error instead.
        /// </summary>
        [Category("自定義事件")]
        [Description("在保存數據之前觸發,子類在此委托中書寫將控件值賦予Args對象的代碼")]
        public event Delegate_BeforeSaveData BeforeSaveData
        {
            add
            {
                this.DelegateBeforeSaveData += value;
            }
            remove
            {
                this.DelegateBeforeSaveData -= value;
            }
        }

        //在保存之后可以做一些處理
        Delegate_AfterSaveData DelegateAfterSaveData;
        /// <summary>
        /// Called on a successful NewData reply and on a successful UpdateData reply. For updates,
        /// the whole reply, including the failure message, is skipped when no handler is attached.
        /// </summary>
        [Category("自定義事件")]
        [Description("在成功保存數據之后觸發,子類在此委托中可以根據Args對象做一些事情,比如載入另外的數據")]
        public event Delegate_AfterSaveData AfterSaveData
        {
            add
            {
                this.DelegateAfterSaveData += value;
            }
            remove
            {
                this.DelegateAfterSaveData -= value;
            }
        }
        #endregion

        #region 自定義界面變量區
        /// <summary>
        /// Main operation code sent with every request and compared against each reply's
        /// MainOperationFunction. Replies carrying another code fall through to
        /// ThreadWebResultProcess.
        /// </summary>
        private emMainOperationFunction FFunctionKind;

        [Browsable(true)]
        [Category("自定義界面")]
        public emMainOperationFunction FunctionKind
        {
            get
            {
                return FFunctionKind;
            }
            set
            {
                FFunctionKind = value;
            }
        }

        /// <summary>
        /// Elapsed save time in timer ticks. The label divides by 10, matching the default 100 ms
        /// interval of a Windows Forms timer, so 25 ticks read as 2.5 seconds.
        /// </summary>
        private int m_TimeCount = 0;

        public int TimeCount
        {
            get { return m_TimeCount; }
            set
            {
                m_TimeCount = value;
                lblTimeCount.Text = string.Format("正在執行保存,已耗時: {0} 秒", m_TimeCount / (10.0f));
            }
        }
        private bool FEnableTimer;

        /// <summary>
        /// The label and the timer follow the value together, and the count restarts at 0 either
        /// way, so turning the timer off after a reply also resets the label text.
        /// </summary>
        public bool EnableTimer
        {
            get { return FEnableTimer; }
            set
            {
                FEnableTimer = value;
                this.lblTimeCount.Visible = this.timer1.Enabled = value;//啟用計時狀態
                this.TimeCount = 0;
            }
        }


        protected bool FIsInsert;
        /// <summary>
        /// Entering insert mode makes the key control editable and sets dsInsert; leaving it makes
        /// the key control read-only and returns to dsView. The cast requires KeyControl, when
        /// assigned, to be a TextBox.
        /// </summary>
        public bool IsInsert
        {
            get { return FIsInsert; }
            set
            {
                FIsInsert = value;
                if (FKeyControl != null)
                    ((TextBox)FKeyControl).ReadOnly = !FIsInsert;

                if (FIsInsert)
                    DataState = emDataState.dsInsert;
                else
                    DataState = emDataState.dsView;
            }
        }

        private bool FModified;
        /// <summary>
        /// Only a real change of value moves DataState, true to dsEdit and false to dsView. For
        /// example, after IsInsert=true gives dsInsert with Modified already false, a further
        /// Modified=false keeps dsInsert.
        /// </summary>
        protected bool Modified
        {
            get { return FModified; }
            set
            {
                if (FModified != value)
                {
                    FModified = value;

                    if (FModified)
                        DataState = emDataState.dsEdit;
                    else
                        DataState = emDataState.dsView;
                }
            }
        }

        private object FKeyValue;
        /// <summary>
        /// Key of the loaded record. Null means there is no saved record, which keeps Delete
        /// disabled in the DataState setter and in Load; ClearData and NewData reset it to null.
        /// </summary>
        public object KeyValue
        {
            get { return FKeyValue; }
            set
            {
                FKeyValue = value;
            }
        }

        private emDataState FDataState;
        /// <summary>
        /// On a change, New is first enabled only in dsView. A non-null KeyValue then enables all
        /// four buttons, overriding that; a null KeyValue disables Delete and enables Save and
        /// Cancel. For example, dsInsert with KeyValue null leaves New and Delete disabled and Save
        /// and Cancel enabled.
        /// </summary>
        protected emDataState DataState
        {
            get { return FDataState; }
            set
            {
                if (FDataState != value)
                {
                    FDataState = value;

                    this.BtnNew.Enabled = FDataState == emDataState.dsView;

                    if (KeyValue != null)
                    {
                        this.BtnNew.Enabled = true;
                        this.BtnDelete.Enabled = true;
                        this.BtnSave.Enabled = true;
                        this.BtnCancel.Enabled = true;
                    }
                    else
                    {
                        this.BtnDelete.Enabled = false;
                        this.BtnSave.Enabled = true;
                        this.BtnCancel.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Assigned by derived forms; IsInsert toggles its ReadOnly so the key can only be typed
        /// while inserting.
        /// </summary>
        private Control FKeyControl;
        /// <summary>
        /// 哪個控件是作為關鍵字載入數據的
        /// </summary>
        [Browsable(true)]
        [Category("自定義字段")]
        public Control KeyControl
        {
            get { return FKeyControl; }
            set
            {
                FKeyControl = value;
            }
        }

        /// <summary>
        /// The setter shows or hides New. Load also uses this value, together with HaveEditRight
        /// and the Enable fields, to decide whether Save and Cancel are visible.
        /// </summary>
        private bool FHaveNewRight = false;
        /// <summary>
        /// 是否有新建數據的權限
        /// </summary>
        public bool HaveNewRight
        {
            get { return FHaveNewRight; }
            set
            {
                FHaveNewRight = value;
                BtnNew.Visible = FHaveNewRight;
            }
        }

        /// <summary>
        /// Setting it does not touch any button. Load's change-event walk sets the backing field to
        /// true only after the visibility check has already read it.
        /// </summary>
        private bool FHaveEditRight = false;
        //編輯數據的權限
        public bool HaveEditRight
        {
            get { return FHaveEditRight; }
            set
            {
                FHaveEditRight = value;
            }
        }

        /// <summary>
        /// The setter shows or hides the Delete button; whether it is enabled is governed
        /// separately by DataState and KeyValue.
        /// </summary>
        private bool FHaveDeleteRight = false;
        //刪除數據權限
        public bool HaveDeleteRight
        {
            get { return FHaveDeleteRight; }
            set
            {
                FHaveDeleteRight = value;
                BtnDelete.Visible = FHaveDeleteRight;
            }
        }
        #endregion

        #region 窗體方法
        /// <summary>
        /// Permission flags that setRight fills from Manager.CheckHaveFun. They are combined with
        /// the Have* properties when Load decides Save and Cancel visibility.
        /// </summary>
        private bool EnableNew = false;
        private bool EnableEdit = false;
        private bool EnableDelete = false;
        public FrmBaseEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗口載入數據
        /// </summary>
        protected virtual void LoadData()
        {
            // Returns at design time, so the designer never sends a request.
            if (DesignMode)
                return;

            if (this.DelegateBeforeDataLoaded != null)
            {
                try
                {
                    ArgsBase aArgsBase = DelegateBeforeDataLoaded();

                    if ((aArgsBase != null))
                    {
                        // The request is asynchronous: the data arrives later in
                        // FrmBaseEdit_OnThreadWebResult as a GetOneData reply tagged with this
                        // window's handle. A null ArgsBase skips the request without any message.
                        CmdSet.Web_GetOneData(this.Handle, FFunctionKind, aArgsBase);
                        // SaveData checks this flag, so a save is refused while it is set.
                        IsBusy = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("組裝參數對象錯誤!\r\n錯誤信息:{0}", ex.Message), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("沒有組裝參數對象!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 保存數據
        /// </summary>
        protected virtual void SaveData()
        {
            // Refuses a second request while the form is marked busy, returning silently with no
            // message.
            if (IsBusy)//添加判斷窗體是否正在保存數據
            {
                return;
            }
            // The input check counts as passed when no OnCheckInput handler is attached.
            bool checkInputSuccess = true;

            if (this.DelegateOnCheckInput != null)
            {
                checkInputSuccess = this.DelegateOnCheckInput();
            }

            if (!checkInputSuccess) return;

            if (this.DelegateBeforeSaveData != null)
            {
                try
                {
                    ArgsBase aArgsBase = DelegateBeforeSaveData();

                    if (aArgsBase != null)
                    {
                        // FIsInsert picks the operation, which later selects the NewData or
                        // UpdateData branch of the reply handler.
                        if (FIsInsert)//改動NEW的情況
                        {
                            CmdSet.Web_NewData(this.Handle, FFunctionKind, aArgsBase);
                        }
                        else//編輯數據
                        {
                            CmdSet.Web_UpdateData(this.Handle, FFunctionKind, aArgsBase);
                        }
                        IsBusy = true;
                    }
                    else
                    {
                        MessageBox.Show("組裝參數對象錯誤!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                catch (Exception ex)
                {
                    // Reached when the BeforeSaveData handler or the CmdSet call throws; IsBusy is
                    // then left unchanged.
                    MessageBox.Show(string.Format("組裝參數對象錯誤!\r\n錯誤信息:{0}", ex.Message), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("沒有組裝參數對象!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 刪除數據
        /// </summary>
        protected virtual void DeleteData()
        {
            // No delete request is sent here. The form only closes with DialogResult.Yes for the
            // caller to read, and that Yes result also skips the unsaved-changes prompt in
            // FormClosing. The default button is No.
            if (MessageBox.Show("確認刪除嗎？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        /// <summary>
        /// 清空各個控件
        /// </summary>
        /// <param name="control"></param>
        protected virtual void ClearData(Control control)
        {
            // Clears only the direct children of the given control, not nested containers.
            // KeyValue is nulled first, so the record counts as unsaved.
            KeyValue = null;
            foreach (object Oj in control.Controls)
            {
                if (Oj is TextBox)
                {
                    ((TextBox)Oj).Clear();
                }
                if (Oj is CheckBox)
                {
                    ((CheckBox)Oj).Checked = false;
                }
                if (Oj is DateTimePicker)
                {
                    ((DateTimePicker)Oj).Value = System.DateTime.Now;
                }
                if (Oj is ComboBox)
                {
                    ((ComboBox)Oj).Text = "";
                }
                if (Oj is NumericUpDown)
                {
                    ((NumericUpDown)Oj).Value = 0;
                }
                // The cast assumes the grid is bound to a DataView; it is the underlying table
                // that gets emptied.
                if (Oj is DataGrid)
                {
                    ((System.Data.DataView)((DataGrid)Oj).DataSource).Table.Clear();
                }
                if (Oj is ListView)
                {
                    ((ListView)Oj).Items.Clear();
                }
                // Lists with nothing checked are skipped; otherwise every item is unchecked by
                // index.
                if (Oj is CheckedListBox && ((CheckedListBox)Oj).CheckedItems.Count > 0)
                {
                    for (int i = 0; i < ((CheckedListBox)Oj).Items.Count; i++)
                    {
                        ((CheckedListBox)Oj).SetItemChecked(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// 開啟編輯權限並標記數據已修改
        /// </summary>
        /// <param name="ob"></param>
        private void addChangeEvent(object ob)
        {
            // The ob argument is not read. Each call grants edit right and sets Modified, which
            // moves DataState to dsEdit on the first call.
            this.FHaveEditRight = true;
            this.Modified = true;
        }

        /// <summary>
        /// 控件修改事件錶(需要的窗口使用)
        /// </summary>
        protected void ControlChanged(object sender, EventArgs e)
        {
            // Handler that derived forms can attach to control change events; edits are only
            // tracked when the form has new or edit right.
            if (FHaveNewRight || FHaveEditRight)
                Modified = true;
        }

        //判斷窗體的權限
        protected virtual void setRight()
        {
            // Each permission is looked up by the form's Name with the keys New, Edit and Delete.
            EnableNew = Manager.CheckHaveFun(this.Name, "New");
            EnableEdit = Manager.CheckHaveFun(this.Name, "Edit");
            EnableDelete = Manager.CheckHaveFun(this.Name, "Delete");
        }
        /// <summary>
        /// 遍歷子控件
        /// </summary>
        /// <param name="controls"></param>
        private void ProcessChangeEvent(Control.ControlCollection controls)
        {
            // Recurses into Panel, TabControl and GroupBox containers and calls addChangeEvent for
            // every other control. panel1 always holds the five buttons, so a walk from the form
            // reaches addChangeEvent at least five times; FHaveEditRight ends true and Modified
            // stays set until Load clears it.
            foreach (object ob in controls)
            {
                if (ob is System.Windows.Forms.Panel)
                {
                    ProcessChangeEvent(((System.Windows.Forms.Panel)ob).Controls);
                }
                else if (ob is System.Windows.Forms.TabControl)
                {
                    // A TabControl's children are its TabPages, which derive from Panel, so the
                    // first branch walks them.
                    ProcessChangeEvent(((System.Windows.Forms.TabControl)ob).Controls);
                }
                else if (ob is System.Windows.Forms.GroupBox)
                {
                    ProcessChangeEvent(((System.Windows.Forms.GroupBox)ob).Controls);
                }
                else
                {
                    addChangeEvent(ob);
                }
            }
        }

        /// <summary>
        /// Same walk without the TabControl branch, so a TabControl reached through this overload
        /// goes to addChangeEvent as a single leaf.
        /// </summary>
        private void ProcessChangeEvent(Form.ControlCollection controls)
        {
            foreach (object ob in controls)
            {
                if (ob is System.Windows.Forms.Panel)
                {
                    ProcessChangeEvent(((System.Windows.Forms.Panel)ob).Controls);
                }
                else if (ob is System.Windows.Forms.GroupBox)
                {
                    ProcessChangeEvent(((System.Windows.Forms.GroupBox)ob).Controls);
                }
                else
                {
                    addChangeEvent(ob);
                }
            }
        }
        #endregion

        #region 窗體內建事件區
        /// <summary>
        /// 子類的Form_Load的方法要調用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBaseEdit_Load(object sender, EventArgs e)
        {
            // This only starts the load request. The result comes back after Load has finished,
            // and the reply handler then resets Modified again.
            if (!FIsInsert)//不是插入 調用LoadData()
                LoadData();

            //判斷窗體的權限
            setRight();//增加判斷權限的caozuo
            // Visibility reads HaveEditRight before ProcessChangeEvent sets its field, so only
            // rights assigned by the caller or found by setRight count here.
            BtnSave.Visible = HaveNewRight || HaveEditRight || EnableNew || EnableEdit;
            BtnCancel.Visible = HaveNewRight || HaveEditRight || EnableNew || EnableEdit;
            // Side effect: sets FHaveEditRight and Modified to true, which is why Modified is
            // cleared at the end.
            ProcessChangeEvent(this.Controls);
            // Applies the same key rule as the DataState setter: a record key enables all four
            // buttons, while no key disables Delete and enables Save and Cancel.
            if (KeyValue != null)
            {
                this.BtnNew.Enabled = true;
                this.BtnDelete.Enabled = true;
                this.BtnSave.Enabled = true;
                this.BtnCancel.Enabled = true;
            }
            else
            {
                this.BtnDelete.Enabled = false;
                this.BtnSave.Enabled = true;
                this.BtnCancel.Enabled = true;
            }
            // Clears the edit flag raised by ProcessChangeEvent, which moves DataState back to
            // dsView. This happens even on a form opened with IsInsert true, whose FIsInsert stays
            // true.
            Modified = false;//將Modified 設置為false 表示不被修改
        }

        /// <summary>
        /// 返回的結果
        /// </summary>
        /// <param name="InvokeResult">InvokeResult</param>
        /// <param name="args">參數對象</param>
        void FrmBaseEdit_OnThreadWebResult(bool InvokeResult, ArgsBase args)
        {
            // Tracks whether one of the four listed sub-operations handled the reply; anything
            // else goes to ThreadWebResultProcess.
            bool finished = false;
            // Replies can still arrive after the window has been disposed; those are dropped here
            // before any control is touched.
            if (this.IsDisposed)
            {
                return;
            }

            // Only replies tagged with this window's handle, compared as a 32-bit integer, are
            // processed. Others are ignored entirely and never reach ThreadWebResultProcess.
            if (args.Hwnd == this.Handle.ToInt32())//顯示本窗體的句柄
            {
                if (args.MainOperationFunction == FFunctionKind)//如果返回的是本窗體的功能 
                {
                    switch (args.SubOperationFunction)
                    {
                        // Without an AfterDataLoaded handler the reply is consumed silently,
                        // including the not-found case.
                        case emSubOperationFunction.GetOneData:
                            finished = true;
                            if ((this.DelegateAfterDataLoaded != null))
                            {
                                if (args.OperatorResult)
                                {
                                    this.DelegateAfterDataLoaded(args);

                                    this.Modified = false;
                                }
                                else
                                {
                                    MessageBox.Show("未找到數據!", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            break;
                        // On success the order is: the handler runs first, then Modified and
                        // IsInsert return the form to dsView with a read-only key control, then
                        // AfterNewData runs before the message box. On failure Modified becomes
                        // true, so closing still prompts.
                        case emSubOperationFunction.NewData:
                            finished = true;
                            if (args.OperatorResult)
                            {
                                if (this.DelegateAfterSaveData != null)
                                    DelegateAfterSaveData(args);
                                this.Modified = false;
                                this.IsInsert = false;
                                AfterNewData(args);

                                MessageBox.Show("新增成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            }
                            else
                            {
                                MessageBox.Show(string.Format("數據保存失敗!\r\n錯誤信息:{0}", args.ReturnMsg), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                                this.Modified = true;
                            }
                            // The timer stops on both outcomes.
                            EnableTimer = false;
                            break;
                        // Unlike NewData, both success and failure are handled only when an
                        // AfterSaveData handler exists; the timer is stopped either way.
                        case emSubOperationFunction.UpdateData:
                            finished = true;
                            if (this.DelegateAfterSaveData != null)
                            {
                                if (args.OperatorResult)
                                {
                                    this.DelegateAfterSaveData(args);

                                    this.Modified = false;
                                    this.IsInsert = false;

                                    MessageBox.Show("修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("數據保存失敗!\r\n錯誤信息:{0}", args.ReturnMsg), "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                                    this.Modified = true;
                                }
                            }
                            EnableTimer = false;
                            break;
                        // Delete replies are marked as handled but need no action here.
                        case emSubOperationFunction.DeleteData:
                            finished = true;
                            break;
                    }
                }
                // Replies for another main function, or for a sub-operation not listed above,
                // reach the override hook.
                if (!finished)
                {
                    ThreadWebResultProcess(args);
                }
            }
        }

        /// <summary>
        /// 處理正常情況下的返回。
        /// 在其他情況下窗體均有可以返回結果。因此需要繼承類重寫。
        /// </summary>
        protected virtual void ThreadWebResultProcess(ArgsBase args)
        {

        }
        /// <summary>
        /// Hook called after a successful insert, once IsInsert is false and before the success
        /// message.
        /// </summary>
        protected virtual void AfterNewData(ArgsBase args)
        {
        }
        /// <summary>
        /// Advances through the tab order from the active control, focusing each control on the
        /// way. It stops at an input control of the listed kinds that has TabStop set, and
        /// otherwise returns the first control that cannot take focus, or null when GetNextControl
        /// finds none.
        /// </summary>
        protected Control GetNextControl()
        {
            Control c = GetNextControl(this.ActiveControl, true);
            while (c != null)
            {
                if (c == null)
                    break;
                if (!c.CanFocus)
                    break;
                c.Focus();
                if ((c is System.Windows.Forms.TextBox || c is System.Windows.Forms.ListView || c is System.Windows.Forms.ListBox || c is System.Windows.Forms.CheckBox
                    || c is System.Windows.Forms.RadioButton || c is System.Windows.Forms.MaskedTextBox || c is System.Windows.Forms.NumericUpDown || c is System.Windows.Forms.DateTimePicker) && c.TabStop)
                {
                    break;
                }
                // Depends on the Focus call above having made c the active control, so each pass
                // moves one step further.
                c = GetNextControl(this.ActiveControl, true);
            }
            return c;
        }

        /// <summary>
        /// 鍵盤事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBaseEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next input control; Ctrl+N, Ctrl+D and Ctrl+S run NewData,
            // DeleteData and SaveData; Escape closes with DialogResult.Cancel.
            if (e.KeyCode == Keys.Return) //回車事件
            {
                Control NextControl = GetNextControl();
                if (NextControl != null && NextControl.CanFocus)
                {
                    NextControl.Focus();
                }
            }

            if (e.KeyCode == Keys.N && e.Control)
            {
                NewData();
            }
            if (e.KeyCode == Keys.D && e.Control)
            {
                DeleteData();
            }
            if (e.KeyCode == Keys.S && e.Control)
            {
                SaveData();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// 在窗口關閉時檢查數據是否保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBaseEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the form has new or edit right, has unsaved changes, and was not
            // closed with DeleteData's DialogResult.Yes.
            if (FHaveNewRight || FHaveEditRight)
            {
                if (Modified)
                {
                    if ( DialogResult != DialogResult.Yes)
                    {
                        DialogResult dr = MessageBox.Show("資料正在編輯之中，是否保存？", "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // No lets the close go ahead, since the method returns with e.Cancel
                        // untouched.
                        if (dr == DialogResult.No)
                        {
                            //這下面什么都不做，是放棄
                        }
                        else if (dr == DialogResult.Yes)
                        {
                            SaveData();
                            // The save runs asynchronously or may fail its input check, so the window stays open.
                            e.Cancel = true;
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        return;
                    }

                }
            }
            // All other paths allow the close.
            e.Cancel = false;
        }

        /// <summary>
        /// 取消按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // The default button is Yes. In insert mode the form returns DialogResult.Cancel;
            // otherwise Close runs without setting DialogResult, and FormClosing can still ask to
            // save if Modified is set.
            if (MessageBox.Show("確定放棄當前編輯的數據嗎?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (FIsInsert)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// 保存按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// 刪除按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        /// <summary>
        /// 新增按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNew_Click(object sender, EventArgs e)
        {
            NewData();
        }

        /// <summary>
        /// Clears only groupBox1's direct children, then sets Modified false before IsInsert true,
        /// so DataState ends at dsInsert. KeyValue is already null by then, which leaves New and
        /// Delete disabled.
        /// </summary>
        protected virtual void NewData()
        {
            try
            {
                ClearData(groupBox1);
                Modified = false;
                IsInsert = true;
                KeyValue = null;
            }
            catch (Exception ex)
            {
                // Any exception from clearing, for example a grid not bound to a DataView, is
                // shown together with its stack trace.
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 退出按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Exit always sets DialogResult.Cancel; FormClosing may still prompt to save or cancel
            // the close.
            this.DialogResult = DialogResult.Cancel;
            Close();


        }

        /// <summary>
        /// 計時器事件，用來對任務執行開始后的等待時間進行統計
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick goes through the TimeCount setter, so the label text is refreshed on every
            // increment.
            TimeCount++;
        }
        #endregion

        #region 數據驗證
        /// <summary>
        /// 驗證數據的正確性
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        protected bool ValidDecimal(string sValue)
        {
            // True only for a non-empty string that decimal.TryParse accepts under the current
            // culture; the parsed value is discarded. For example "12.5" passes and "abc" fails.
            bool result = false;
            decimal dValue = 0.0M;
            if (!String.IsNullOrEmpty(sValue))
            {
                result = decimal.TryParse(sValue, out dValue);
            }
            return result;
        }

        /// <summary>
        /// Returns the parsed value in nValue, which stays 0 for null, empty or invalid text. A
        /// value beyond Int32 range, such as "2147483648", fails.
        /// </summary>
        protected bool ValidInt32(string sValue, out Int32 nValue)
        {
            bool result = false;
            nValue = 0;
            if (!String.IsNullOrEmpty(sValue))
            {
                result = Int32.TryParse(sValue, out nValue);
            }
            return result;
        }

        /// <summary>
        /// Checks only that the text parses as a 64-bit integer; the value itself is not returned.
        /// </summary>
        protected bool ValidInt64(string sValue)
        {
            bool result = false;
            long dValue = 0;
            if (!String.IsNullOrEmpty(sValue))
            {
                result = Int64.TryParse(sValue, out dValue);
            }
            return result;
        }
        #endregion
    }
}
