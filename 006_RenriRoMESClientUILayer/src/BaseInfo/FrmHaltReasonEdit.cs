/*
 * Edit window for a single halt reason text, keyed by the integer ID in m_nID. Loading parses
 * KeyValue into the request and fills the text box from the reply. Saving sends m_nID with the
 * trimmed text, after OnCheckInput has rejected a blank entry.
 */
using System;
using System.Windows.Forms;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public partial class FrmHaltReasonEdit : Client.UILayer.Base.FrmBaseEdit
    {
        /// <summary>
        /// Stays -1 until AfterDataLoaded copies the loaded record's ID, or AfterSaveData the new one's.
        /// </summary>
        public int m_nID;
        public FrmHaltReasonEdit()
        {
            m_nID = -1;
            InitializeComponent();
            this.BtnClose.Visible = false;
            // After a save, the returned ID replaces m_nID, so a second save from the same window
            // carries that ID instead of -1.
            this.AfterSaveData += delegate(Client.SystemLayer.WebService.ArgsBase a) { m_nID = ((Client.SystemLayer.WebService.HaltReasonArgs)a).m_nID; };
        }

        void FrmHaltReasonEdit_AfterDataLoaded(Client.SystemLayer.WebService.ArgsBase Args)
        {
            m_nID = ((Client.SystemLayer.WebService.HaltReasonArgs)(Args)).m_nID;
            tbHaltReason.Text = ((Client.SystemLayer.WebService.HaltReasonArgs)(Args)).m_sHaltReason;
        }
        /// <summary>
        /// Convert.ToInt32 throws if KeyValue's text is not a whole number, so KeyValue must hold
        /// the numeric ID.
        /// </summary>
        Client.SystemLayer.WebService.ArgsBase FrmHaltReasonEdit_BeforeDataLoaded()
        {
            Client.SystemLayer.WebService.ArgsBase args
                    = new Client.SystemLayer.WebService.HaltReasonArgs();

            ((Client.SystemLayer.WebService.HaltReasonArgs)(args)).m_nID = Convert.ToInt32(this.KeyValue.ToString());

            return args;
        }
        Client.SystemLayer.WebService.ArgsBase FrmHaltReasonEdit_BeforeSaveData()
        {
            RenriRo.MES.Client.SystemLayer.WebService.ArgsBase args
                    = new Client.SystemLayer.WebService.HaltReasonArgs();

            ((RenriRo.MES.Client.SystemLayer.WebService.HaltReasonArgs)(args)).m_nID = m_nID;
            ((RenriRo.MES.Client.SystemLayer.WebService.HaltReasonArgs)(args)).m_sHaltReason = tbHaltReason.Text.Trim();
            return args;
        }
        bool FrmHaltReasonEdit_OnCheckInput()
        {
            // Because of the trim, text made only of spaces counts as empty; focus moves to the
            // box before the warning appears.
            if (tbHaltReason.Text.Trim() == string.Empty)
            {
                tbHaltReason.Focus();
                System.Windows.Forms.MessageBox.Show("請輸入停機原因！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
    }
}
