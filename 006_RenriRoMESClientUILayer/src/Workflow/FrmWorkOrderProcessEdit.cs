/*
 * Edits one production process of a work order by ticking work processes and machines. The
 * constructor requests both lists, and ThreadWebResultProcess fills the two checked lists from the
 * replies. SetInitData must then supply the work order and either request the next serial (insert)
 * or use the given one. Loading sends the work order ID and serial and ticks the items named in
 * the returned comma strings; saving sends the ticked values back in the same form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    /// <summary>
    /// 工作單的一道生產工序：勾選工藝和機臺（同 FrmMasterFileProcessEdit，按工作單保存）。
    /// </summary>
    public class FrmWorkOrderProcessEdit : FrmBaseEdit
    {
        private CheckedListBox clbProcess = new CheckedListBox();
        private CheckedListBox clbMachines = new CheckedListBox();
        private NumericUpDown nudProcessSerial = new NumericUpDown();
        private Label lblWorkOrderNo = new Label();
        /// <summary>
        /// Stays -1 until SetInitData supplies the work order; every load, save and serial request
        /// sends this value.
        /// </summary>
        private int m_nWorkOrderID = -1;
        /// <summary>
        /// Set only when editing an existing process; on insert it stays 0 and the serial shown
        /// comes from the server instead.
        /// </summary>
        private int m_nProcessSerial;

        public FrmWorkOrderProcessEdit()
        {
            CmdSet.Web_GetData(this.Handle, emMainOperationFunction.WorkProcess, emCompressType.None, string.Empty, "");
            CmdSet.Web_GetData(this.Handle, emMainOperationFunction.Machines, emCompressType.None, string.Empty, "");
            lblWorkOrderNo.SetBounds(14, 22, 300, 18);
            Label label3 = new Label { Text = "工序：", Location = new Point(336, 22), AutoSize = true };
            nudProcessSerial.SetBounds(380, 19, 64, 21);
            // The serial cannot be typed: it comes from the caller or from GetWorkOrderMaxSerial.
            nudProcessSerial.Enabled = false;
            Label label1 = new Label { Text = "生產工藝：", Location = new Point(14, 64), AutoSize = true };
            Label label2 = new Label { Text = "生產機臺：", Location = new Point(239, 64), AutoSize = true };
            clbProcess.SetBounds(14, 87, 205, 292);
            clbMachines.SetBounds(239, 87, 205, 292);
            groupBox1.Controls.AddRange(new Control[] { lblWorkOrderNo, label3, nudProcessSerial, label1, label2, clbProcess, clbMachines });
            ClientSize = new Size(458, 445);
            FunctionKind = emMainOperationFunction.WorkOrderProcess;
            FunctionTitle = "工序信息";
            Text = "工序信息";
            Name = "FrmWorkOrderProcessEdit";
            HaveEditRight = true;
            clbProcess.CheckOnClick = clbMachines.CheckOnClick = true;
            BeforeDataLoaded += FrmWorkOrderProcessEdit_BeforeDataLoaded;
            AfterDataLoaded += FrmWorkOrderProcessEdit_AfterDataLoaded;
            BeforeSaveData += FrmWorkOrderProcessEdit_BeforeSaveData;
            OnCheckInput += FrmWorkOrderProcessEdit_OnCheckInput;
        }

        /// <summary>
        /// 新增時向服務器取下一個工序號，修改時用所選工序號。
        /// </summary>
        public void SetInitData(int nWorkOrderID, string sWorkOrderNo, int nProcessSerial, bool bInsert)
        {
            m_nWorkOrderID = nWorkOrderID;
            this.FIsInsert = bInsert;
            if (bInsert)
            {
                CmdSet.Web_GetWorkOrderMaxSerial(this.Handle, nWorkOrderID);
            }
            else
            {
                // NumericUpDown throws if the value is outside its Minimum and Maximum, which
                // default to 0 and 100.
                this.nudProcessSerial.Value = m_nProcessSerial = nProcessSerial;
            }
            this.lblWorkOrderNo.Text = "工作單號：" + sWorkOrderNo;
        }

        /// <summary>
        /// 新增清空工序號，重新向服務器取下一個。
        /// </summary>
        protected override void NewData()
        {
            base.NewData();
            // The base resets the form first, then the next serial for the same work order is
            // requested from the server.
            CmdSet.Web_GetWorkOrderMaxSerial(this.Handle, m_nWorkOrderID);
        }

        protected override void ThreadWebResultProcess(ArgsBase args)
        {
            if ((args.MainOperationFunction == emMainOperationFunction.WorkProcess || args.MainOperationFunction == emMainOperationFunction.Machines)
                && args.SubOperationFunction == emSubOperationFunction.GetData && args.ReturnData != null && args.ReturnData.Tables.Count > 0)
            {
                List<ListItem> list = new List<ListItem>();
                foreach (DataRow dr in args.ReturnData.Tables[0].Rows)
                {
                    // Each row becomes an item showing 名稱 with 序號 as its value; those values are
                    // what Check matches and Checked writes out.
                    list.Add(new ListItem(dr["名稱"].ToString(), dr["序號"]));
                }
                // One handler serves both lists; the main function of the reply picks which list
                // gets the items.
                CheckedListBox clb = args.MainOperationFunction == emMainOperationFunction.WorkProcess ? clbProcess : clbMachines;
                clb.DataSource = list;
                clb.DisplayMember = "Text";
                clb.ValueMember = "Value";
            }
            else if (args.MainOperationFunction == emMainOperationFunction.WorkOrderProcess && args.SubOperationFunction == emSubOperationFunction.GetWorkOrderMaxSerial)
            {
                this.nudProcessSerial.Value = (args as WorkOrderProcessArgs).m_nProcessSerial;
            }
        }

        private ArgsBase FrmWorkOrderProcessEdit_BeforeDataLoaded()
        {
            WorkOrderProcessArgs args = new WorkOrderProcessArgs();
            args.m_nWorkOrderID = m_nWorkOrderID;
            args.m_nProcessSerial = m_nProcessSerial;
            return args;
        }

        private void FrmWorkOrderProcessEdit_AfterDataLoaded(ArgsBase Args)
        {
            Check(clbProcess, Args.ValueString1);
            Check(clbMachines, Args.ValueString2);
        }

        // "3,7," 勾選值為 3 和 7 的項
        private static void Check(CheckedListBox clb, string values)
        {
            if (string.IsNullOrEmpty(values)) return;
            // For "3,7," the trailing comma yields an empty entry that RemoveEmptyEntries drops,
            // leaving 3 and 7.
            List<string> ids = new List<string>(values.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            for (int i = 0; i < clb.Items.Count; i++)
            {
                // Items are only ticked, never unticked, so anything already checked stays
                // checked; values with no matching item are ignored.
                if (ids.Contains(((ListItem)clb.Items[i]).Value.ToString())) clb.SetItemChecked(i, true);
            }
        }

        private static string Checked(CheckedListBox clb)
        {
            string s = "";
            for (int i = 0; i < clb.Items.Count; i++)
            {
                // Ticked values 3 and 7 give "3,7,", with a trailing comma that Check tolerates;
                // nothing ticked gives an empty string.
                if (clb.GetItemChecked(i)) s += ((ListItem)clb.Items[i]).Value + ",";
            }
            return s;
        }

        private ArgsBase FrmWorkOrderProcessEdit_BeforeSaveData()
        {
            WorkOrderProcessArgs args = new WorkOrderProcessArgs();
            args.m_nWorkOrderID = m_nWorkOrderID;
            args.m_nProcessSerial = Convert.ToInt32(this.nudProcessSerial.Value);
            args.ValueString1 = Checked(clbProcess);
            args.ValueString2 = Checked(clbMachines);
            return args;
        }

        private bool FrmWorkOrderProcessEdit_OnCheckInput()
        {
            // One ticked item in either list is enough; if both lists are empty, the error is
            // shown and false is returned.
            if (Checked(clbProcess).Length > 0 || Checked(clbMachines).Length > 0) return true;
            ShowError("請最少選擇一個工藝，或者一個機臺！");
            return false;
        }
    }
}
