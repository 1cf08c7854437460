/*
 * Loads a work order's header into an edit form and fills its detail lists through asynchronous
 * web requests. The constructor asks for the unit and master-file lists. BeforeDataLoaded builds
 * the load argument and, for an existing order, asks for the material cut, material out, material
 * plan and process lists. AfterDataLoaded copies the loaded header into the controls. Replies to
 * these requests arrive in ThreadWebResultProcess, which binds combos and grids, groups process
 * rows into m_dtWorkOrderProcess, or reloads a list by m_nKeyID after a save or delete; the
 * KeyPress handlers move focus along the header fields on Enter, checking values first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    public partial class FrmWorkOrderEdit : FrmBaseEdit
    {
        /// <summary>
        /// Holds one row per process serial and is bound to dgvWorkOrderProcess. Each process reply
        /// clears and refills this same table instead of replacing it, so the grid binding made in
        /// CreateTempTable stays in place.
        /// </summary>
        private DataTable m_dtWorkOrderProcess = new DataTable("WorkOrderProcess");

        public FrmWorkOrderEdit()
        {
            InitializeComponent();
            this.Text = "工作單 - 編輯";

            // The handlers are attached before any grid is bound, so the first DataBindingComplete
            // raised by a reply already reaches them. All four grids share the same two handlers.
            dgvMaterialOut.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            dgvMaterialOut.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(GridViewDataBindingComplete);
            dgvMaterialCut.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            dgvMaterialCut.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(GridViewDataBindingComplete);
            dgvWorkOrderProcess.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            dgvWorkOrderProcess.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(GridViewDataBindingComplete);
            dgvMaterialPlan.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            dgvMaterialPlan.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(GridViewDataBindingComplete);

            // Replies to these two requests come back through ThreadWebResultProcess.
            // UnitsManager/GetData fills every unit combo, and MasterFile/GetData fills
            // cbMasterFileNo.
            CmdSet.Web_GetData(this.Handle, emMainOperationFunction.UnitsManager, emCompressType.None, "", "002001");
            CmdSet.Web_GetData(this.Handle, emMainOperationFunction.MasterFile, emCompressType.None, "", "002001");
            // This must run before a process reply is handled, because the process branches write
            // to m_dtWorkOrderProcess by its column names.
            CreateTempTable();
            // rbA is the starting type. AfterDataLoaded changes it only when the loaded type is 1,
            // 2 or 3.
            rbA.Checked = true;
            // Only the date part is kept, so a new order starts at midnight of the current day.
            dtWorkOrderDate.Value = System.DateTime.Now.Date;
        }

        /// <summary>
        /// Defines the three string columns of m_dtWorkOrderProcess and binds the table to
        /// dgvWorkOrderProcess. It must run only once: a second call would add columns whose names
        /// already exist, and DataColumnCollection throws DuplicateNameException for that.
        /// </summary>
        protected void CreateTempTable()
        {
            DataColumn col;

            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "工序序號";
            col.AutoIncrement = false;
            // ReadOnly only blocks changes to rows already in the table. The process branches set
            // every value on a new, detached row before Rows.Add, which the column allows.
            col.ReadOnly = true;
            // Unique and not-null hold because each process branch clears the table first and then
            // adds at most one row per serial, always with its serial text set.
            col.Unique = true;
            col.AllowDBNull = false;
            m_dtWorkOrderProcess.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "生產工藝";
            col.AutoIncrement = false;
            col.ReadOnly = true;
            col.AllowDBNull = true;
            m_dtWorkOrderProcess.Columns.Add(col);
            col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "生產機臺";
            col.AutoIncrement = false;
            col.ReadOnly = true;
            col.AllowDBNull = true;
            m_dtWorkOrderProcess.Columns.Add(col);
            dgvWorkOrderProcess.DataSource = m_dtWorkOrderProcess;
            // Widths are set by index only after DataSource, because the grid generates its
            // columns from the table at binding time. The columns come in the order they were
            // added: serial, process, machine.
            dgvWorkOrderProcess.Columns[0].Width = 80;
            dgvWorkOrderProcess.Columns[1].Width = 200;
            dgvWorkOrderProcess.Columns[2].Width = 260;
        }

        /// <summary>
        /// Copies a loaded WorkOrderArgs into the header controls and stores m_nKeyID and m_sKeyNo,
        /// which the reload requests in ThreadWebResultProcess use. Any exception, such as a failed
        /// cast or ToString on a null string field, stops the copy at that field. The fields after
        /// it keep their old contents, and the message is shown in a warning box.
        /// </summary>
        private void FrmWorkOrderEdit_AfterDataLoaded(ArgsBase Args)
        {
            try
            {
                WorkOrderArgs args = (WorkOrderArgs)Args;

                m_nKeyID = args.m_nID;
                this.tbWorkOrderNo.Text = m_sKeyNo = args.m_sWorkOrderNo.ToString();

                // Only types 1, 2 and 3 select a radio button. Any other value leaves the current
                // choice, which is rbA on a freshly built form.
                switch(args.m_nWorkOrderType)
                {
                    case 1:
                        this.rbA.Checked = true;
                        break;
                    case 2:
                        this.rbB.Checked = true;
                        break;
                    case 3:
                        this.rbC.Checked = true;
                        break;
                }
                this.dtWorkOrderDate.Value = args.m_dtWorkOrderDate;
                
                // SelectedValue can only match once the combo has been bound by its list reply. A
                // UnitsManager reply handled after this point rebinds every unit combo and sets it
                // back to its fixed default ID, which overwrites the selections made here.
                cbMasterFileNo.SelectedValue = args.m_nMasterFileID;
                this.tbCustomerNo.Text = args.m_sCustomerNo.ToString();
                this.tbCustomerOrderNo.Text = args.m_sCustomerOrderNo.ToString();
                this.tbOrderQuantity.Text = args.m_dOrderQuantity.ToString();
                cbOrderQuantityUnitID.SelectedValue = args.m_nOrderQuantityUnitID;
                // Each nullable value is written only when its null flag is false. When the flag
                // is true, the control keeps its current text or selection, such as a unit combo's
                // default from the unit reply.
                if (!args.m_bIsLabelWidthNull)
                {
                    this.tbLabelWidth.Text = args.m_dLabelWidth.ToString();
                }
                if (!args.m_bIsWidthUnitIDNull)
                {
                    cbWidthUnitID.SelectedValue = args.m_nWidthUnitID;
                }

                if (!args.m_bIsLabelHeightNull)
                {
                    this.tbLabelHeight.Text = args.m_dLabelHeight.ToString();
                }
                if (!args.m_bIsHeightUnitIDNull)
                {
                    cbHeightUnitID.SelectedValue = args.m_nHeightUnitID;
                }
                // This is assigned without ToString, so a null m_sMaterialID just empties the box
                // instead of throwing.
                this.tbMaterialID.Text = args.m_sMaterialID;
                if (!args.m_bIsSpotInventoryNull)
                {
                    this.tbSpotInventory.Text = args.m_dSpotInventory.ToString();
                }
                if (!args.m_bIsSpotInventoryUnitIDNull)
                {
                    cbSpotInventoryUnitID.SelectedValue = args.m_nSpotInventoryUnitID;
                }
                this.tbSpotPosition.Text = args.m_sSpotPosition.ToString();

                if (!args.m_bIsQuantityNull)
                {
                    this.tbQuantity.Text = args.m_dQuantity.ToString();
                }
                if (!args.m_bIsQuantityUnitIDNull)
                {
                    cbQuantityUnitID.SelectedValue = args.m_nQuantityUnitID;
                }
                if (!args.m_bIsMachineQuantityNull)
                {
                    this.tbMachineQuantity.Text = args.m_nMachineQuantity.ToString();
                }
                if (!args.m_bIsMachineQuantityUnitIDNull)
                {
                    cbMachineQuantityUnitID.SelectedValue = args.m_nMachineQuantityUnitID;
                }
                if (!args.m_bIsMouldCavityANull)
                {
                    this.tbMouldCavityA.Text = args.m_nMouldCavityA.ToString();
                }
                if (!args.m_bIsMouldCavityBNull)
                {
                    this.tbMouldCavityB.Text = args.m_nMouldCavityB.ToString();
                }
                if (!args.m_bIsExpectedTimeNull)
                {
                    this.tbExpectedTime.Text = args.m_dExpectedTime.ToString();
                }

                // Dropping every carriage return and then turning each line feed into CR LF gives
                // the multiline box one kind of line ending. "a\r\nb" becomes "a\nb" and then
                // "a\r\nb", and "a\nb" also ends as "a\r\nb", so no CR is ever doubled.
                this.tbRemarks.Text = args.m_sRemarks.ToString().Replace("\r", "").Replace("\n", "\r\n");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace, "提示",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Builds the argument for loading. For a new record the fields are cleared and no ID is
        /// set. For an existing record, KeyValue must convert to an int, or Convert throws. The
        /// four detail lists are then requested by that ID, and their replies arrive as
        /// WorkOrderManager in ThreadWebResultProcess.
        /// </summary>
        private ArgsBase FrmWorkOrderEdit_BeforeDataLoaded()
        {
            ArgsBase args = new WorkOrderArgs();
            if (this.IsInsert)
            {
                // No detail lists are requested for a new record, because it has no ID yet.
                ClearControl();
            }
            else
            {
                ((WorkOrderArgs)args).m_nID = Convert.ToInt32(this.KeyValue);
                // The four requests go out back to back without waiting. Each reply is handled on
                // its own in ThreadWebResultProcess and fills only its own grid, so nothing here
                // depends on the order of the replies.
                CmdSet.Web_PcGetWorkOrderMaterialCut(this.Handle,((WorkOrderArgs)args).m_nID); 
                CmdSet.Web_PcGetWorkOrderMaterialOut(this.Handle, ((WorkOrderArgs)args).m_nID);
                CmdSet.Web_PcGetWorkOrderMaterialPlan(this.Handle, ((WorkOrderArgs)args).m_nID);
                CmdSet.Web_GetWorkOrderProcess(this.Handle, ((WorkOrderArgs)args).m_nID);
            }
            return args;
        }

        /// <summary>
        /// Handles each web reply by its main and sub operation pair. A non-empty ReturnMsg means
        /// failure and is only shown. Otherwise, the branch for that pair binds data, clears entry
        /// fields, or sends a follow-up request, and pairs with no branch are ignored. Any
        /// exception inside a branch, such as a missing column in a reply table, stops that branch
        /// and is shown in a warning box.
        /// </summary>
        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            try
            {
                if (string.IsNullOrEmpty(args.ReturnMsg))
                {
                    if (emMainOperationFunction.UnitsManager == args.MainOperationFunction)
                    {
                        if (emSubOperationFunction.GetData == args.SubOperationFunction)
                        { 
                            // Both checks guard the Tables[0] access. When there is no table,
                            // every unit combo stays as it was.
                            if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                            {
                                // Only this first combo binds the original table; every other one
                                // gets its own Copy. WinForms combos bound to the same DataTable
                                // on one form share a CurrencyManager, so picking a unit in one
                                // would move all the others to the same row.
                                cbWidthUnitID.DataSource = args.ReturnData.Tables[0];
                                cbWidthUnitID.DisplayMember = "UnitName";
                                cbWidthUnitID.ValueMember = "ID";
                                // Each combo gets a fixed default unit ID, which differs from
                                // combo to combo. Width-type combos mostly start at 1, and the
                                // quantity-type combos start at 12, 13 or 31.
                                cbWidthUnitID.SelectedValue = 1;
                                cbHeightUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbHeightUnitID.DisplayMember = "UnitName";
                                cbHeightUnitID.ValueMember = "ID";
                                cbHeightUnitID.SelectedValue = 1;
                                cbOrderQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbOrderQuantityUnitID.DisplayMember = "UnitName";
                                cbOrderQuantityUnitID.ValueMember = "ID";
                                cbOrderQuantityUnitID.SelectedValue = 12;
                                cbSpotInventoryUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbSpotInventoryUnitID.DisplayMember = "UnitName";
                                cbSpotInventoryUnitID.ValueMember = "ID";
                                cbSpotInventoryUnitID.SelectedValue = 12;
                                cbQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbQuantityUnitID.DisplayMember = "UnitName";
                                cbQuantityUnitID.ValueMember = "ID";
                                cbQuantityUnitID.SelectedValue = 12;
                                cbMachineQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbMachineQuantityUnitID.DisplayMember = "UnitName";
                                cbMachineQuantityUnitID.ValueMember = "ID";
                                cbMachineQuantityUnitID.SelectedValue = 31; 

                                // The same unit list also feeds the material, cut, plan and out
                                // width, height and quantity combos. Each of them gets its own
                                // Copy and its own default ID.
                                cbMaterialWidthUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbMaterialWidthUnitID.DisplayMember = "UnitName";
                                cbMaterialWidthUnitID.ValueMember = "ID"; 
                                cbMaterialWidthUnitID.SelectedValue = 1;
                                cbMaterialHeightUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbMaterialHeightUnitID.DisplayMember = "UnitName";
                                cbMaterialHeightUnitID.ValueMember = "ID";
                                cbMaterialHeightUnitID.SelectedValue = 4;

                                cbCutLabelWidthUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbCutLabelWidthUnitID.DisplayMember = "UnitName";
                                cbCutLabelWidthUnitID.ValueMember = "ID";
                                cbCutLabelWidthUnitID.SelectedValue = 1;
                                cbCutLabelHeightUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbCutLabelHeightUnitID.DisplayMember = "UnitName";
                                cbCutLabelHeightUnitID.ValueMember = "ID";
                                cbCutLabelHeightUnitID.SelectedValue = 4;

                                cbPlanWidthUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbPlanWidthUnitID.DisplayMember = "UnitName";
                                cbPlanWidthUnitID.ValueMember = "ID";
                                cbPlanWidthUnitID.SelectedValue = 1;
                                cbPlanHeightUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbPlanHeightUnitID.DisplayMember = "UnitName";
                                cbPlanHeightUnitID.ValueMember = "ID";
                                cbPlanHeightUnitID.SelectedValue = 4;

                                cbOutWidthUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbOutWidthUnitID.DisplayMember = "UnitName";
                                cbOutWidthUnitID.ValueMember = "ID";
                                cbOutWidthUnitID.SelectedValue = 1;
                                cbOutHeightUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbOutHeightUnitID.DisplayMember = "UnitName";
                                cbOutHeightUnitID.ValueMember = "ID";
                                cbOutHeightUnitID.SelectedValue = 4;
                                cbCutQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbCutQuantityUnitID.DisplayMember = "UnitName";
                                cbCutQuantityUnitID.ValueMember = "ID";
                                cbCutQuantityUnitID.SelectedValue = 13;
                                cbOutQuantityUnitID.DataSource = args.ReturnData.Tables[0].Copy();
                                cbOutQuantityUnitID.DisplayMember = "UnitName";
                                cbOutQuantityUnitID.ValueMember = "ID";
                                cbOutQuantityUnitID.SelectedValue = 13;
                            }   
                        }
                    }
                    else if (args.MainOperationFunction == emMainOperationFunction.WorkOrderManager)
                    {
                        if (args.SubOperationFunction == emSubOperationFunction.PcGetWorkOrderMaterialCut)
                        {                                
                            if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                            {
                                // The grid binds directly to the reply table and generates one
                                // column per table column, so each HeaderText equals a column
                                // name. Only the headers listed below are hidden, and any other
                                // column in the reply stays visible without a change here.
                                this.dgvMaterialCut.DataSource = args.ReturnData.Tables[0];
                                foreach (DataGridViewColumn col in this.dgvMaterialCut.Columns)
                                {
                                    if ("原料封度單位值" == col.HeaderText || "原料長度單位值" == col.HeaderText || "分切闊度單位值" == col.HeaderText || "分切長度單位值" == col.HeaderText || "開始時間" == col.HeaderText || "數量單位值" == col.HeaderText)
                                    {
                                        col.Visible = false;
                                    }
                                }
                            }                                
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PcGetWorkOrderMaterialOut)
                        {
                            if (args.ReturnData != null&& args.ReturnData.Tables.Count>0)
                            {
                                // This follows the same pattern as the cut grid, with its own list
                                // of hidden headers.
                                this.dgvMaterialOut.DataSource = args.ReturnData.Tables[0];
                                foreach (DataGridViewColumn col in this.dgvMaterialOut.Columns)
                                {
                                    if ("闊度單位值" == col.HeaderText || "長度單位值" == col.HeaderText || "發料時間" == col.HeaderText || "數量單位值" == col.HeaderText)
                                    {
                                        col.Visible = false;
                                    }
                                }
                            }
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PcGetWorkOrderMaterialPlan)
                        {
                            if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                            {
                                // The plan grid hides only its two unit-value columns.
                                dgvMaterialPlan.DataSource = args.ReturnData.Tables[0];
                                foreach (DataGridViewColumn col in this.dgvMaterialPlan.Columns)
                                {
                                    if ("闊度單位值" == col.HeaderText || "長度單位值" == col.HeaderText)
                                    {
                                        col.Visible = false;
                                    }
                                }
                            }
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PcSaveWorkOrderMaterialCut)
                        {
                            // After a save reply, the list is requested again by m_nKeyID, and
                            // that reply comes back through the matching get branch above. The
                            // entry fields are cleared at once, without waiting for the reload.
                            // m_nKeyID must already hold the order's ID from AfterDataLoaded or
                            // AfterNewData.
                            CmdSet.Web_PcGetWorkOrderMaterialCut(this.Handle, m_nKeyID);
                            this.ClearMaterialCut();
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PcSaveWorkOrderMaterialOut)
                        {
                            CmdSet.Web_PcGetWorkOrderMaterialOut(this.Handle, m_nKeyID); 
                            this.ClearMaterialOut(); 
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.PcSaveWorkOrderMaterialPlan)
                        {
                            CmdSet.Web_PcGetWorkOrderMaterialPlan(this.Handle, m_nKeyID);
                            this.ClearMaterialPlan();
                        }
                        else if (args.SubOperationFunction == emSubOperationFunction.GetWorkOrderProcess)
                        {
                            // The table is cleared before the null checks, so a reply without a
                            // table leaves the process grid empty.
                            m_dtWorkOrderProcess.Clear();
                            if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                            {
                                DataTable dt = args.ReturnData.Tables[0];
                                if (dt != null)
                                { 
                                    // Rows are grouped by ProcessSerial from 0 through 19, giving
                                    // at most twenty grid rows. A serial outside that range is
                                    // never shown, and a serial with no rows is skipped without
                                    // leaving a gap row.
                                    for (int processSerial = 0; processSerial < 20; processSerial++)
                                    {
                                        // The Select expression reads like ProcessSerial=3, so the
                                        // reply table must have a ProcessSerial column that
                                        // compares as a number.
                                        DataRow[] drList = dt.Select("ProcessSerial=" + processSerial.ToString());
                                        if (drList.Length > 0)
                                        {
                                            DataRow dr = m_dtWorkOrderProcess.NewRow();
                                            dr["工序序號"] = "工序" + processSerial.ToString();
                                            string strProcess = "";
                                            string strMachine = "";
                                            // Each matching row adds its name only when its ID is
                                            // not zero, and each name is followed by a space. For
                                            // example, serial 2 with rows (ProcessID 5,
                                            // ProcessName P, MachineID 0) and (ProcessID 0,
                                            // MachineID 7, MachineName M) gives one row built from
                                            // 2, with process "P " and machine "M ".
                                            foreach (DataRow foundedRow in drList)
                                            {
                                                // The (int) casts unbox, so ProcessID and MachineID
                                                // must come back as Int32. A DBNull or another
                                                // numeric type throws, and the catch below reports
                                                // it.
                                                if ((int)foundedRow["ProcessID"] != 0)
                                                {
                                                    strProcess += foundedRow["ProcessName"].ToString() + " ";
                                                }
                                                if ((int)foundedRow["MachineID"] != 0)
                                                {
                                                    strMachine += foundedRow["MachineName"].ToString() + " ";
                                                }
                                            }
                                            dr["生產工藝"] = strProcess;
                                            dr["生產機臺"] = strMachine;
                                            m_dtWorkOrderProcess.Rows.Add(dr);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (emMainOperationFunction.MasterFile == args.MainOperationFunction)
                    {
                        if (emSubOperationFunction.GetData == args.SubOperationFunction)
                        {
                            if (args.ReturnData != null)
                            {
                                // The flag is raised for the whole rebind and the reset to no
                                // selection. Selection changes raised by these lines therefore
                                // happen while it is true, and it is lowered again once the combo
                                // is settled.
                                m_bInternalBind = true;
                                cbMasterFileNo.DataSource = args.ReturnData.Tables[0].Copy();
                                cbMasterFileNo.DisplayMember = "MasterFile編號";
                                cbMasterFileNo.ValueMember = "序號";
                                // Binding selects the first row by default. Setting -1 leaves no
                                // master file chosen until the user or AfterDataLoaded picks one.
                                cbMasterFileNo.SelectedIndex = -1;
                                m_bInternalBind = false;
                            }
                        }
                        else if (emSubOperationFunction.GetOneData == args.SubOperationFunction)
                        {
                            // The reply args are cast to MasterFileArgs. Unlike AfterDataLoaded, a
                            // null cavity here clears the box, so both cavity boxes follow the
                            // chosen master file rather than keeping old values.
                            MasterFileArgs reArg = (MasterFileArgs)args;
                            if (reArg.m_bIsMouldCarvityANull)
                            {
                                tbMouldCavityA.Text = "";
                            }
                            else
                            {
                                tbMouldCavityA.Text = reArg.m_nMouldCarvityA.ToString();
                            }
                            if (reArg.m_bIsMouldCarvityBNull)
                            {
                                tbMouldCavityB.Text = "";
                            }
                            else
                            {
                                tbMouldCavityB.Text = reArg.m_nMouldCarvityB.ToString();
                            }
                        }
                        else if (emSubOperationFunction.GetMasterFileProcess == args.SubOperationFunction)
                        {
                            // Unlike the GetWorkOrderProcess branch, the table is cleared only
                            // when ReturnData is present, so a reply with no data keeps the rows
                            // already shown.
                            if (args.ReturnData != null)
                            {
                                m_dtWorkOrderProcess.Clear();
                                if (args.ReturnData.Tables.Count > 0)
                                {
                                    DataTable dt = args.ReturnData.Tables[0];
                                    if (dt != null)
                                    {   
                                        // The grouping matches the work order's own process list:
                                        // serials 0 to 19, one row each, with the names of
                                        // non-zero IDs joined by trailing spaces.
                                        for (int processSerial = 0; processSerial < 20; processSerial++)
                                        {
                                            DataRow[] drList = dt.Select("ProcessSerial=" + processSerial.ToString());
                                            if (drList.Length > 0)
                                            {
                                                DataRow dr = m_dtWorkOrderProcess.NewRow();
                                                dr["工序序號"] = "工序" + processSerial.ToString();
                                                string strProcess = "";
                                                string strMachine = "";
                                                foreach (DataRow foundedRow in drList)
                                                {
                                                    if ((int)foundedRow["ProcessID"] != 0)
                                                    {
                                                        strProcess += foundedRow["ProcessName"].ToString() + " ";
                                                    }
                                                    if ((int)foundedRow["MachineID"] != 0)
                                                    {
                                                        strMachine += foundedRow["MachineName"].ToString() + " ";
                                                    }
                                                }
                                                dr["生產工藝"] = strProcess;
                                                dr["生產機臺"] = strMachine;
                                                m_dtWorkOrderProcess.Rows.Add(dr);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (emMainOperationFunction.WorkOrderProcess == args.MainOperationFunction)
                    {
                        if (emSubOperationFunction.DeleteWorkOrderProcess == args.SubOperationFunction)
                        {
                            // Deleting a process step triggers a reload of this order's
                            // process list by m_nKeyID.
                            CmdSet.Web_GetWorkOrderProcess(this.Handle, m_nKeyID);
                        }
                    }
                }
                else
                {
                    // A failure reply skips every branch above, so a failed save neither reloads
                    // its list nor clears its entry fields.
                    ShowError(args.ReturnMsg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stores the ID and number returned for a newly inserted record. The save and delete
        /// reloads in ThreadWebResultProcess all use m_nKeyID, so after this they target the new
        /// record.
        /// </summary>
        protected override void AfterNewData(ArgsBase args)
        {
            m_nKeyID = ((WorkOrderArgs)args).m_nID;
            m_sKeyNo = ((WorkOrderArgs)args).m_sWorkOrderNo;
        }

        /// <summary>
        /// The KeyPress handlers form an Enter-key chain through the header fields. Enter with an
        /// empty order number does nothing here, and otherwise focus moves to the master file
        /// combo.
        /// </summary>
        private void tbWorkOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    return;
                }

                cbMasterFileNo.Focus();
            }
        }

        /// <summary>
        /// Every later handler first checks the order number; when it is empty, the handler shows a
        /// message and sends focus back to tbWorkOrderNo. This one also needs text in
        /// cbMasterFileNo, and an empty combo keeps focus where it is after the message.
        /// </summary>
        private void tbMasterFileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單碼！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                msg = this.cbMasterFileNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請輸入Matster File 編號！");
                    return;
                }
                
                tbCustomerNo.Focus();
            }
        }

        /// <summary>
        /// The customer number is required before focus moves on to the customer order number.
        /// </summary>
        private void tbCustomerNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus(); 
                    return;
                }
                msg = tbCustomerNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請輸入Cust Ref No！");
                    return;
                }
                
                tbCustomerOrderNo.Focus();
            }
        }

        /// <summary>
        /// The customer order number is required. Focus then goes to the order quantity.
        /// </summary>
        private void tbCustomerOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                msg = this.tbCustomerOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請輸入訂貨單號！");
                    return;
                }
                
                this.tbOrderQuantity.Focus();
            }
        }

        /// <summary>
        /// The order quantity is required and must also pass ValidDecimal before focus moves to the
        /// label width.
        /// </summary>
        private void tbOrderQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                msg = this.tbOrderQuantity.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請輸入數量！");
                    return;
                }
                if (this.ValidDecimal(msg))
                {
                    this.tbLabelWidth.Focus();
                    return;
                }
                // A rejected value is reported, refocused and fully selected, so the next
                // keystroke replaces it.
                ShowError("請輸入正確的數量！");
                this.tbOrderQuantity.Focus();
                this.tbOrderQuantity.SelectAll();
            }
        }

        /// <summary>
        /// The label width text is not validated on Enter; only the order number is checked.
        /// </summary>
        private void tbLabelWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                this.tbLabelHeight.Focus();
            }
        }

        /// <summary>
        /// Focus goes on to tbSpotInventory and passes over tbMaterialID, which has its own handler
        /// leading to tbQuantity.
        /// </summary>
        private void tbLabelHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                this.tbSpotInventory.Focus();
            }
        }

        /// <summary>
        /// Enter in the material box only checks the order number, then jumps to tbQuantity.
        /// </summary>
        private void tbMaterialID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                this.tbQuantity.Focus();
            }
        }

        /// <summary>
        /// Spot inventory is optional. Empty text moves on just as a valid decimal does, and only
        /// non-empty text that fails ValidDecimal stops here.
        /// </summary>
        private void tbSpotInventory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                msg = this.tbSpotInventory.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    this.tbSpotPosition.Focus();
                    return;
                }
                if (ValidDecimal(msg))
                {
                    this.tbSpotPosition.Focus();
                    return;
                }
                ShowError("請先輸入正確的現貨數量！");
                this.tbSpotInventory.Focus();
                this.tbSpotInventory.SelectAll();
            }
        }

        /// <summary>
        /// The position text is free-form; only the order number is checked.
        /// </summary>
        private void tbSpotPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                this.tbQuantity.Focus();
            }
        }

        /// <summary>
        /// The planned quantity is optional. It is validated with ValidDecimal only when text is
        /// present.
        /// </summary>
        private void tbQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                msg = this.tbQuantity.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    this.tbMachineQuantity.Focus();
                    return;
                }
                if (ValidDecimal(msg))
                {
                    this.tbMachineQuantity.Focus();
                    return;
                }
                ShowError("請先輸入正確的預計生產數量！");
                this.tbQuantity.Focus();
                this.tbQuantity.SelectAll();
            }
        }

        /// <summary>
        /// The machine quantity follows the same optional rule: empty passes, and non-empty must
        /// pass ValidDecimal before focus moves to mould cavity A.
        /// </summary>
        private void tbMachineQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                msg = this.tbMachineQuantity.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    this.tbMouldCavityA.Focus();
                    return;
                }
                if (ValidDecimal(msg))
                {
                    this.tbMouldCavityA.Focus();
                    return;
                }
                ShowError("請先輸入正確的車頭數量！");
                this.tbMachineQuantity.Focus();
                this.tbMachineQuantity.SelectAll();
            }
        }

        /// <summary>
        /// Mould cavity A is optional. When present, it is accepted only if ValidInt32 succeeds,
        /// and focus then moves to tbMouldCavityB.
        /// </summary>
        private void tbMouldCavityA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string msg = this.tbWorkOrderNo.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    ShowError("請先輸入工作單號！");
                    tbWorkOrderNo.Focus();
                    return;
                }
                int retInt;
                msg = this.tbMouldCavityA.Text.Trim();
                if (string.IsNullOrEmpty(msg))
                {
                    this.tbMouldCavityB.Focus();
                    return;
                }
                if (ValidInt32(msg, out retInt))
                {
                    this.tbMouldCavityB.Focus();
                    return;
                }
                ShowError("請先輸入正確模腔數！");
                this.tbMouldCavityA.Focus();
                this.tbMouldCavityA.SelectAll();
            }
        }
    }
}
