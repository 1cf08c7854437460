/*
 * Browse screen for work-process records whose base form calls back here: before deleting, to get
 * the delete arguments, and before showing detail, to get the edit form to open.
 */
using System;
using static RenriRo.MES.Client.Logic.Manager;
using RenriRo.MES.Client.SystemLayer;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;

namespace RenriRo.MES.Client.UILayer.BaseInfo
{
    public partial class FrmProcess : FrmBaseBrowse
    {
        public FrmProcess()
        {
            InitializeComponent();
        }

        private ArgsBase FrmProcess_BeforeDelete()
        {
            ArgsBase args = new WorkProcessArgs();
            ((WorkProcessArgs)args).m_nID = Convert.ToInt32(ToDeleteKeyValue.ToString());

            return args;
        }

        private FrmBaseEdit FrmProcess_BeforeViewDetail()
        {
            return new FrmProcessEdit();
        }
    }
}
