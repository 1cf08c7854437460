/*
 * Edits one process step of a master file: the work processes and machines it uses, under a serial
 * number. The constructor asks the web service for the process and machine lists, and
 * ThreadWebResultProcess fills the two checked list boxes from the replies. SetInitData then sets
 * the master file and either takes an existing serial (edit) or asks the server for the next one
 * (insert). On load, BeforeDataLoaded supplies the keys and AfterDataLoaded checks the stored
 * items. On save, OnCheckInput requires at least one checked item, and BeforeSaveData packs the
 * checked values into comma lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public partial class FrmMasterFileProcessEdit : RenriRo.MES.Client.UILayer.Base.FrmBaseEdit
    {
        /// <summary>
        /// This is the master file the step belongs to. It is -1 until SetInitData sets it, and it
        /// is sent with the load, save and next-serial requests.
        /// </summary>
        public int m_nMasterFileID;
        /// <summary>
        /// Only SetInitData sets this, and only when editing. BeforeDataLoaded sends it as the
        /// serial to load.
        /// </summary>
        public int m_nProcessSerial;
        /// <summary>
        /// True for insert. SetInitData copies it into FIsInsert.
        /// </summary>
        public bool m_bInsertOrUpdate;

        public FrmMasterFileProcessEdit()
        {
            m_nMasterFileID = -1;
            m_bInsertOrUpdate = false;

            // These requests run before InitializeComponent. Their replies arrive in
            // ThreadWebResultProcess, which binds the results to the list boxes.
            CmdSet.Web_GetData(this.Handle, emMainOperationFunction.WorkProcess, emCompressType.None, string.Empty, "");
            CmdSet.Web_GetData(this.Handle, emMainOperationFunction.Machines, emCompressType.None, string.Empty, "");
            InitializeComponent();
            BtnClose.Visible = false;

            // The serial cannot be edited by the user. It comes from SetInitData or from the
            // server's next-serial reply.
            this.nudProcessSerial.Enabled = false;
        }

        public void SetInitData(int nMasterFileID, string sMasterFileNo, int nProcessSerial, bool bInsertOrUpdate)
        {
            m_nMasterFileID = nMasterFileID;           
            this.FIsInsert=m_bInsertOrUpdate = bInsertOrUpdate;
            if (m_bInsertOrUpdate)
            {
                // On insert, the reply to this request sets nudProcessSerial in
                // ThreadWebResultProcess.
                CmdSet.Web_GetMasterFileMaxSerial(this.Handle, nMasterFileID);
            }
            else
            {
                // Setting Value above Maximum throws, so Maximum is raised first. With the default
                // Maximum of 100, a serial of 150 raises it to 150.
                if (nProcessSerial > this.nudProcessSerial.Maximum)
                    this.nudProcessSerial.Maximum = nProcessSerial;
                this.nudProcessSerial.Value = m_nProcessSerial = nProcessSerial;
            }
            this.lblMasterFileNo.Text = "MasterFileNo：" + sMasterFileNo;
        }

        /// <summary>
        /// 新增 clears the serial to 0, so the next serial is asked from the server again.
        /// </summary>
        protected override void NewData()
        {
            base.NewData();
            CmdSet.Web_GetMasterFileMaxSerial(this.Handle, m_nMasterFileID);
        }

        #region WebServiceProcess
        protected override void ThreadWebResultProcess(RenriRo.MES.Client.SystemLayer.WebService.ArgsBase args)
        {
            if (args.MainOperationFunction == RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.WorkProcess)
            {
                if (RenriRo.MES.Client.SystemLayer.WebService.emSubOperationFunction.GetData == args.SubOperationFunction)
                {
                    if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                    {
                        List<ListItem> ParentList = new List<ListItem>();
                        foreach (DataRow dr in args.ReturnData.Tables[0].Rows)
                        {
                            // Each 名稱 becomes the shown text, and each 序號 becomes the value that
                            // is saved and later matched in AfterDataLoaded.
                            ParentList.Add(new ListItem(dr["名稱"].ToString(), dr["序號"]));
                        }
                        this.clbProcess.DataSource = ParentList;
                        this.clbProcess.DisplayMember = "Text";
                        this.clbProcess.ValueMember = "Value";
                    }
                }
            }
            else if (args.MainOperationFunction == RenriRo.MES.Client.SystemLayer.WebService.emMainOperationFunction.Machines)
            {
                if (RenriRo.MES.Client.SystemLayer.WebService.emSubOperationFunction.GetData == args.SubOperationFunction)
                {
                    if (args.ReturnData != null && args.ReturnData.Tables.Count > 0)
                    {
                        List<ListItem> ParentList = new List<ListItem>();
                        foreach (DataRow dr in args.ReturnData.Tables[0].Rows)
                        {
                            ParentList.Add(new ListItem(dr["名稱"].ToString(), dr["序號"]));
                        }
                        this.clbMachines.DataSource = ParentList;
                        this.clbMachines.DisplayMember = "Text";
                        this.clbMachines.ValueMember = "Value";
                    }
                }

            }
            else if (args.MainOperationFunction == emMainOperationFunction.MasterFileProcess)
            {
                if (emSubOperationFunction.GetMasterFileMaxSerial == args.SubOperationFunction)
                {
                    // This is the reply to Web_GetMasterFileMaxSerial from SetInitData or NewData,
                    // and the returned serial becomes the step's serial.
                    this.nudProcessSerial.Value = (args as MasterFileProcessArgs).m_nProcessSerial;
                }
            }
        }
        #endregion

        /// <summary>
        /// ValueString1 holds process values and ValueString2 holds machine values,
        /// comma-separated. For example, "3,7," checks the items whose value is 3 or 7, and empty
        /// entries are dropped. Only items already in the lists can be checked, so the WorkProcess
        /// and Machines replies must arrive first. Nothing is unchecked here.
        /// </summary>
        private void FrmMasterFileProcessEdit_AfterDataLoaded(RenriRo.MES.Client.SystemLayer.WebService.ArgsBase Args)
        {
            RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs LocalArgs = (RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs)Args;
            //工艺
            if (!string.IsNullOrEmpty(LocalArgs.ValueString1))
            {
                for (int i = 0; i < this.clbProcess.Items.Count; i++)
                {
                    // The split is repeated for each list item. An item is checked only if an
                    // entry equals its value text exactly, so "03" does not match 3.
                    string[] arryProcess = LocalArgs.ValueString1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string sItem in arryProcess)
                    {
                        if (sItem == ((RenriRo.MES.Client.UILayer.BaseInfo.ListItem)this.clbProcess.Items[i]).Value.ToString())
                            this.clbProcess.SetItemChecked(i, true);
                    }
                }
            }
            //机台
            if (!string.IsNullOrEmpty(LocalArgs.ValueString2))
            {
                for (int i = 0; i < this.clbMachines.Items.Count; i++)
                {
                    string[] arryMachines = LocalArgs.ValueString2.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                    foreach (string sItem in arryMachines)
                    {
                        if (sItem == ((RenriRo.MES.Client.UILayer.BaseInfo.ListItem)this.clbMachines.Items[i]).Value.ToString())
                        this.clbMachines.SetItemChecked(i, true);
                    }
                }
            }
        }

        private RenriRo.MES.Client.SystemLayer.WebService.ArgsBase FrmMasterFileProcessEdit_BeforeDataLoaded()
        {
            // The load keys are the master file and serial. On insert, m_nProcessSerial is still 0
            // unless an earlier edit call set it.
            RenriRo.MES.Client.SystemLayer.WebService.ArgsBase Args = new RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs();
            (Args as RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs).m_nMasterFileID = m_nMasterFileID;
            (Args as RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs).m_nProcessSerial=m_nProcessSerial;
            return Args;
        }

        private RenriRo.MES.Client.SystemLayer.WebService.ArgsBase FrmMasterFileProcessEdit_BeforeSaveData()
        {
            RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs Args = new RenriRo.MES.Client.SystemLayer.WebService.MasterFileProcessArgs();
            Args.m_nMasterFileID = m_nMasterFileID;
            // The saved serial is whatever the spin box shows, not m_nProcessSerial, so on insert
            // it is the server's next serial.
            Args.m_nProcessSerial = Convert.ToInt32(this.nudProcessSerial.Value);
            string tmpProcess = "";
            for (int i = 0; i < this.clbProcess.Items.Count; i++)
            {
                if (this.clbProcess.GetItemChecked(i))
                {
                    // Values are added in list order, each followed by a comma. Checking items
                    // with values 3 and 7 gives "3,7,", the format that AfterDataLoaded splits.
                    tmpProcess += ((RenriRo.MES.Client.UILayer.BaseInfo.ListItem)this.clbProcess.Items[i]).Value + ",";
                }
            }
            Args.ValueString1 = tmpProcess;
            string tmpMachines = "";
            for (int i = 0; i < this.clbMachines.Items.Count; i++)
            {
                if (this.clbMachines.GetItemChecked(i))
                {
                    tmpMachines += ((RenriRo.MES.Client.UILayer.BaseInfo.ListItem)this.clbMachines.Items[i]).Value + ",";
                }
            }
            Args.ValueString2 = tmpMachines;
            return Args;
        }

        private bool FrmMasterFileProcessEdit_OnCheckInput()
        {
                // This rebuilds the same strings as BeforeSaveData only to see whether anything is
                // checked. One process or one machine is enough; for example, no process and one
                // machine passes.
                bool Result = false;
                string tmpProcess = "";
                for (int i = 0; i < this.clbProcess.Items.Count; i++)
                {
                    if (this.clbProcess.GetItemChecked(i))
                    {
                        tmpProcess += ((RenriRo.MES.Client.UILayer.BaseInfo.ListItem)this.clbProcess.Items[i]).Value + ",";
                    }
                }
                string tmpMachines = "";
                for (int i = 0; i < this.clbMachines.Items.Count; i++)
                {
                    if (this.clbMachines.GetItemChecked(i))
                    {
                        tmpMachines += ((RenriRo.MES.Client.UILayer.BaseInfo.ListItem)this.clbMachines.Items[i]).Value + ",";
                    }
                }
                if (tmpProcess.Length > 0 || tmpMachines.Length > 0)
                {
                    Result = true;
                }
                else
                    ShowError("請最少選擇一個工藝，或者一個機臺！");
                return Result;
        }


    }

    /// <summary>
    /// This is the item type for the checked list boxes: DisplayMember "Text" and ValueMember
    /// "Value" bind to its properties, and the casts in AfterDataLoaded, BeforeSaveData and
    /// OnCheckInput expect it.
    /// </summary>
    public class ListItem
    {
        private string _Text = null;
        /// <summary>
        /// Value holds the raw 序號 cell object, and comparisons and saved strings use its
        /// ToString().
        /// </summary>
        private object _Value = null; public string Text { get { return _Text; } set { _Text = value; } } public object Value { get { return _Value; } set { _Value = value; } } public ListItem(string sText, object value) { this._Text = sText; this._Value = value; }
    }
}
