/*
 * Base form for the handheld screens, built on the common FrmBase. On load it shrinks the font of
 * short buttons and opens a barcode reader. Each scan is marshalled to the UI thread and passed to
 * the virtual ProcessScanData, which derived screens override; closing the form stops the reader.
 * A static field shared by every instance holds the handle of the last activated form. The rest
 * are helpers for derived screens: message boxes, taking a table from a returned DataSet and
 * binding it to a DataGrid, finding the grid's current row, and checking or parsing number and
 * date text, where failures come back as false, null or DateTime.MinValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Web;


using PT.Barcode;

using RenriRo.MES.Handheld.CE_Common;

namespace RenriRo.MES.Handheld
{
    /// <summary>
    /// Summary description for FrmBase.
    /// </summary>
    public class FrmBase : RenriRo.MES.Handheld.CE_Common.FrmBase
    {
        /// <summary>
        /// Required designer variables.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent hooks the Load, Closed, Activated and Paint handlers, so the reader
        /// and button sizing depend on it running before the form is shown.
        /// </summary>
        public FrmBase()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose( bool disposing )
        {
            // Only an explicit Dispose releases the designer container; finalizer calls skip it
            // and go straight to the base class.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.SuspendLayout();
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 265);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBase";
            this.Text = "FrmBase";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmBase_Paint);
            this.Closed += new System.EventHandler(this.FrmBase_Closed);
            this.Activated += new System.EventHandler(this.FrmBase_Activated);
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Static, so every FrmBase instance writes the same value; it holds the handle of
        /// whichever screen was activated last, as an int.
        /// </summary>
        private static int hwnd = 0;
        #endregion

        private void FrmBase_Load(object sender, System.EventArgs e)
        {
            // Fonts are fixed before the reader opens, so a screen is sized before it can get any
            // scan.
            FitButtonText(this);
            StartRead();
        }

        /// <summary>
        /// Mono draws no text on a button lower than its font's line (the 20-pixel buttons of these
        /// screens): such buttons get a font that fits.
        /// </summary>
        private static void FitButtonText(Control parent)
        {
            // Walks the whole control tree, so buttons inside panels or tab pages are reached by
            // the recursive call below, not just top-level ones.
            foreach (Control c in parent.Controls)
            {
                // For example, a 20-pixel button with a 9-point font drops to 7 points, while a
                // 30-pixel button or a 7-point font is left unchanged.
                if (c is Button && c.Height < 24 && c.Font.Size > 7F)
                {
                    c.Font = new Font(c.Font.FontFamily, 7F);
                }
                FitButtonText(c);
            }
        }

        protected void BeepHint( bool bError )
        {
        }

        private void FrmBase_Closed(object sender, System.EventArgs e)
        {
            // Exceptions from shutting the reader down are swallowed so that closing the screen
            // never fails because of the scanner.
            try
            {
                TermReader();
                // Forces a collection right after the reader is released rather than waiting for
                // the runtime to choose one.
                GC.Collect();

            }
            catch {}

        }

        /// <summary>
        /// Null means no reader is open; StartRead and StopRead both test it, so either can be
        /// called again without effect.
        /// </summary>
        private CasioDT_X8 m_reader = null;

        private void StopRead()
        {
            if (m_reader != null)
            {
                m_reader.StopRead();
                // Clearing the field lets a later StartRead create a fresh reader instead of
                // reusing the stopped one.
                m_reader = null;
            }
        }

        /// <summary>
        /// Opens the scanner for this screen; each scan reaches ProcessScanData on the UI thread.
        /// </summary>
        private void StartRead()
        {
            if (m_reader == null)
            {
                m_reader = new CasioDT_X8();
                // The scan event may be raised off the UI thread; BeginInvoke queues HandleData on
                // the form's thread without blocking the reader, so overrides may touch controls
                // directly.
                m_reader.OnScanData += delegate(string sData) { BeginInvoke((MethodInvoker)delegate { HandleData(new ReaderData(sData)); }); };
                m_reader.StartRead();
                // The reader takes the foreground window at start; a screen still loading is not
                // the active form yet, so it is named here.
                m_reader.HWND = this.Handle;
            }
        }

        private void HandleData( ReaderData TheReaderData )
        {
            // Only the scanned text goes on to derived screens; the ReaderData wrapper stops here.
            ProcessScanData(TheReaderData.Text);
        }

        /// <summary>
        /// Override point for derived screens; the base does nothing, so a screen that does not
        /// override it ignores scans.
        /// </summary>
        protected virtual void ProcessScanData( string sData )
        {
        }


        private void TermReader()
        {
            StopRead();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        private void FrmBase_Activated(object sender, System.EventArgs e)
        {          
            // Runs on every activation, so switching between open screens overwrites the shared
            // static value each time.
            hwnd = this.Handle.ToInt32();   
        }

        private void FrmBase_Paint(object sender, PaintEventArgs e)
        {
        }

        #region Utility Methods

        /// <summary>
        /// The first button, Yes, is the default; callers compare the result against
        /// DialogResult.Yes or No.
        /// </summary>
        protected DialogResult ShowQuestion( string sCaption, string sQuestion )
        {
            return MessageBox.Show( sQuestion, sCaption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );

        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="sMsg"></param>
        protected void ShowPrompt(string sMsg)
        {
            MessageBox.Show(sMsg, "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }


         /// <summary>
         /// 显示错误信息
         /// </summary>
         /// <param name="sMsg"></param>
       protected  void ShowError(string sErrorMsg)
        {
            MessageBox.Show(sErrorMsg, "錯誤",
                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Returns the first table, or null when the DataSet is null or has no tables, so callers
        /// must check for null.
        /// </summary>
        protected DataTable GetReturnDataTable(DataSet dsReturn)
        {
            DataTable dtReturn = null;

            if (null != dsReturn)
            {
                if (dsReturn.Tables.Count > 0)
                {
                    dtReturn = dsReturn.Tables[0];

                }
            }

            return dtReturn;
        }

        protected DataTable GetReturnDataTable(DataSet dsReturn, int nTableIndex)
        {
            DataTable dtReturn = null;

            if (null != dsReturn)
            {
                // The index must be below the table count; for example, with two tables index 1
                // returns the second and index 2 returns null. A negative index is not checked
                // here.
                if (dsReturn.Tables.Count > nTableIndex)
                {
                    dtReturn = dsReturn.Tables[nTableIndex];
                }
            }

            return dtReturn;
        }

        protected DataTable GetReturnDataTable(DataSet dsReturn, string sTableName)
        {
            DataTable dtReturn = null;

            if (null != dsReturn)
            {
                if (dsReturn.Tables.Count > 0)
                {
                    // The indexer by name returns null when no table has that name, so an unknown
                    // name also gives null.
                    dtReturn = dsReturn.Tables[sTableName];

                }
            }

            return dtReturn;
        }

        /// <summary>
        /// The grid is bound only when a table was found; on null its existing DataSource is left
        /// as it was. The table is returned so callers can keep it.
        /// </summary>
        protected DataTable DataGridBindDataTable(DataGrid dgData, DataSet dsReturn)
        {
            DataTable dtDataGridElemRate = GetReturnDataTable(dsReturn);

            if (null != dtDataGridElemRate)
            {
                dgData.DataSource = dtDataGridElemRate;
            }

            return dtDataGridElemRate;
        }

        protected DataTable DataGridBindDataTable(DataGrid dgData, DataSet dsReturn, int nTableIndex)
        {
            DataTable dtDataGridElemRate = GetReturnDataTable(dsReturn, nTableIndex);

            if (null != dtDataGridElemRate)
            {
                dgData.DataSource = dtDataGridElemRate;
            }

            return dtDataGridElemRate;
        }

        protected DataTable DataGridBindDataTable(DataGrid dgData, DataSet dsReturn, string sTableName)
        {
            DataTable dtDataGridElemRate = GetReturnDataTable(dsReturn, sTableName);
       
            if (null != dtDataGridElemRate)
            {
                dgData.DataSource = dtDataGridElemRate;
            }

            return dtDataGridElemRate;
        }

        protected void DataGridSelectFullRow(object sender)
        {
            int nCurrentRowIndex =  GetDataGridCurrentRowIndex(sender);

            // A result of -1 means there is no usable current row, so no selection is made.
            if (nCurrentRowIndex >= 0)
            {
                ((DataGrid)sender).Select(nCurrentRowIndex);
            }
        }
      
        /// <summary>
        /// Returns the grid's current row number only when the sender is a DataGrid bound to a
        /// table with at least one row; otherwise -1.
        /// </summary>
        protected int GetDataGridCurrentRowIndex(object sender)
        {
            int nDataGridCurrentRowIndex = -1;

            if (sender is DataGrid)
            {
                DataGrid dgDataGrid = (sender as DataGrid);

                int nCurrentRowIndex =
                    dgDataGrid.CurrentCell.RowNumber;

                DataTable dtData = null;

                if (null != dgDataGrid.DataSource)
                {
                    // The DataSource is cast directly to DataTable, so these helpers expect grids
                    // bound by DataGridBindDataTable or in the same way.
                    dtData = (DataTable)dgDataGrid.DataSource;
                    if (dtData.Rows.Count > 0)
                    {
                        nDataGridCurrentRowIndex = nCurrentRowIndex;
                    }
                }
            }

            return nDataGridCurrentRowIndex;
        }

        protected DataRow GetDataGridCurrentDataRow(DataGrid dgDataGrid, int nColumnIndex, string sFilter)
        {
            DataRow targetRow = null;

            int nCurrentRowIndex =
                dgDataGrid.CurrentCell.RowNumber;

            DataTable dtData = null;

            if (null != dgDataGrid.DataSource)
            {
                dtData = (DataTable)dgDataGrid.DataSource;
                if (dtData.Rows.Count > 0)
                {
                    // Reads the cell in the current row at the given column, and its text becomes
                    // the value in the filter.
                    string sPartNumber = dgDataGrid[nCurrentRowIndex, nColumnIndex].ToString();
                    // The filter is plain concatenation: with sFilter "ID = " and a cell showing
                    // 42, Select runs "ID = 42". Any quotes a text column needs must be in sFilter
                    // and the cell text.
                    DataRow[] editRows = dtData.Select(sFilter + sPartNumber);
                    // Only a unique match counts; zero or several matching rows both give null.
                    if (1 == editRows.Length)
                    {
                        targetRow = editRows[0];
                    }
                }
            }

            return targetRow;
        }

        /// <summary>
        /// Accepts an event sender so grid event handlers can pass it straight through; a
        /// non-DataGrid sender gives null.
        /// </summary>
        protected DataRow GetDataGridCurrentDataRow(object sender, int nColumnIndex, string sFilter)
        {
            DataRow targetRow = null;

            if (sender is DataGrid)
            {
                DataGrid dgDataGrid = (sender as DataGrid);
                targetRow = GetDataGridCurrentDataRow(dgDataGrid, nColumnIndex, sFilter);
            }

            return targetRow;
        }

        // 判斷內容是否為decimal
        protected bool ValidDecimal(string sValue)
        {
            bool bValidDecimal = false;
            decimal dTestDecimal = (decimal)0.0;

            // Null and empty strings give false without attempting a conversion.
            if (!string.IsNullOrEmpty(sValue))
            {
                try
                {
                    // Convert.ToDecimal parses with the current culture, so the decimal and group
                    // separators accepted follow the device's settings.
                    dTestDecimal = Convert.ToDecimal(sValue);
                    bValidDecimal = true;
                }
                catch { }
            }
            else
            {
                // nop
            }


            return bValidDecimal;
        }

        // 判斷內容是否為int
        protected bool ValidInt32(string sValue)
        {
            bool bValidInt32 = false;
            int nValidInt = 0;

            if (!string.IsNullOrEmpty(sValue))
            {
                try
                {

                    nValidInt = Convert.ToInt32(sValue);
                    bValidInt32 = true;
                }
                catch { }
            }
            else
            {
                // nop
            }


            return bValidInt32;
        }

        // 判斷內容是否為datetime
        protected bool ValidDateTime(string sValue)
        {
            bool bValidDateTime = false;

            // DateTime.Parse throws on null as well as on bad text, and both cases end up as
            // false.
            try
            {
                DateTime dt = DateTime.Parse(sValue);

                bValidDateTime = true;
            }
            catch { }


            return bValidDateTime;
        }

        // 判斷內容是否為datetime
        protected bool ValidDateTime(string sValue, ref DateTime dtUserEnter)
        {
            bool bValidDateTime = false;
            // Set before parsing, so on failure the caller gets the current time rather than the
            // value it passed in.
            dtUserEnter = DateTime.Now;

            try
            {
                dtUserEnter =  DateTime.Parse(sValue);

                bValidDateTime = true;
            }
            catch { }


            return bValidDateTime;
        }

        // 判斷內容是否為DBNull
        public bool IsDBNull(object obField)
        {
            // True for null, for DBNull.Value and for any value whose type code is DBNull; false
            // for everything else, including empty strings.
            bool bIsDBNull = true;

            if (obField != null)
            {

                if (obField != DBNull.Value)
                {

                    if (Type.GetTypeCode(obField.GetType()) != TypeCode.DBNull)
                    {

                        bIsDBNull = false;
                    }
                }

            }

            return bIsDBNull;
        }

        public bool ValidYear(string sYear)
        {
            bool bValidYear = false;

            int nCurrentYear = DateTime.Now.Year;
            int nYear = 0;

            try
            {
                nYear = Convert.ToInt32(sYear);

                // Accepts only a year within one of the clock's current year: with the clock in
                // year N, N-1 through N+1 pass. Text that is not a number also gives false.
                if (nYear >= nCurrentYear -1 && nYear <= nCurrentYear + 1)
                {
                    bValidYear = true;
                }
            }
            catch
            {

            }

            return bValidYear;
        }

        public bool ValidMonth(string sMonth)
        {
            bool bValidMonth = false;

            int nMonth = 0;

            try
            {
                nMonth = Convert.ToInt32(sMonth);

                // Convert.ToInt32 of a null string gives 0, which fails the 1 to 12 range, so null
                // is false here.
                if (nMonth > 0 && nMonth <= 12)
                {
                    bValidMonth = true;
                }
            }
            catch
            {

            }

            return bValidMonth;
        }

        public bool ValidDay(string sYear, string sMonth, string sDay)
        {
            bool bValidDay = false;

            int nYear = 0;
            int nMonth = 0;
            int nDay = 0;

            try
            {
                nYear = Convert.ToInt32(sYear);
                nMonth = Convert.ToInt32(sMonth);
                nDay = Convert.ToInt32(sDay);

                // The DateTime constructor does the calendar check and throws on impossible dates,
                // for example month 2 day 30, giving false.
                DateTime dtTemp = new DateTime(nYear, nMonth, nDay);
                bValidDay = true;
            }
            catch
            {

            }

            return bValidDay;
        }

        public bool ValidHour(string sHour)
        {
            bool bValidHour = false;

            int nHour = 0;

            try
            {
                nHour = Convert.ToInt32(sHour);

                // A null string converts to 0, which is inside 0 to 23, so a null hour passes;
                // text that is not a number gives false.
                if (nHour >= 0 && nHour < 24)
                {
                    bValidHour = true;
                }
            }
            catch
            {

            }

            return bValidHour;
        }

        public bool ValidMinute(string sMinute)
        {
            bool bValidMinute = false;

            int nMinute = 0;

            try
            {
                nMinute = Convert.ToInt32(sMinute);

                // As with hours, a null string converts to 0 and passes the 0 to 59 range.
                if (nMinute >= 0 && nMinute < 60)
                {
                    bValidMinute = true;
                }
            }
            catch
            {

            }

            return bValidMinute;
        }

        public DateTime GetDateTime(string sYear, string sMonth, string sDay,
            string sHour, string sMinute)
        {
            // DateTime.MinValue is what callers get back when any part fails to convert or the
            // combination is not a real date or time.
            DateTime dtTempDateTime = DateTime.MinValue;

            int nYear = 0;
            int nMonth = 0;
            int nDay = 0;

            int nHour = 0;
            int nMinute = 0;

            try
            {
                nYear = Convert.ToInt32(sYear);
                nMonth = Convert.ToInt32(sMonth);
                nDay = Convert.ToInt32(sDay);

                nHour = Convert.ToInt32(sHour);
                nMinute = Convert.ToInt32(sMinute);

                // Seconds are always zero; an hour of 24 or a minute of 60 makes the constructor
                // throw, giving DateTime.MinValue.
                dtTempDateTime = new DateTime(nYear, nMonth, nDay, nHour, nMinute, 0);
            }
            catch
            {

            }

            return dtTempDateTime;
        }

        public DateTime GetDateTime(string sYear, string sMonth, string sDay)
        {
            DateTime dtTempDateTime = DateTime.MinValue;

            int nYear = 0;
            int nMonth = 0;
            int nDay = 0;        

            try
            {
                nYear = Convert.ToInt32(sYear);
                nMonth = Convert.ToInt32(sMonth);
                nDay = Convert.ToInt32(sDay);

                // Time of day is midnight; a failed conversion or an impossible date gives
                // DateTime.MinValue.
                dtTempDateTime = new DateTime(nYear, nMonth, nDay);
            }
            catch
            {

            }

            return dtTempDateTime;
        }

   

        #endregion
    }
}
