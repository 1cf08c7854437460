/*
 * Shows a read-only, full-row-select signage grid with 18-point rows and headers. The constructor
 * sends the first signage request tagged with the form's window handle and records the time. The
 * web layer answers asynchronously through OnThreadWebResult, whose handler binds the "Signage"
 * table and sets column widths and alignment. A 200 ms timer then re-sends the request about every
 * two minutes, resetting the timestamp each time.
 */
using System;
using System.Windows.Forms;
using RenriRo.MES.Client.SystemLayer.WebService;
using RenriRo.MES.Client.UILayer.Base;
using static RenriRo.MES.Client.Logic.Manager;

namespace RenriRo.MES.Client.UILayer.Workflow
{
    public partial class FrmSignage : FrmBase
    {
        /// <summary>
        /// Time of the last signage request; the timer measures elapsed time from it.
        /// </summary>
        DateTime m_dtLastRefresh;
        public FrmSignage()
        {
            InitializeComponent();

            dgvSignage.ReadOnly = true;
            dgvSignage.MultiSelect = false;
            dgvSignage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvSignage.AllowUserToAddRows = false;
            dgvSignage.AllowUserToDeleteRows = false;

            dgvSignage.BackgroundColor = System.Drawing.Color.FromArgb(194, 217, 247);
            dgvSignage.DataBindingComplete +=new DataGridViewBindingCompleteEventHandler(GridViewDataBindingComplete);

            dgvSignage.RowPostPaint += new DataGridViewRowPostPaintEventHandler(DataGridView_RowPostPaint);
            dgvSignage.RowsDefaultCellStyle.Font = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Regular);
            dgvSignage.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle()
            {
                Font = new System.Drawing.Font("宋体", 18, System.Drawing.FontStyle.Regular),
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                WrapMode = DataGridViewTriState.False
            };
            dgvSignage.RowTemplate.Height = 40;
            dgvSignage.ColumnHeadersHeight = 40;
            Text = "電子看板";
            // The handle sent here comes back as args.Hwnd, so the result handler can accept only
            // replies meant for this window.
            CmdSet.Web_GetSignage(this.Handle);
            m_dtLastRefresh = (DateTime.Now);
            tmRefresh.Enabled = true;
        }

        void FrmSignage_Load(object sender, EventArgs e)
        {
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        private void FrmSignage_OnThreadWebResult(bool InvokeResult, RenriRo.MES.Client.SystemLayer.WebService.ArgsBase args)
        {
            // Replies can arrive after the form closes, so a disposed form ignores them.
            if (this.IsDisposed) return;
            // Replies for other windows or other operations, or with no tables, are ignored.
            if (args.Hwnd == this.Handle.ToInt32() && args.MainOperationFunction == emMainOperationFunction.WorkOrderManager &&
                args.SubOperationFunction == emSubOperationFunction.PcGetSignage && args.ReturnData != null && args.ReturnData.Tables.Count > 0)
            {
                dgvSignage.DataSource = args.ReturnData.Tables["Signage"];
                // Widths are set by position, so the bound table needs at least eight columns in
                // this order.
                dgvSignage.Columns[0].Width = 190;
                dgvSignage.Columns[1].Width = 330;
                dgvSignage.Columns[2].Width = 170;
                dgvSignage.Columns[3].Width = 290;
                dgvSignage.Columns[4].Width = 100;
                dgvSignage.Columns[5].Width = 100;
                dgvSignage.Columns[6].Width = 100;
                dgvSignage.Columns[7].Width = 210;

                foreach (DataGridViewColumn col in dgvSignage.Columns)
                {
                    // "Master" aligns left, the size, quantity and hours columns align right, and
                    // every other column is centred.
                    switch (col.HeaderText)
                    {
                        case "Master":
                            col.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case "尺寸":
                        case "數量":
                        case "機臺和訂單預計生產工時數":
                            col.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                            break;
                        default:
                            col.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                            break;
                    }
                }
            }
        }

        private void tmRefresh_Tick(object sender, EventArgs e)
        {
            // Minutes is the minute component of the elapsed span, so this is true from two whole
            // minutes on: at 1 min 59 s it is 1, and at 2 min 0 s it is 2.
            if ((DateTime.Now - m_dtLastRefresh).Minutes > 1)
            {
                CmdSet.Web_GetSignage(this.Handle);
                m_dtLastRefresh = (DateTime.Now);
            }
        }
    }
}
