/*
 * Packing-record entry for one work order on a handheld. Load sends two web requests, one for the
 * list of work orders and one for the units list. The replies arrive later in
 * FrmPacking_OnThreadWebResult, which fills the combos. Choosing a work order requests its packing
 * records. A successful reply binds them to the grid, stores the work order number and ID, and
 * enables Append. Append, Update and Delete each send a PackingArgs with m_nFlag 1, 2 or 3 to
 * Web_PdaSaveWorkOrderPacking. The save reply reloads the same work order, so the grid always
 * reflects the server. Scanned STARTTIME/ENDTIME codes stamp the current time into the entry page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
	/// <summary>
	/// 包裝錄入
	/// </summary>
	public class FrmPacking : FrmBase
	{
		#region - DESIGN -
		private System.Windows.Forms.Panel   panel2;
		private System.Windows.Forms.Label   label1;
		private System.Windows.Forms.Panel   panel1;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button   btnSearch;
		private System.Windows.Forms.TabControl	tcPackingList;
		private System.Windows.Forms.TabPage tpPackingList;
		private System.Windows.Forms.TabPage   tpPacking;
		private System.Windows.Forms.ComboBox cbWorkOrder;
		private System.Windows.Forms.Button   btnAppend;
		private System.Windows.Forms.Panel   panel3;
		private System.Windows.Forms.DataGrid   dgData;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox   tbPackingRemarks;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox   tbRemainderQty;
		private System.Windows.Forms.ComboBox cbRemainderQtyUnitID;
		private System.Windows.Forms.TextBox   tbMultipleQty;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbMultipleQtyUnitID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox tbMinuteStart;
		private System.Windows.Forms.TextBox tbHourStart;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbDayStart;
		private System.Windows.Forms.TextBox tbMonthStart;
		private System.Windows.Forms.TextBox tbYearStart;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox   tbMinuteEnd;
		private System.Windows.Forms.TextBox   tbHourEnd;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox   tbDayEnd;
		private System.Windows.Forms.TextBox   tbMonthEnd;
		private System.Windows.Forms.TextBox   tbYearEnd;
		#endregion
		/// <summary>
		/// ID of the grid record picked by double-click for editing; empty means no record is
		/// selected and Update refuses to run.
		/// </summary>
		private string   m_sPackingID = "";
		/// <summary>
		/// Work order currently loaded; both values are set only by a successful packing-list
		/// reply, and an ID of 0 makes Append refuse to save.
		/// </summary>
		private string   m_sWorkOrderNo = "";
		private int	m_nWorkOrderID = 0;

		/// <summary>
		/// Table returned by the last grid binding; kept so ClearControl can empty its rows before
		/// a reload.
		/// </summary>
		private DataTable m_dtPacking = null;
		private System.ComponentModel.IContainer components = null;

		#region - WIN FORM INITIALIZATION -
		public FrmPacking()
		{
			InitializeComponent();
			// Append stays disabled until a packing-list reply has set a work order ID.
			btnAppend.Enabled = false;
			ClearControl();
		}

		private void FrmPacking_Load(object sender, System.EventArgs e)
		{
			// Both calls are asynchronous and their replies may come back in either order; each
			// one is handled separately by the web result handler.
			Manager.CmdSet.Web_PdaGetPackingWorkOrder(Handle);
			Manager.CmdSet.Web_GetData(Handle, emMainOperationFunction.UnitsManager, emCompressType.None, "");
		}

		/// <summary>
		/// 窗體關閉時觸發
		/// </summary>
		private void FrmPacking_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The second button (No) is the default, so an accidental Enter keeps the form
				// open; answering No cancels the close.
				if(DialogResult.No == MessageBox.Show("您確認退出此窗體？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
				{
					e.Cancel = true;
				}	
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void FrmPacking_Closed(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region - WEBSERVICE RETURN ACTIONS -
		private void FrmPacking_OnThreadWebResult(RenriRo.MES.Handheld.SystemLayer.WebService.ArgsBase args)
		{
			// Replies are matched by window handle, so results meant for other open forms are
			// ignored.
			if(args.Hwnd == Handle.ToInt32())
			{
				if (args.OperatorResult)
				{
					if (args.MainOperationFunction == emMainOperationFunction.UnitsManager)
					{
						if (args.SubOperationFunction == emSubOperationFunction.GetData)
						{
							if (null != args.ReturnData)
							{
								if (args.ReturnData.Tables.Count > 0)
								{
									cbMultipleQtyUnitID.DataSource = args.ReturnData.Tables[0];
									cbMultipleQtyUnitID.DisplayMember = "UnitName";
									cbMultipleQtyUnitID.ValueMember = "ID";
									// The two unit combos get default selections by unit ID.
									cbMultipleQtyUnitID.SelectedValue = 12;
									// A copy is bound because two combos bound to the same
									// DataTable share one currency position, so choosing a unit in
									// one would change the other.
									cbRemainderQtyUnitID.DataSource = args.ReturnData.Tables[0].Copy();
									cbRemainderQtyUnitID.DisplayMember = "UnitName";
									cbRemainderQtyUnitID.ValueMember = "ID";
									cbRemainderQtyUnitID.SelectedValue = 13;
								}
							}
						}
					}
					else if (args.MainOperationFunction == emMainOperationFunction.HandheldManager)
					{
						if (args.SubOperationFunction == emSubOperationFunction.PdaGetPackingWorkOrder)
						{
							if (null != args.ReturnData)
							{
								if (args.ReturnData.Tables.Count > 0)
								{
									DataTable dt = args.ReturnData.Tables[0];
									cbWorkOrder.DataSource = dt;
									cbWorkOrder.DisplayMember = "WorkOrderNo";
									cbWorkOrder.ValueMember = "WorkOrderNo";
									if (dt.Rows.Count > 0)
									{
										// The first work order in the list is loaded at once, so
										// the grid is filled without the user entering a number.
										Manager.CmdSet.Web_PdaGetWorkOrderPacking(Handle, dt.Rows[0]["WorkOrderNo"].ToString());
									}
								}
							}
						}
						else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderPacking)
						{
							// A null result means nothing was bound; in that case the work order
							// state stays cleared and Append stays disabled.
							m_dtPacking = DataGridBindDataTable(dgData, args.ReturnData);
							if (null != m_dtPacking)
							{
								// The reply carries the work order number in m_sID and its numeric
								// ID in ValueString.
								cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
								m_nWorkOrderID = Convert.ToInt32(args.ValueString);
								// Page 1 is the list page; tpPacking was added first, so index 0
								// is the entry page.
								tcPackingList.SelectedIndex = 1;
								btnAppend.Enabled = true;
							}
						}
						else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderPacking)
						{
							ShowPrompt(args.ReturnMsg);
							// The argument is read before ClearControl inside GetWorkOrder empties
							// the field, so the same work order is requested again.
							GetWorkOrder(m_sWorkOrderNo);
							tcPackingList.SelectedIndex = 0;
						}
					}
				}
				else
				{
					ShowError(args.ReturnMsg);
				}
			}
		}
		#endregion 

		#region - INTERFACE CONTROL -
		private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ('\r' == e.KeyChar)
			{
				PrepareGetWorkOrder();
			}
		}

		/// <summary>
		/// 獲取工作單
		/// </summary>
		private void PrepareGetWorkOrder()
		{
			// The work order state is reset before the request. This way a failed or empty lookup
			// leaves Append with no work order to save against.
			string sValue = cbWorkOrder.Text.Trim();
			m_nWorkOrderID = 0;
			m_sWorkOrderNo = "";
			if (string.IsNullOrEmpty(sValue))
			{
				ShowError("請輸入工作單號！");
				cbWorkOrder.Focus();
			}
			else
			{
				GetWorkOrder(sValue);
			}
		}

		/// <summary>
		/// 獲取工作單
		/// </summary>
		/// <param name="sWorkOrder">工作單號</param>
		private void GetWorkOrder(string sWorkOrder)
		{
			// Clearing first drops the old grid rows and any selected record before the new reply
			// arrives.
			ClearControl();
			Manager.CmdSet.Web_PdaGetWorkOrderPacking(Handle, sWorkOrder);
		}

		/// <summary>
		/// 清空控件
		/// </summary>
		private void ClearControl()
		{

			if (null != m_dtPacking)
			{
				m_dtPacking.Clear();
			}

			DateTime dtNow = System.DateTime.Now;
			tbYearStart.Text = dtNow.Year.ToString();
			tbMonthStart.Text = dtNow.Month.ToString();
			tbDayStart.Text = dtNow.Day.ToString();
			tbHourStart.Text = dtNow.Hour.ToString();
			tbMinuteStart.Text = dtNow.Minute.ToString();
			tbYearEnd.Text = dtNow.Year.ToString();
			tbMonthEnd.Text = dtNow.Month.ToString();
			tbDayEnd.Text = dtNow.Day.ToString();
			// End hour and minute start blank, so the end time must be typed or scanned before
			// validation accepts it.
			tbHourEnd.Text = "";
			tbMinuteEnd.Text = "";
			tbMultipleQty.Text = "";
			tbRemainderQty.Text = "";
			tbPackingRemarks.Text = "";
			btnUpdate.Enabled = false;
			m_nWorkOrderID = 0;
			m_sWorkOrderNo = m_sPackingID = "";
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			PrepareGetWorkOrder();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 選中記錄以便修改
		/// </summary>
		private void dgData_DoubleClick(object sender, System.EventArgs e)
		{
			// Cleared before the lookup so that a double-click on an empty area leaves no stale
			// record ID for Update.
			m_sPackingID = "";
			DataRow drCurrent = GetDataGridCurrentDataRow(sender, 0, "序號=");
			if (null != drCurrent)
			{
				btnUpdate.Enabled = true;
				m_sPackingID = drCurrent["序號"].ToString();
				DateTime dtPacking;
				// Each field is overwritten only when its column is not DBNull; for NULL columns,
				// the control keeps whatever value it held before.
				if (!IsDBNull(drCurrent["開始時間"]))
				{
					dtPacking = (DateTime)drCurrent["開始時間"];
					tbYearStart.Text = dtPacking.Year.ToString();
					tbMonthStart.Text = dtPacking.Month.ToString();
					tbDayStart.Text = dtPacking.Day.ToString();
					tbHourStart.Text = dtPacking.Hour.ToString();
					tbMinuteStart.Text = dtPacking.Minute.ToString();
				}
				if (!IsDBNull(drCurrent["完成時間"]))
				{
					dtPacking = (DateTime)drCurrent["完成時間"];
					tbYearEnd.Text = dtPacking.Year.ToString();
					tbMonthEnd.Text = dtPacking.Month.ToString();
					tbDayEnd.Text = dtPacking.Day.ToString();
					tbHourEnd.Text = dtPacking.Hour.ToString();
					tbMinuteEnd.Text = dtPacking.Minute.ToString();
				}
				if (!IsDBNull(drCurrent["卷數數量"]))
				{
					tbRemainderQty.Text = drCurrent["卷數數量"].ToString();
				}
				if (!IsDBNull(drCurrent["卷數數量單位值"]))
				{
					cbRemainderQtyUnitID.SelectedValue = drCurrent["卷數數量單位值"];
				}
				if (!IsDBNull(drCurrent["整數數量"]))
				{
					tbMultipleQty.Text = drCurrent["整數數量"].ToString();
				}
				if (!IsDBNull(drCurrent["整數數量單位值"]))
				{
					cbMultipleQtyUnitID.SelectedValue = drCurrent["整數數量單位值"];
				}
				// Remarks are read without a DBNull check, because DBNull converts to an empty
				// string.
				tbPackingRemarks.Text = drCurrent["Remarks"].ToString();
				// Switches to the entry page so that the loaded record can be edited.
				tcPackingList.SelectedIndex = 0;
			}
		}

		private void dgData_GotFocus(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}

		private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}

		private void btnAppend_Click(object sender, System.EventArgs e)
		{
			if (m_nWorkOrderID > 0)
			{
				if (ValidUserEnter())
				{
					string sValue = "";
					PackingArgs argsSave = new PackingArgs();
					// A new record is always saved without an FQC ID.
					argsSave.m_bIsFqcIDNull = true;
					argsSave.m_nFlag = 1;
					argsSave.m_nWorkOrderID = m_nWorkOrderID;
					argsSave.m_dtStartTime  = GetDateTime(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(),
						tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());
					argsSave.m_dtEndTime = GetDateTime(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(),
						tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());
					sValue = tbMultipleQty.Text.Trim();
					// An empty quantity marks both the quantity and its unit as null. This lets a
					// record carry only the whole quantity or only the remainder quantity.
					if (string.IsNullOrEmpty(sValue))
					{
						argsSave.m_bIsMultipleQtyNull = true;
						argsSave.m_bIsMultipleQtyUnitIDNull = true;
					}
					else
					{
						argsSave.m_dMultipleQty = Convert.ToDecimal(sValue);
						argsSave.m_bIsMultipleQtyNull = false;
						// The unit comes from the combo's ValueMember, the ID column of the units
						// table.
						argsSave.m_nMultipleQtyUnitID = System.Convert.ToInt32(cbMultipleQtyUnitID.SelectedValue);
						argsSave.m_bIsMultipleQtyUnitIDNull = false;
					}
					sValue = tbRemainderQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						argsSave.m_bIsRemainderQtyNull = true;
						argsSave.m_bIsRemainderQtyUnitIDNull = true;
					}
					else
					{
						argsSave.m_dRemainderQty = Convert.ToDecimal(sValue);
						argsSave.m_bIsRemainderQtyNull = false;
						argsSave.m_nRemainderQtyUnitID = System.Convert.ToInt32(cbRemainderQtyUnitID.SelectedValue);
						argsSave.m_bIsRemainderQtyUnitIDNull = false;
					}
					argsSave.m_sRemarks = tbPackingRemarks.Text.Trim();
					// The grid is not updated here; the save reply triggers a reload of the work
					// order.
					Manager.CmdSet.Web_PdaSaveWorkOrderPacking(Handle, argsSave);
				}
			}
			else
			{
				ShowError("請先輸入工作單并查詢！");
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DataRow drCurrent = GetDataGridCurrentDataRow(dgData, 0, "序號=");
			if (null != drCurrent)
			{
				// A local copy is used, so any record chosen earlier for update is kept.
				string sPackingID = drCurrent["序號"].ToString();
				if (DialogResult.Yes == ShowQuestion("確認", "您要刪除序號為：" + sPackingID + "的數據嗎？"))
				{
					PackingArgs argsSave = new PackingArgs();
					// Delete sends only the flag and the record ID; no other fields are filled.
					argsSave.m_nFlag = 3;
					argsSave.m_nID = Convert.ToInt32(sPackingID);
					Manager.CmdSet.Web_PdaSaveWorkOrderPacking(Handle, argsSave);
				}
			}
			else
			{
				ShowError("請先選擇一條記錄以便刪除！");
			}

		}

		/// <summary>
		/// 數據校驗
		/// </summary>
		/// <returns>true是,verify successfully。
		/// false否,verify failed。</returns>
		public bool ValidUserEnter()
		{
			// Checks run in a fixed order, and each stage runs only if the previous stages passed.
			// The order is start date/hour/minute, then end date/hour/minute, then end after
			// start, then each quantity. Only the first error found among these stages is shown
			// and focused.
			bool bReturn = true;
			string sValue = "";
			DateTime dtStart, dtEnd;
			// Both times default to now; they are replaced only when their fields validate, so the
			// comparison below uses parsed values.
			dtStart = dtEnd = System.DateTime.Now;
			if (ValidDay(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
			{
				if (ValidHour(tbHourStart.Text.Trim()))
				{
					if (ValidMinute(tbMinuteStart.Text.Trim()))
					{
						dtStart = GetDateTime(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(),
							tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());
					}
					else
					{
						bReturn = false;
						ShowError("請輸入正確的分鐘！");
						tbMinuteStart.Focus();
					}
				}
				else
				{
					bReturn = false;
					ShowError("請輸入正確的小時！");
					tbHourStart.Focus();
				}
			}
			else
			{
				bReturn = false;
				ShowError("請輸入正確的開始日期！");
				tbYearStart.Focus();
			}
			if (bReturn)
			{
				if (ValidDay(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
				{
					if (ValidHour(tbHourEnd.Text.Trim()))
					{
						if (ValidMinute(tbMinuteEnd.Text.Trim()))
						{
							dtEnd = GetDateTime(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(),
								tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());
						}
						else
						{
							bReturn = false;
							ShowError("請輸入正確的分鐘！");
							tbMinuteEnd.Focus();
						}
					}
					else
					{
						bReturn = false;
						ShowError("請輸入正確的小時！");
						tbHourEnd.Focus();
					}
				}
				else
				{
					bReturn = false;
					ShowError ("請輸入正確的完成日期！");
					tbYearEnd.Focus();
				}
			}

			if (bReturn)
			{
				// Must be strictly later. For example, start 8:30 and end 8:30 on the same day is
				// rejected, while an end of 8:31 passes.
				if (dtEnd > dtStart)
				{

				}
				else
				{
					bReturn = false;
					ShowError("完成時間必須大于開始時間！");
				}
			}

			if (bReturn)
			{
				sValue = tbMultipleQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{

				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						bReturn = false;
						ShowError("請輸入正確的整數數量！");
						tbMultipleQty.Focus();
						tbMultipleQty.SelectAll();
					}
					else
					{
						// A quantity needs a unit selected; SelectedIndex is -1 when nothing is
						// chosen.
						if (cbMultipleQtyUnitID.SelectedIndex < 0)
						{
							bReturn = false;
							ShowError("請選擇正確的整數數量單位！");
						}
					}
				}
			}
			if (bReturn)
			{
				sValue = tbRemainderQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{

				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						bReturn = false;
						ShowError("請輸入正確的散數數量！");
						tbRemainderQty.Focus();
						tbRemainderQty.SelectAll();
					}
					else
					{
						if (cbRemainderQtyUnitID.SelectedIndex < 0)
						{
							bReturn = false;
							ShowError("請選擇正確的散數數量單位！");
						}
					}
				}
			}
			// This check runs whatever the earlier result was, so its message can follow another
			// error.
			if (string.IsNullOrEmpty(tbMultipleQty.Text.Trim()) && string.IsNullOrEmpty(tbRemainderQty.Text.Trim()))
			{
				bReturn = false;
				ShowError("請最少輸入一個數量！");
				tbMultipleQty.Focus();
			}
			return bReturn;
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// m_sPackingID is set only by a grid double-click.
			if (!string.IsNullOrEmpty(m_sPackingID))
			{
				if (ValidUserEnter())
				{
					PackingArgs argsSave = new PackingArgs();
					argsSave.m_bIsFqcIDNull = true;
					string sValue = "";

					argsSave.m_nFlag = 2;
					argsSave.m_nID = Convert.ToInt32(m_sPackingID);
					argsSave.m_dtStartTime  = GetDateTime(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim(),
						tbHourStart.Text.Trim(), tbMinuteStart.Text.Trim());
					argsSave.m_dtEndTime = GetDateTime(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim(),
						tbHourEnd.Text.Trim(), tbMinuteEnd.Text.Trim());
					sValue = tbMultipleQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						argsSave.m_bIsMultipleQtyNull = true;
						argsSave.m_bIsMultipleQtyUnitIDNull = true;
					}
					else
					{
						argsSave.m_dMultipleQty = Convert.ToDecimal(sValue);
						argsSave.m_bIsMultipleQtyNull = false;
						argsSave.m_nMultipleQtyUnitID = System.Convert.ToInt32(cbMultipleQtyUnitID.SelectedValue);
						argsSave.m_bIsMultipleQtyUnitIDNull = false;
					}
					sValue = tbRemainderQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						argsSave.m_bIsRemainderQtyNull = true;
						argsSave.m_bIsRemainderQtyUnitIDNull = true;
					}
					else
					{
						argsSave.m_dRemainderQty = Convert.ToDecimal(sValue);
						argsSave.m_bIsRemainderQtyNull = false;
						argsSave.m_nRemainderQtyUnitID = System.Convert.ToInt32(cbRemainderQtyUnitID.SelectedValue);
						argsSave.m_bIsRemainderQtyUnitIDNull = false;
					}
					argsSave.m_sRemarks = tbPackingRemarks.Text.Trim();
					Manager.CmdSet.Web_PdaSaveWorkOrderPacking(Handle, argsSave);
					// The selection is dropped after sending, so a further edit needs the record
					// to be picked again.
					m_sPackingID = "";
					btnUpdate.Enabled = false;
				}
			}
			else
			{
				ShowError("請先選擇一條記錄以進行修改！");
			}
			// Runs on every path, including validation failure; a successful save later switches
			// back to the entry page when its reply arrives.
			tcPackingList.SelectedIndex = 1;
		}

		private void tbMultipleQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				string sValue = tbMultipleQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{

				}
				else
				{
					// On Enter, an empty quantity does nothing and focus stays put; a valid
					// quantity moves focus on to its unit combo.
					if (!ValidDecimal(sValue))
					{
						ShowError("請輸入正確的整數數量！");
						tbMultipleQty.Focus();
						tbMultipleQty.SelectAll();
					}
					else
					{
						cbMultipleQtyUnitID.Focus();
					}
				}
			}
		}

		private void tbRemainderQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				string sValue = tbRemainderQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{

				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						ShowError("請輸入正確的散數數量！");
						tbRemainderQty.Focus();
						tbRemainderQty.SelectAll();
					}
					else
					{
						cbRemainderQtyUnitID.Focus();
					}
				}
			}
		}

		private void tbYearStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidYear(tbYearStart.Text.Trim()))
				{
					tbMonthStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的年份，只能是最近兩年！");
					tbYearStart.Focus();
				}
			}
		}

		private void tbMonthStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidMonth(tbMonthStart.Text.Trim()))
				{
					tbDayStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的月份！");
					tbMonthStart.Focus();
				}
			}
		}

		private void tbDayStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidDay(tbYearStart.Text.Trim(), tbMonthStart.Text.Trim(), tbDayStart.Text.Trim()))
				{
					tbHourStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的日期！");
					tbDayStart.Focus();
				}
			}
		}

		private void tbHourStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidHour(tbHourStart.Text.Trim()))
				{
					tbMinuteStart.Focus();
				}
				else
				{
					ShowError("請輸入正確的小時！");
					tbHourStart.Focus();
				}
			}
		}

		private void tbMinuteStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ('\r' == e.KeyChar)
			{
				if (ValidMinute(tbMinuteStart.Text.Trim()))
				{
					// Enter walks the fields in order: start year to start minute, then the end
					// fields, then the quantities. A field keeps focus until its value is valid.
					tbYearEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的分鐘！");
					tbMinuteStart.Focus();
				}
			}
		}

		private void tbYearEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ('\r' == e.KeyChar)
			{
				if (ValidYear(tbYearEnd.Text.Trim()))
				{
					tbMonthEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的年份，只能是最近兩年！");
					tbYearEnd.Focus();
				}
			}
		}

		private void tbMonthEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidMonth(tbMonthEnd.Text.Trim()))
				{
					tbDayEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的月份！");
					tbMonthEnd.Focus();
				}
			}
		}

		private void tbDayEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidDay(tbYearEnd.Text.Trim(), tbMonthEnd.Text.Trim(), tbDayEnd.Text.Trim()))
				{
					tbHourEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的日期！");
					tbDayEnd.Focus();
				}
			}
		}

		private void tbHourEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if('\r' == e.KeyChar)
			{
				if (ValidHour(tbHourEnd.Text.Trim()))
				{
					tbMinuteEnd.Focus();
				}
				else
				{
					ShowError("請輸入正確的小時！");
					tbHourEnd.Focus();
				}
			}
		}

		private void tbMinuteEnd_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ('\r' == e.KeyChar)
			{
				if (ValidMinute(tbMinuteEnd.Text.Trim()))
				{
					// The last time field passes focus on to the whole quantity.
					tbMultipleQty.Focus();
				}
				else
				{
					ShowError("請輸入正確的分鐘！");
					tbMinuteEnd.Focus();
				}
			}
		}
		#endregion

		#region - PROCESS READER DATA -
		protected override void ProcessScanData(string sData)
		{
			// Scans are handled only while the entry page is shown; other scanned data is ignored.
			if (0 == tcPackingList.SelectedIndex)
			{
				// Upper-casing makes the time codes match regardless of case.
				string sUpper = sData.ToUpper();
				DateTime dtNow = System.DateTime.Now;
				if ("STARTTIME" == sUpper)
				{
					// The Enabled state of the minute box serves as the guard for the whole
					// start-time group; the same holds for the end group below.
					if (tbMinuteStart.Enabled)
					{
						tbYearStart.Text = dtNow.Year.ToString();
						tbMonthStart.Text = dtNow.Month.ToString();
						tbDayStart.Text = dtNow.Day.ToString();
						tbHourStart.Text = dtNow.Hour.ToString();
						tbMinuteStart.Text = dtNow.Minute.ToString();
					}
				}
				else if ("ENDTIME" == sUpper)
				{
					if (tbMinuteEnd.Enabled)
					{
						tbYearEnd.Text = dtNow.Year.ToString();
						tbMonthEnd.Text = dtNow.Month.ToString();
						tbDayEnd.Text = dtNow.Day.ToString();
						tbHourEnd.Text = dtNow.Hour.ToString();
						tbMinuteEnd.Text = dtNow.Minute.ToString();
					}
				}
			}
		}
		#endregion

		#region 組件設計器生成的代碼
		protected override void Dispose(bool disposing)
		{
			if(disposing && null != components)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout and wires every handler, including OnThreadWebResult. The time texts
		/// set here are replaced by ClearControl in the constructor. tpPacking is added before
		/// tpPackingList, which fixes the tab indexes used throughout.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPacking));
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAppend = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbWorkOrder = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tcPackingList = new System.Windows.Forms.TabControl();
			this.tpPacking = new System.Windows.Forms.TabPage();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tbMinuteEnd = new System.Windows.Forms.TextBox();
			this.tbHourEnd = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.tbDayEnd = new System.Windows.Forms.TextBox();
			this.tbMonthEnd = new System.Windows.Forms.TextBox();
			this.tbYearEnd = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tbMinuteStart = new System.Windows.Forms.TextBox();
			this.tbHourStart = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tbDayStart = new System.Windows.Forms.TextBox();
			this.tbMonthStart = new System.Windows.Forms.TextBox();
			this.tbYearStart = new System.Windows.Forms.TextBox();
			this.tbPackingRemarks = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbRemainderQty = new System.Windows.Forms.TextBox();
			this.cbRemainderQtyUnitID = new System.Windows.Forms.ComboBox();
			this.tbMultipleQty = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbMultipleQtyUnitID = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tpPackingList = new System.Windows.Forms.TabPage();
			this.dgData = new System.Windows.Forms.DataGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tcPackingList.SuspendLayout();
			this.tpPacking.SuspendLayout();
			this.tpPackingList.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnExit,
            this.btnAppend,
            this.btnUpdate});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 244);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(238, 25);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnExit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnExit.Location = new System.Drawing.Point(174, 3);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(60, 21);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnAppend
			// 
			this.btnAppend.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnAppend.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnAppend.Location = new System.Drawing.Point(4, 3);
			this.btnAppend.Name = "btnAppend";
			this.btnAppend.Size = new System.Drawing.Size(60, 21);
			this.btnAppend.TabIndex = 162;
			this.btnAppend.Text = "增加";
			this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnUpdate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnUpdate.Location = new System.Drawing.Point(89, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(60, 21);
			this.btnUpdate.TabIndex = 171;
			this.btnUpdate.Text = "修改";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.Text = "工作單號";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbWorkOrder,
            this.btnSearch,
            this.label1});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(238, 27);
			// 
			// cbWorkOrder
			// 
			this.cbWorkOrder.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbWorkOrder.Location = new System.Drawing.Point(74, 2);
			this.cbWorkOrder.Name = "cbWorkOrder";
			this.cbWorkOrder.Size = new System.Drawing.Size(135, 23);
			this.cbWorkOrder.TabIndex = 148;
			this.cbWorkOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWorkOrder_KeyPress);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnSearch.Location = new System.Drawing.Point(209, 1);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(25, 23);
			this.btnSearch.TabIndex = 10;
			this.btnSearch.Text = "...";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tcPackingList
			// 
			this.tcPackingList.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tpPacking,
            this.tpPackingList});
			this.tcPackingList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcPackingList.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tcPackingList.Location = new System.Drawing.Point(0, 27);
			this.tcPackingList.Name = "tcPackingList";
			this.tcPackingList.SelectedIndex = 0;
			this.tcPackingList.Size = new System.Drawing.Size(238, 217);
			this.tcPackingList.TabIndex = 3;
			// 
			// tpPacking
			// 
			this.tpPacking.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tpPacking.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label12,
            this.label13,
            this.tbMinuteEnd,
            this.tbHourEnd,
            this.label14,
            this.label15,
            this.label16,
            this.tbDayEnd,
            this.tbMonthEnd,
            this.tbYearEnd,
            this.label10,
            this.label11,
            this.tbMinuteStart,
            this.tbHourStart,
            this.label5,
            this.label6,
            this.label7,
            this.tbDayStart,
            this.tbMonthStart,
            this.tbYearStart,
            this.tbPackingRemarks,
            this.label4,
            this.tbRemainderQty,
            this.cbRemainderQtyUnitID,
            this.tbMultipleQty,
            this.label2,
            this.cbMultipleQtyUnitID,
            this.label3,
            this.label9,
            this.label8});
			this.tpPacking.Location = new System.Drawing.Point(4, 26);
			this.tpPacking.Name = "tpPacking";
			this.tpPacking.Size = new System.Drawing.Size(230, 187);
			this.tpPacking.Text = "包裝";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(212, 85);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(19, 20);
			this.label12.Text = "分";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label13.Location = new System.Drawing.Point(160, 85);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(19, 20);
			this.label13.Text = "時";
			// 
			// tbMinuteEnd
			// 
			this.tbMinuteEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbMinuteEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteEnd.Location = new System.Drawing.Point(182, 81);
			this.tbMinuteEnd.Name = "tbMinuteEnd";
			this.tbMinuteEnd.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteEnd.TabIndex = 281;
			this.tbMinuteEnd.Text = "20";
			this.tbMinuteEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteEnd_KeyPress);
			// 
			// tbHourEnd
			// 
			this.tbHourEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbHourEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourEnd.Location = new System.Drawing.Point(132, 81);
			this.tbHourEnd.Name = "tbHourEnd";
			this.tbHourEnd.Size = new System.Drawing.Size(26, 23);
			this.tbHourEnd.TabIndex = 280;
			this.tbHourEnd.Text = "01";
			this.tbHourEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourEnd_KeyPress);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label14.Location = new System.Drawing.Point(212, 58);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(19, 20);
			this.label14.Text = "日";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label15.Location = new System.Drawing.Point(160, 58);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(19, 20);
			this.label15.Text = "月";
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label16.Location = new System.Drawing.Point(110, 58);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(19, 20);
			this.label16.Text = "年";
			// 
			// tbDayEnd
			// 
			this.tbDayEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbDayEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayEnd.Location = new System.Drawing.Point(182, 55);
			this.tbDayEnd.Name = "tbDayEnd";
			this.tbDayEnd.Size = new System.Drawing.Size(26, 23);
			this.tbDayEnd.TabIndex = 279;
			this.tbDayEnd.Text = "20";
			this.tbDayEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayEnd_KeyPress);
			// 
			// tbMonthEnd
			// 
			this.tbMonthEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbMonthEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthEnd.Location = new System.Drawing.Point(132, 55);
			this.tbMonthEnd.Name = "tbMonthEnd";
			this.tbMonthEnd.Size = new System.Drawing.Size(26, 23);
			this.tbMonthEnd.TabIndex = 278;
			this.tbMonthEnd.Text = "01";
			this.tbMonthEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthEnd_KeyPress);
			// 
			// tbYearEnd
			// 
			this.tbYearEnd.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbYearEnd.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearEnd.Location = new System.Drawing.Point(70, 55);
			this.tbYearEnd.Name = "tbYearEnd";
			this.tbYearEnd.Size = new System.Drawing.Size(39, 23);
			this.tbYearEnd.TabIndex = 277;
			this.tbYearEnd.Text = "2018";
			this.tbYearEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearEnd_KeyPress);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label10.Location = new System.Drawing.Point(212, 32);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(19, 20);
			this.label10.Text = "分";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label11.Location = new System.Drawing.Point(160, 32);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(19, 20);
			this.label11.Text = "時";
			// 
			// tbMinuteStart
			// 
			this.tbMinuteStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbMinuteStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMinuteStart.Location = new System.Drawing.Point(182, 28);
			this.tbMinuteStart.Name = "tbMinuteStart";
			this.tbMinuteStart.Size = new System.Drawing.Size(26, 23);
			this.tbMinuteStart.TabIndex = 266;
			this.tbMinuteStart.Text = "20";
			this.tbMinuteStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMinuteStart_KeyPress);
			// 
			// tbHourStart
			// 
			this.tbHourStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbHourStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbHourStart.Location = new System.Drawing.Point(132, 28);
			this.tbHourStart.Name = "tbHourStart";
			this.tbHourStart.Size = new System.Drawing.Size(26, 23);
			this.tbHourStart.TabIndex = 265;
			this.tbHourStart.Text = "01";
			this.tbHourStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHourStart_KeyPress);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(212, 5);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 20);
			this.label5.Text = "日";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(160, 5);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(19, 20);
			this.label6.Text = "月";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(110, 5);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(19, 20);
			this.label7.Text = "年";
			// 
			// tbDayStart
			// 
			this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayStart.Location = new System.Drawing.Point(182, 2);
			this.tbDayStart.Name = "tbDayStart";
			this.tbDayStart.Size = new System.Drawing.Size(26, 23);
			this.tbDayStart.TabIndex = 264;
			this.tbDayStart.Text = "20";
			this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
			// 
			// tbMonthStart
			// 
			this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthStart.Location = new System.Drawing.Point(132, 2);
			this.tbMonthStart.Name = "tbMonthStart";
			this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
			this.tbMonthStart.TabIndex = 263;
			this.tbMonthStart.Text = "01";
			this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
			// 
			// tbYearStart
			// 
			this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearStart.Location = new System.Drawing.Point(70, 2);
			this.tbYearStart.Name = "tbYearStart";
			this.tbYearStart.Size = new System.Drawing.Size(39, 23);
			this.tbYearStart.TabIndex = 262;
			this.tbYearStart.Text = "2018";
			this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
			// 
			// tbPackingRemarks
			// 
			this.tbPackingRemarks.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbPackingRemarks.Location = new System.Drawing.Point(70, 163);
			this.tbPackingRemarks.Name = "tbPackingRemarks";
			this.tbPackingRemarks.Size = new System.Drawing.Size(158, 23);
			this.tbPackingRemarks.TabIndex = 251;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(0, 166);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 20);
			this.label4.Text = "包裝備注";
			// 
			// tbRemainderQty
			// 
			this.tbRemainderQty.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbRemainderQty.Location = new System.Drawing.Point(70, 137);
			this.tbRemainderQty.Name = "tbRemainderQty";
			this.tbRemainderQty.Size = new System.Drawing.Size(72, 23);
			this.tbRemainderQty.TabIndex = 247;
			this.tbRemainderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRemainderQty_KeyPress);
			// 
			// cbRemainderQtyUnitID
			// 
			this.cbRemainderQtyUnitID.Location = new System.Drawing.Point(141, 137);
			this.cbRemainderQtyUnitID.Name = "cbRemainderQtyUnitID";
			this.cbRemainderQtyUnitID.Size = new System.Drawing.Size(70, 23);
			this.cbRemainderQtyUnitID.TabIndex = 246;
			// 
			// tbMultipleQty
			// 
			this.tbMultipleQty.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.tbMultipleQty.Location = new System.Drawing.Point(70, 109);
			this.tbMultipleQty.Name = "tbMultipleQty";
			this.tbMultipleQty.Size = new System.Drawing.Size(72, 23);
			this.tbMultipleQty.TabIndex = 245;
			this.tbMultipleQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMultipleQty_KeyPress);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(0, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.Text = "整數數量";
			// 
			// cbMultipleQtyUnitID
			// 
			this.cbMultipleQtyUnitID.Location = new System.Drawing.Point(141, 109);
			this.cbMultipleQtyUnitID.Name = "cbMultipleQtyUnitID";
			this.cbMultipleQtyUnitID.Size = new System.Drawing.Size(70, 23);
			this.cbMultipleQtyUnitID.TabIndex = 244;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(0, 139);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 20);
			this.label3.Text = "卷數數量";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(0, 57);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 20);
			this.label9.Text = "結束時間";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(0, 4);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 20);
			this.label8.Text = "開始時間";
			// 
			// tpPackingList
			// 
			this.tpPackingList.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dgData,
            this.panel3});
			this.tpPackingList.Location = new System.Drawing.Point(4, 26);
			this.tpPackingList.Name = "tpPackingList";
			this.tpPackingList.Size = new System.Drawing.Size(230, 187);
			this.tpPackingList.Text = "列表";
			// 
			// dgData
			// 
			this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
			this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgData.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.dgData.Location = new System.Drawing.Point(0, 25);
			this.dgData.Name = "dgData";
			this.dgData.Size = new System.Drawing.Size(230, 162);
			this.dgData.TabIndex = 7;
			this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
			this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
			this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDelete});
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(230, 25);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.btnDelete.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnDelete.Location = new System.Drawing.Point(169, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 20);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "刪除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// FrmPacking
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.ClientSize = new System.Drawing.Size(238, 269);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tcPackingList,
            this.panel2,
            this.panel1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPacking";
			this.Text = "包裝";
			this.Closed += new System.EventHandler(this.FrmPacking_Closed);
			this.Load += new System.EventHandler(this.FrmPacking_Load);
			this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmPacking_OnThreadWebResult);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPacking_Closing);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tcPackingList.ResumeLayout(false);
			this.tpPacking.ResumeLayout(false);
			this.tpPackingList.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
