/*
 * Handheld form that adds, edits and deletes the delivery entries of one work order through
 * asynchronous web requests. On load it asks for the work-order list and the unit list. Every
 * reply comes back through FrmDeliveryBill_OnThreadWebResult, which fills the combos, the grid and
 * the order labels. Picking a work order clears the entry fields and requests that order's
 * entries. Append, Update and Delete all send the same save request, told apart by flag 1, 2 or 3,
 * and a successful save reloads the current work order. The work-order ID and number come from
 * load replies, the entry ID from a grid double-click, and ClearControl resets all three.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using RenriRo.MES.Handheld.Logic;
using RenriRo.MES.Handheld.SystemLayer;
using RenriRo.MES.Handheld.SystemLayer.WebService;

namespace RenriRo.MES.Handheld
{
	public class FrmDeliveryBill : FrmBase
	{
		#region 界面定義

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnSearch;
		/// <summary>
		/// Its four pages are added in the order entry, entry two, order info and list, so
		/// SelectedIndex 0 shows the entry page and 3 shows the grid.
		/// </summary>
		private System.Windows.Forms.TabControl tcDeliveryBillList;
		private System.Windows.Forms.TabPage tpDeliveryBillList;
		private System.Windows.Forms.TabPage tpDeliveryBill;
		private System.Windows.Forms.ComboBox cbWorkOrder;
		private System.Windows.Forms.Button btnAppend;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbMultiplePerCarton;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cbMultiplePerCartonUnitID;
		private System.Windows.Forms.TextBox tbRemainderQty;
		private System.Windows.Forms.ComboBox cbRemainderQtyUnitID;
		private System.Windows.Forms.TextBox tbMultipleQty;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbMultipleQtyUnitID;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tbMultipleCartons;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox tbRemainderCartons;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox tbRemainderPerCarton;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox cbRemainderPerCartonUnitID;
		private System.Windows.Forms.TextBox tbMultipleCartonNo;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox tbRemainderCartonNo;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TabPage tpList;
		private System.Windows.Forms.Label lblOrderNo;
		/// <summary>
		/// Shows the entry rows of the loaded work order, and its current row feeds the edit and
		/// delete handlers.
		/// </summary>
		private System.Windows.Forms.DataGrid dgData;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label lblMaterial;
		private System.Windows.Forms.Label lblMasterNo;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.TabPage tpDeliveryBillB;
		private System.Windows.Forms.TextBox tbRemarks;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbReceiver;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox tbDayStart;
		private System.Windows.Forms.TextBox tbMonthStart;
		private System.Windows.Forms.TextBox tbYearStart;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region 變量定義

		/// <summary>
		/// Holds the 序號 of the row last loaded by double-click. A non-empty value is the only thing
		/// that lets Update send a request.
		/// </summary>
		private string m_sDeliveryBillID = "";
		/// <summary>
		/// Holds the work-order number from the last successful load reply, and is used to reload
		/// after a save.
		/// </summary>
		private string m_sWorkOrderNo = "";
		/// <summary>
		/// Holds the numeric work-order ID from the load reply. Append refuses to save while this
		/// is 0 or less.
		/// </summary>
		private int m_nWorkOrderID = 0;
		/// <summary>
		/// Holds the table bound to dgData. ClearControl empties its rows in place, so the grid
		/// keeps its binding.
		/// </summary>
		DataTable m_dtDeliveryBill = null;
		#endregion
        
		#region 窗體初始化

		/// <summary>
		/// Builds the controls, keeps Append disabled until a work order's entries have loaded, and
		/// resets the fields. m_dtDeliveryBill is still null at this point, so ClearControl skips
		/// clearing it, but it still overwrites the designer's fixed date texts with today's date.
		/// </summary>
		public FrmDeliveryBill()
		{
			InitializeComponent();
			btnAppend.Enabled = false;
			ClearControl();
		}
		#endregion

		#region 窗體事件函數
		/// <summary>
		/// Sends the work-order list request and the unit list request. Neither reply is read here;
		/// both arrive later through FrmDeliveryBill_OnThreadWebResult, keyed by this window's
		/// handle.
		/// </summary>
		private void FrmDeliveryBill_Load(object sender, System.EventArgs e)
		{
			Manager.CmdSet.Web_PdaGetDeliveryBillWorkOrder(this.Handle);
			Manager.CmdSet.Web_GetData(this.Handle,emMainOperationFunction.UnitsManager,emCompressType.None,"");
		}

		/// <summary>
		/// Asks before closing, with No as the default button. Answering No sets Cancel and keeps
		/// the form open. Any exception raised while asking is shown in a message box, and the
		/// close then goes ahead.
		/// </summary>
		private void FrmDeliveryBill_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				if (MessageBox.Show("您確認退出此窗體？","提示",
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) ==
					DialogResult.No)
				{
					e.Cancel = true;
				}
			}
			catch (Exception orgError) 
			{
				MessageBox.Show(orgError.Message);
			}
		}

		/// <summary>
		/// Restores the normal cursor once the form has closed.
		/// </summary>
		private void FrmDeliveryBill_Closed(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region 數據與界面交互函數

        // Implement code to perform the threading action needed to process the web server results.
        private void FrmDeliveryBill_OnThreadWebResult(ArgsBase args) 
		{
			// Holds the work-order table so the first row can be read after the combo is bound.
			DataTable dtTemp;
			// The handle is compared as an Int32, so replies addressed to any other window are
			// ignored.
			if (args.Hwnd == this.Handle.ToInt32()) 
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
									// The first combo takes the table itself and the other three
									// take Copy(). Binding one DataTable to several combos on a
									// form would give them a shared position, and each unit combo
									// must select on its own.
									cbMultipleQtyUnitID.DataSource = args.ReturnData.Tables[0];
									cbMultipleQtyUnitID.DisplayMember = "UnitName";
									cbMultipleQtyUnitID.ValueMember = "ID";
									// Pre-selects the unit with ID 12 here and ID 13 in the other
									// three combos, as the starting units for a new entry.
									cbMultipleQtyUnitID.SelectedValue = 12;

									cbRemainderQtyUnitID.DataSource = args.ReturnData.Tables[0].Copy();
									cbRemainderQtyUnitID.DisplayMember = "UnitName";
									cbRemainderQtyUnitID.ValueMember = "ID";
									cbRemainderQtyUnitID.SelectedValue = 13;

									cbMultiplePerCartonUnitID.DataSource = args.ReturnData.Tables[0].Copy();
									cbMultiplePerCartonUnitID.DisplayMember = "UnitName";
									cbMultiplePerCartonUnitID.ValueMember = "ID";
									cbMultiplePerCartonUnitID.SelectedValue = 13;

									cbRemainderPerCartonUnitID.DataSource = args.ReturnData.Tables[0].Copy();
									cbRemainderPerCartonUnitID.DisplayMember = "UnitName";
									cbRemainderPerCartonUnitID.ValueMember = "ID";
									cbRemainderPerCartonUnitID.SelectedValue = 13;
								}
							}
						}
					}
					else if (args.MainOperationFunction == emMainOperationFunction.HandheldManager)
					{
						if (args.SubOperationFunction == emSubOperationFunction.PdaGetDeliveryBillWorkOrder)
						{
							if (null != args.ReturnData)
							{
								if (args.ReturnData.Tables.Count > 0)
								{
									dtTemp = args.ReturnData.Tables[0];
									// Binds the returned work orders. DisplayMember and
									// ValueMember are both WorkOrderNo, so the combo's text is
									// what PrepareGetWorkOrder sends.
									cbWorkOrder.DataSource = dtTemp;
									cbWorkOrder.DisplayMember = "WorkOrderNo";
									cbWorkOrder.ValueMember = "WorkOrderNo";

									// 2012-6-28 修改在送貨窗體直接調入第一個工作單的送貨單數值
									if (dtTemp.Rows.Count > 0)
									{
										// Loads the first work order's entries right away. When
										// the list has no rows, no request is sent and Append
										// stays disabled.
										Manager.CmdSet.Web_PdaGetWorkOrderDeliveryBill(this.Handle,dtTemp.Rows[0]["WorkOrderNo"].ToString());
									}
								}
							}
						}
						else if (args.SubOperationFunction == emSubOperationFunction.PdaGetWorkOrderDeliveryBill)
						{
							// Binds the reply to the grid and keeps the table for ClearControl.
							// When the result is null, the form keeps the blank state that
							// GetWorkOrder's ClearControl left.
							m_dtDeliveryBill = this.DataGridBindDataTable(dgData, args.ReturnData);
							if (null != m_dtDeliveryBill)
							{
								// The chained assignment puts the reply's work-order number both
								// in the combo text and in m_sWorkOrderNo.
								cbWorkOrder.Text = m_sWorkOrderNo = args.m_sID;
								// This ID is what Append sends as m_nWorkOrderID. Its being
								// greater than 0 is the gate Append checks.
								m_nWorkOrderID = Convert.ToInt32(args.ValueString);
								// The reply carries the order details in general-purpose ArgsBase
								// fields, and the mapping of each field to its label is fixed
								// here.
								lblOrderNo.Text = "訂貨單號：" + args.ValueString3;
								lblMaterial.Text = "物料：" + args.WorkDateTime;
								lblMasterNo.Text = "Master NO：" + args.ValueString1;
								lblWidth.Text = "闊度：" + args.WorkLogUserID;
								lblHeight.Text = "高度：" + args.WorkLogUser;

								// Moves to the list page so the loaded entries are visible, and
								// only then opens Append.
								tcDeliveryBillList.SelectedIndex = 3;
								btnAppend.Enabled = true;
							}
						}
						else if (args.SubOperationFunction == emSubOperationFunction.PdaSaveWorkOrderDeliveryBill)
						{
							// After a save reply, shows the server message and reloads.
							// m_sWorkOrderNo is passed as an argument before GetWorkOrder's
							// ClearControl blanks the field, so the reload still targets the same
							// work order.
							this.ShowPrompt(args.ReturnMsg);
							this.GetWorkOrder(m_sWorkOrderNo);
						}
					}
				} 
				else 
				{
					// Any failed request, whatever its kind, only shows the returned message and
					// leaves the form state as it was.
					this.ShowError(args.ReturnMsg);
				}
			}
		}

		/// <summary>
		/// Enter in the work-order combo starts the same lookup as the search button.
		/// </summary>
		private void cbWorkOrder_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				PrepareGetWorkOrder();
		}

		/// <summary>
		/// Clears the work-order ID and number before checking the input. A blank entry therefore
		/// also leaves Append refusing to save until a lookup succeeds.
		/// </summary>
		private void PrepareGetWorkOrder()
		{
			string sWorkOrderNo = cbWorkOrder.Text.Trim();
			
			m_nWorkOrderID = 0;
			m_sWorkOrderNo = "";
			if (string.IsNullOrEmpty(sWorkOrderNo))
			{
				this.ShowError("請輸入工作單號！");
				cbWorkOrder.Focus();
				return;
			}
			GetWorkOrder(sWorkOrderNo);
		}

		/// <summary>
		/// Blanks every field first, so the form stays empty until the reply fills it. If the reply
		/// fails, the previous work order stays cleared.
		/// </summary>
		private void GetWorkOrder(string sWorkOrder)
		{
			this.ClearControl();
			Manager.CmdSet.Web_PdaGetWorkOrderDeliveryBill(this.Handle, sWorkOrder);
		}

		/// <summary>
		/// Returns the form to a new-entry state. It empties the grid table, resets the order
		/// labels, sets the date to today and clears the quantities. The tail-carton fields default
		/// to "0", "0" and "NG", so a remainder-only entry already passes their checks. It also
		/// disables Update and resets all three IDs.
		/// </summary>
		private void ClearControl()
		{
			// m_dtDeliveryBill is null until the first load reply, which is the case during
			// construction.
			if (null != m_dtDeliveryBill)
			{
				m_dtDeliveryBill.Clear();
			}

			lblOrderNo.Text = "訂貨單號：";
			lblMaterial.Text = "物料：";
			lblMasterNo.Text = "Master NO：";
			lblWidth.Text = "闊度：";
			lblHeight.Text = "高度：";

			tbYearStart.Text = DateTime.Now.Year.ToString();
			tbMonthStart.Text = DateTime.Now.Month.ToString();
			tbDayStart.Text = DateTime.Now.Day.ToString();

			tbMultipleQty.Text = "";
			tbRemainderQty.Text = "";
			tbMultiplePerCarton.Text = "";
			tbMultipleCartons.Text = "";
			tbMultipleCartonNo.Text = "";
			// These defaults are non-empty, so ValidUserEnter accepts them without further input
			// once a remainder quantity is entered.
			tbRemainderPerCarton.Text = "0";
			tbRemainderCartons.Text = "0";
			tbRemainderCartonNo.Text = "NG";
			tbReceiver.Text = "";
			tbRemarks.Text = "";
			btnUpdate.Enabled = false;
			m_nWorkOrderID = 0;
			m_sWorkOrderNo = "";
			m_sDeliveryBillID = "";
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			PrepareGetWorkOrder();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Copies the current grid row into the entry fields for editing and switches to the entry
		/// page. m_sDeliveryBillID is cleared first, so when no row is found Update still refuses
		/// to send.
		/// </summary>
		private void dgData_DoubleClick(object sender, System.EventArgs e)
		{
			m_sDeliveryBillID = "";

			DataRow DR = GetDataGridCurrentDataRow(sender, 0, "序號=");
			if (null != DR)
			{
				btnUpdate.Enabled = true;
				m_sDeliveryBillID = DR["序號"].ToString();


				// Only the date is checked for DBNull before its cast. The other columns go
				// through ToString, which turns DBNull into an empty string.
				if(!IsDBNull(DR["日期"])){
					// The cast needs the 日期 column to hold DateTime values. Any other type throws
					// an InvalidCastException here.
					DateTime dtTemp = (DateTime)DR["日期"];
					tbYearStart.Text = dtTemp.Year.ToString();
					tbMonthStart.Text = dtTemp.Month.ToString();
					tbDayStart.Text = dtTemp.Day.ToString();
				}
				tbMultipleQty.Text = DR["整數數量"].ToString();
				// The unit combos are set by ID from the row's unit-value columns rather than by
				// display text.
				cbMultipleQtyUnitID.SelectedValue = DR["整數數量單位值"];
				tbRemainderQty.Text = DR["余數數量"].ToString();
				cbRemainderQtyUnitID.SelectedValue = DR["余數數量單位值"];
				tbMultiplePerCarton.Text = DR["整數每箱數量"].ToString();
				cbMultiplePerCartonUnitID.SelectedValue = DR["整數每箱數量單位值"];
				tbMultipleCartons.Text = DR["整數箱數量"].ToString();
				tbMultipleCartonNo.Text = DR["整數箱紙箱號"].ToString();
				tbRemainderPerCarton.Text = DR["尾數每箱數量"].ToString();
				cbRemainderPerCartonUnitID.SelectedValue = DR["尾數每箱數量單位值"];
				tbRemainderCartons.Text = DR["尾數箱數量"].ToString();
				tbRemainderCartonNo.Text = DR["尾數箱紙箱號"].ToString();
				tbReceiver.Text = DR["收貨人"].ToString();
				tbRemarks.Text = DR["Remarks"].ToString();
				// Shows the entry page, where the loaded row can now be edited and saved with
				// Update.
				tcDeliveryBillList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Highlights the whole current row, so the row that Delete and the double-click act on is
		/// visible.
		/// </summary>
		private void dgData_GotFocus(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}

		private void dgData_CurrentCellChanged(object sender, System.EventArgs e)
		{
			DataGridSelectFullRow(sender);
		}

		/// <summary>
		/// Saves the entry fields as a new record (flag 1) for the loaded work order, after
		/// ValidUserEnter passes. Each blank text box sets its matching null flag, and any other
		/// value is converted with Convert.ToDecimal. For example, a blank tbMultipleQty sets
		/// m_bIsMultipleQtyNull to true, and "120" sets m_dMultipleQty to 120 with the flag false.
		/// A combo with no selection sets its unit null flag in the same way. The reply is handled
		/// as PdaSaveWorkOrderDeliveryBill.
		/// </summary>
		private void btnAppend_Click(object sender, System.EventArgs e)
		{
			if (m_nWorkOrderID > 0)
			{
				if (this.ValidUserEnter())
				{
					string sValue = "";
					DeliveryBillArgs args = new DeliveryBillArgs();
					args.m_nFlag = 1;
					args.m_nWorkOrderID = m_nWorkOrderID;
					// The three date texts have already passed ValidDay inside ValidUserEnter, so
					// they form a real date before GetDateTime combines them.
					args.m_dtDeliveryDate = GetDateTime(tbYearStart.Text.Trim(),tbMonthStart.Text.Trim(),tbDayStart.Text.Trim());
					sValue = tbMultipleQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsMultipleQtyNull = true;
					}
					else
					{
						args.m_dMultipleQty = Convert.ToDecimal(sValue);
						args.m_bIsMultipleQtyNull = false;
					}
					if (cbMultipleQtyUnitID.SelectedIndex < 0)
					{
						args.m_bIsMultipleQtyUnitIDNull = true;
					}
					else
					{
						args.m_nMultipleQtyUnitID = Convert.ToInt32(cbMultipleQtyUnitID.SelectedValue);
						args.m_bIsMultipleQtyUnitIDNull = false;
					}
					sValue = tbRemainderQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsRemainderQtyNull = true;
					}
					else
					{
						args.m_dRemainderQty = Convert.ToDecimal(sValue);
						args.m_bIsRemainderQtyNull = false;
					}
					if (cbRemainderQtyUnitID.SelectedIndex < 0)
					{
						args.m_bIsRemainderQtyUnitIDNull = true;
					}
					else
					{
						args.m_nRemainderQtyUnitID = Convert.ToInt32(cbRemainderQtyUnitID.SelectedValue);
						args.m_bIsRemainderQtyUnitIDNull = false;
					}
					sValue = tbMultiplePerCarton.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsMultiplePerCartonNull = true;
					} 
					else
					{
						args.m_dMultiplePerCarton = Convert.ToDecimal(sValue);
						args.m_bIsMultiplePerCartonNull = false;
					}
					if (cbMultiplePerCartonUnitID.SelectedIndex < 0)
					{
						args.m_bIsMultiplePerCartonUnitIDNull = true;
					}
					else
					{
						args.m_nMultiplePerCartonUnitID = Convert.ToInt32(cbMultiplePerCartonUnitID.SelectedValue);
						args.m_bIsMultiplePerCartonUnitIDNull = false;
					}
					sValue = tbMultipleCartons.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsMultipleCartonsNull = true;
					} 
					else
					{
						args.m_dMultipleCartons = Convert.ToDecimal(sValue);
						args.m_bIsMultipleCartonsNull = false;
					}
					// The unit for the whole-carton count is not taken from any combo. It is
					// always sent as ID 21, never null, and the same holds for the tail-carton
					// count below.
					args.m_bIsMultipleCartonsUnitIDNull = false;
					args.m_nMultipleCartonsUnitID = 21; 
					// Carton numbers, receiver and remarks are sent as trimmed text, with no null
					// flag, even when empty.
					args.m_sMultipleCartonNo = tbMultipleCartonNo.Text.Trim();
					sValue = tbRemainderPerCarton.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsRemainderPerCartonNull = true;
					}
					else
					{
						args.m_dRemainderPerCarton = Convert.ToDecimal(sValue);
						args.m_bIsRemainderPerCartonNull = false;
					}
					if (cbRemainderPerCartonUnitID.SelectedIndex < 0)
					{
						args.m_bIsRemainderPerCartonUnitIDNull = true;
					}
					else
					{
						args.m_nRemainderPerCartonUnitID = Convert.ToInt32(cbRemainderPerCartonUnitID.SelectedValue);
						args.m_bIsRemainderPerCartonUnitIDNull = false;
					}
					sValue = tbRemainderCartons.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsRemainderCartonsNull = true;
					} 
					else
					{
						args.m_dRemainderCartons = Convert.ToDecimal(sValue);
						args.m_bIsRemainderCartonsNull = false;
					}
					args.m_bIsRemainderCartonsUnitIDNull = false;
					args.m_nRemainderCartonsUnitID = 21; 
					args.m_sRemainderCartonNo = tbRemainderCartonNo.Text.Trim();
					args.m_sReceiver = tbReceiver.Text.Trim();
					args.m_sRemarks = tbRemarks.Text.Trim();
					Manager.CmdSet.Web_PdaSaveWorkOrderDeliveryBill(this.Handle, args);
				}
			}
			else
			{
				this.ShowError("請先輸入工作單并查詢！");
			}
		}

		/// <summary>
		/// Deletes the grid's current row. It needs no prior double-click, only a selected row and
		/// a Yes answer. Flag 3 with m_nID is the whole request, and a successful reply reloads the
		/// work order.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			
			DataRow DR = GetDataGridCurrentDataRow(dgData, 0, "序號=");
			if (null != DR)
			{
				string sDeleteID = DR["序號"].ToString();
				if (DialogResult.Yes == this.ShowQuestion("確認","您要刪除序號為：" + sDeleteID + "的數據嗎？"))
				{
					DeliveryBillArgs args = new DeliveryBillArgs();
					args.m_nFlag = 3;
					// sDeleteID comes from the 序號 column, so it must hold an integer for
					// the delete request.
					args.m_nID = Convert.ToInt32(sDeleteID);
					Manager.CmdSet.Web_PdaSaveWorkOrderDeliveryBill(this.Handle, args);
				}
			}
			else
			{
				this.ShowError("請先選擇一條記錄以便刪除！");
				return;
			}
		}

		/// <summary>
		/// Checks the entry fields in a fixed order: date, then the whole-carton group, then the
		/// remainder group, then that at least one quantity is present. Each check runs only while
		/// bValid is still true, so the first failure shows a single message and focuses its field.
		/// For example, tbMultipleQty "100" with a unit selected but an empty tbMultiplePerCarton
		/// returns false with 請輸入整箱數量. A blank quantity skips every carton check of its group.
		/// </summary>
		public bool ValidUserEnter()
		{
			bool bValid = true;
			string sValue = "";
            
			// ValidDay receives all three parts, so year, month and day are checked together as
			// one date.
			if (ValidDay(tbYearStart.Text.Trim(),tbMonthStart.Text.Trim(),tbDayStart.Text.Trim()))
			{
			}
			else
			{
				bValid = false;
				this.ShowError("請輸入發貨日期！");
				tbYearStart.Focus();
			}


			if (bValid)
			{
				sValue = tbMultipleQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					// 2012-6-3 整數數量可以為空
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						bValid = false;
						this.ShowError("請輸入正確的整數數量！");
						tbMultipleQty.Focus();
						tbMultipleQty.SelectAll();
					}
					else if(cbMultipleQtyUnitID.SelectedIndex<0){
						bValid = false;
						this.ShowError("請選擇整數數量單位！");
						cbMultipleQtyUnitID.Focus();
					}
					else
					{
						// The carton checks of this group are reached only when the whole quantity
						// is a valid decimal and has a unit.
						sValue = tbMultiplePerCarton.Text.Trim();
						if (string.IsNullOrEmpty(sValue))
						{
							bValid = false;
							this.ShowError("請輸入整箱數量！");
							tbMultiplePerCarton.Focus();
						}
						else
						{
							if (!ValidDecimal(sValue))
							{
								bValid = false;
								this.ShowError("請輸入正確的整箱數量！");
								tbMultiplePerCarton.Focus();
								tbMultiplePerCarton.SelectAll();
							}
							else if(cbMultiplePerCartonUnitID.SelectedIndex<0){
								bValid = false;
								this.ShowError("請選擇整箱數量單位！");
								cbMultiplePerCartonUnitID.Focus();
							}
							else
							{
								// The carton count is checked as a decimal, not as an integer, so
								// a value like 2.5 passes.
								sValue = tbMultipleCartons.Text.Trim();
								if (string.IsNullOrEmpty(sValue))
								{
									bValid = false;
									this.ShowError("請輸入整箱箱數！");
									tbMultipleCartons.Focus();
								}
								else
								{
									if (!ValidDecimal(sValue))
									{
										bValid = false;
										this.ShowError("請輸入正確的整箱箱數！");
										tbMultipleCartons.Focus();
										tbMultipleCartons.SelectAll();
									}
									else
									{
										sValue = tbMultipleCartonNo.Text.Trim();
										if (string.IsNullOrEmpty(sValue))
										{
											bValid = false;
											this.ShowError("請輸入整數箱號！");
											tbMultipleCartonNo.Focus();
										}
									}
								}
							}
						}
					}
				}
			}

			if (bValid)
			{
				sValue = tbRemainderQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					// 2012-6-3 余數數量可以為空
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						bValid = false;
						this.ShowError("請輸入正確的散數數量！");
						tbRemainderQty.Focus();
						tbRemainderQty.SelectAll();
					}
					else if(cbRemainderQtyUnitID.SelectedIndex<0){
						bValid = false;
						this.ShowError("請選擇散數數量單位！");
						cbRemainderQtyUnitID.Focus();
					}
					else
					{
						// The remainder group mirrors the whole-carton group. With ClearControl's
						// defaults of "0", "0" and "NG", a remainder quantity plus a unit is
						// enough to pass it.
						sValue = tbRemainderPerCarton.Text.Trim();
						if (string.IsNullOrEmpty(sValue))
						{
							bValid = false;
							this.ShowError("請輸入尾箱數量！");
							tbRemainderPerCarton.Focus();
						}
						else
						{
							if (!ValidDecimal(sValue))
							{
								bValid = false;
								this.ShowError("請輸入正確的尾箱數量！");
								tbRemainderPerCarton.Focus();
								tbRemainderPerCarton.SelectAll();
							}
							else if(cbRemainderPerCartonUnitID.SelectedIndex<0){
								bValid = false;
								this.ShowError("請選擇尾箱數量單位！");
							}
							else
							{
								sValue = tbRemainderCartons.Text.Trim();
								if (string.IsNullOrEmpty(sValue))
								{
									bValid = false;
									this.ShowError("請輸入正確的尾箱箱數！");
									tbRemainderCartons.Focus();
								}
								else
								{
									if (!ValidDecimal(sValue))
									{
										bValid = false;
										this.ShowError("請輸入正確的尾箱箱數！");
										tbRemainderCartons.Focus();
										tbRemainderCartons.SelectAll();
									}
									else
									{
										sValue = tbRemainderCartonNo.Text.Trim();
										if (string.IsNullOrEmpty(sValue))
										{
											bValid = false;
											this.ShowError("請輸入尾數箱號！");
											tbRemainderCartonNo.Focus();
										}
									}
								}
							}
						}
					}
				}
			}

			// Both quantities may be blank on their own, but not at the same time. At least one
			// must be entered for the save to go ahead.
			if (bValid)
			{
				if (string.IsNullOrEmpty(tbMultipleQty.Text.Trim())&&
				string.IsNullOrEmpty(tbRemainderQty.Text.Trim()))
				{
					bValid = false;
					this.ShowError("請最少輸入整數數量或尾數數量！");
				}
			}
			return bValid;
		}

		/// <summary>
		/// Saves the fields over the double-clicked row (flag 2, m_nID taken from
		/// m_sDeliveryBillID). It uses the same field-to-argument mapping as btnAppend_Click.
		/// </summary>
		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// m_sDeliveryBillID is set only by double-clicking a grid row,
			// so Update edits the last row picked that way.
			if (!string.IsNullOrEmpty(m_sDeliveryBillID))
			{
				if (this.ValidUserEnter())
				{
					string sValue = "";
					DeliveryBillArgs args = new DeliveryBillArgs();
					args.m_nFlag = 2;
					args.m_nID = Convert.ToInt32(m_sDeliveryBillID);
					args.m_dtDeliveryDate = GetDateTime(tbYearStart.Text.Trim(),tbMonthStart.Text.Trim(),tbDayStart.Text.Trim());
					sValue = tbMultipleQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsMultipleQtyNull = true;
					}
					else
					{
						args.m_dMultipleQty = Convert.ToDecimal(sValue);
						args.m_bIsMultipleQtyNull = false;
					}
					if (cbMultipleQtyUnitID.SelectedIndex < 0)
					{
						args.m_bIsMultipleQtyUnitIDNull = true;
					}
					else
					{
						args.m_nMultipleQtyUnitID = Convert.ToInt32(cbMultipleQtyUnitID.SelectedValue);
						args.m_bIsMultipleQtyUnitIDNull = false;
					}
					sValue = tbRemainderQty.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsRemainderQtyNull = true;
					}
					else
					{
						args.m_dRemainderQty = Convert.ToDecimal(sValue);
						args.m_bIsRemainderQtyNull = false;
					}
					if (cbRemainderQtyUnitID.SelectedIndex < 0)
					{
						args.m_bIsRemainderQtyUnitIDNull = true;
					}
					else
					{
						args.m_nRemainderQtyUnitID = Convert.ToInt32(cbRemainderQtyUnitID.SelectedValue);
						args.m_bIsRemainderQtyUnitIDNull = false;
					}
					sValue = tbMultiplePerCarton.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsMultiplePerCartonNull = true;
					} 
					else
					{
						args.m_dMultiplePerCarton = Convert.ToDecimal(sValue);
						args.m_bIsMultiplePerCartonNull = false;
					}
					if (cbMultiplePerCartonUnitID.SelectedIndex < 0)
					{
						args.m_bIsMultiplePerCartonUnitIDNull = true;
					}
					else
					{
						args.m_nMultiplePerCartonUnitID = Convert.ToInt32(cbMultiplePerCartonUnitID.SelectedValue);
						args.m_bIsMultiplePerCartonUnitIDNull = false;
					}
					sValue = tbMultipleCartons.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsMultipleCartonsNull = true;
					} 
					else
					{
						args.m_dMultipleCartons = Convert.ToDecimal(sValue);
						args.m_bIsMultipleCartonsNull = false;
					}
					args.m_bIsMultipleCartonsUnitIDNull = false;
					args.m_nMultipleCartonsUnitID = 21; 
					args.m_sMultipleCartonNo = tbMultipleCartonNo.Text.Trim();
					sValue = tbRemainderPerCarton.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsRemainderPerCartonNull = true;
					}
					else
					{
						args.m_dRemainderPerCarton = Convert.ToDecimal(sValue);
						args.m_bIsRemainderPerCartonNull = false;
					}
					if (cbRemainderPerCartonUnitID.SelectedIndex < 0)
					{
						args.m_bIsRemainderPerCartonUnitIDNull = true;
					}
					else
					{
						args.m_nRemainderPerCartonUnitID = Convert.ToInt32(cbRemainderPerCartonUnitID.SelectedValue);
						args.m_bIsRemainderPerCartonUnitIDNull = false;
					}
					sValue = tbRemainderCartons.Text.Trim();
					if (string.IsNullOrEmpty(sValue))
					{
						args.m_bIsRemainderCartonsNull = true;
					} 
					else
					{
						args.m_dRemainderCartons = Convert.ToDecimal(sValue);
						args.m_bIsRemainderCartonsNull = false;
					}
					args.m_bIsRemainderCartonsUnitIDNull = false;
					args.m_nRemainderCartonsUnitID = 21; 
					args.m_sRemainderCartonNo = tbRemainderCartonNo.Text.Trim();
					args.m_sReceiver = tbReceiver.Text.Trim();
					args.m_sRemarks = tbRemarks.Text.Trim();
					// The selection is dropped and Update disabled as soon as the request is sent,
					// without waiting for the reply, so a second Update needs a new double-click.
					Manager.CmdSet.Web_PdaSaveWorkOrderDeliveryBill(this.Handle, args);
					m_sDeliveryBillID = "";
					btnUpdate.Enabled = false;
				}
			}
			else
			{
				this.ShowError("請先選擇一條記錄以進行修改！");
				// Moves the user to the list tab so a row can be chosen.
				tcDeliveryBillList.SelectedIndex = 3;
			}
		}

		/// <summary>
		/// Enter in the receiver box moves focus to remarks.
		/// </summary>
		private void tbReceiver_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				tbRemarks.Focus();
			}
		}

		/// <summary>
		/// Enter moves focus through the quantity fields in order. A blank quantity skips its unit
		/// combo, an invalid number keeps focus and selects the text, and a valid one moves to its
		/// unit combo.
		/// </summary>
		private void tbMultipleQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string sValue = tbMultipleQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					// 2012-6-3 整數數量可以為空
					tbRemainderQty.Focus();
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						this.ShowError("請輸入正確的整數數量！");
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

		/// <summary>
		/// Enter on a unit combo moves on only when a unit is selected. Otherwise it shows the
		/// error and keeps focus there.
		/// </summary>
		private void cbMultipleQtyUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if(cbMultipleQtyUnitID.SelectedIndex<0){
					this.ShowError("請選擇整數數量單位！");
					cbMultipleQtyUnitID.Focus();
				}
				else
				{
					tbRemainderQty.Focus();
				}
			}
		}

		private void tbRemainderQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string sValue = tbRemainderQty.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					// 2012-6-3 余數數量可以為空
					tbMultiplePerCarton.Focus();
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						this.ShowError("請輸入正確的散數數量！");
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

		private void cbRemainderQtyUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if(cbRemainderQtyUnitID.SelectedIndex<0){
					this.ShowError("請選擇散數數量單位！");
					cbRemainderQtyUnitID.Focus();
				}
				else
				{
					tbMultiplePerCarton.Focus();
				}
			}
		}

		/// <summary>
		/// A blank whole-carton count jumps straight to the tail-carton fields and skips this
		/// group's unit and count.
		/// </summary>
		private void tbMultiplePerCarton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string sValue = tbMultiplePerCarton.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					tbRemainderPerCarton.Focus();
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						this.ShowError("請輸入正確的整箱每箱數量！");
						tbMultiplePerCarton.Focus();
						tbMultiplePerCarton.SelectAll();
					}
					else
					{
						cbMultiplePerCartonUnitID.Focus();
					}
				}
			}
		}

		private void cbMultiplePerCartonUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if(cbMultiplePerCartonUnitID.SelectedIndex<0){
					this.ShowError("請選擇整箱每箱數量單位！");
					cbMultiplePerCartonUnitID.Focus();
				}
				else
				{
					tbMultipleCartons.Focus();
				}
			}
		}

		/// <summary>
		/// Enter with a blank count jumps to the tail-carton field. An invalid count keeps focus
		/// with its text selected, and a valid count leaves focus in place.
		/// </summary>
		private void tbMultipleCartons_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string sValue = tbMultipleCartons.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					tbRemainderPerCarton.Focus();
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						this.ShowError("請輸入正確的整箱箱數！");
						tbMultipleCartons.Focus();
						tbMultipleCartons.SelectAll();
					}
				}
			}
		}

		/// <summary>
		/// Enter always moves to the tail unit combo, whether the field is blank or holds a valid
		/// number. Only an invalid number keeps focus.
		/// </summary>
		private void tbRemainderPerCarton_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string sValue = tbRemainderPerCarton.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					cbRemainderPerCartonUnitID.Focus();
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						this.ShowError("請輸入正確的尾箱每箱數量！");
						tbRemainderPerCarton.Focus();
						tbRemainderPerCarton.SelectAll();
					}
					else
					{
						cbRemainderPerCartonUnitID.Focus();
					}
				}
			}
		}

		private void cbRemainderPerCartonUnitID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if(cbRemainderPerCartonUnitID.SelectedIndex<0){
					this.ShowError("請選擇尾箱每箱數量單位！");
					cbRemainderPerCartonUnitID.Focus();
				}
				else
				{
					tbRemainderCartons.Focus();
				}
			}
		}

		/// <summary>
		/// A blank tail-carton count moves focus back up to the whole-carton number. A non-blank
		/// count only gets the decimal check.
		/// </summary>
		private void tbRemainderCartons_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				string sValue = tbRemainderCartons.Text.Trim();
				if (string.IsNullOrEmpty(sValue))
				{
					tbMultipleCartonNo.Focus();
				}
				else
				{
					if (!ValidDecimal(sValue))
					{
						this.ShowError("請輸入正確的尾箱箱數！");
						tbRemainderCartons.Focus();
						tbRemainderCartons.SelectAll();
					}
				}
			}
		}

		/// <summary>
		/// The carton-number boxes have no checks on Enter. They only pass focus on toward remarks.
		/// </summary>
		private void tbMultipleCartonNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				tbRemainderCartonNo.Focus();
			}
		}

		private void tbRemainderCartonNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				tbRemarks.Focus();
			}
		}

		/// <summary>
		/// The date boxes chain year to month to day to receiver. A rejected part shows its error
		/// and keeps focus in its own box.
		/// </summary>
		private void tbYearStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if (e.KeyChar == '\r')
			{					
				if(ValidYear(tbYearStart.Text.Trim())){
					tbMonthStart.Focus();
				}
				else
				{
					this.ShowError("請輸入正確的年份，只能是最近兩年！");
					tbYearStart.Focus();
				}
			}
		}

		private void tbMonthStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if (e.KeyChar == '\r')
			{	
				if(ValidMonth(tbMonthStart.Text.Trim())){
					tbDayStart.Focus();
				}
				else
				{
					this.ShowError("請輸入正確的月份！");
					tbMonthStart.Focus();
				}
			}
		}

		private void tbDayStart_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{	
			if (e.KeyChar == '\r')
			{	
				// The day is checked against the year and month boxes as entered, so its result
				// depends on both earlier parts.
				if(ValidDay(tbYearStart.Text.Trim(),tbMonthStart.Text.Trim(),tbDayStart.Text.Trim())){
					tbReceiver.Focus();
				}
				else
				{
					this.ShowError("請輸入正確的日期！");
					tbDayStart.Focus();
				}
			}
		}
		#endregion

		#region 窗體清理

		/// <summary>
		/// Disposes the designer's component container before the base form releases its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗體設計器產生的代碼
		/// <summary>
		/// Builds and lays out the controls and wires every handler used above, including
		/// OnThreadWebResult for the web replies. The date texts set here are replaced by
		/// ClearControl when the constructor runs.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeliveryBill));
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAppend = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbWorkOrder = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.tcDeliveryBillList = new System.Windows.Forms.TabControl();
			this.tpDeliveryBill = new System.Windows.Forms.TabPage();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tbRemainderCartonNo = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tbMultipleCartonNo = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tbRemainderCartons = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tbRemainderPerCarton = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cbRemainderPerCartonUnitID = new System.Windows.Forms.ComboBox();
			this.tbMultipleCartons = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbMultiplePerCarton = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbMultiplePerCartonUnitID = new System.Windows.Forms.ComboBox();
			this.tbRemainderQty = new System.Windows.Forms.TextBox();
			this.cbRemainderQtyUnitID = new System.Windows.Forms.ComboBox();
			this.tbMultipleQty = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbMultipleQtyUnitID = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tpDeliveryBillB = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.tbDayStart = new System.Windows.Forms.TextBox();
			this.tbMonthStart = new System.Windows.Forms.TextBox();
			this.tbYearStart = new System.Windows.Forms.TextBox();
			this.tbRemarks = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tbReceiver = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tpDeliveryBillList = new System.Windows.Forms.TabPage();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblMasterNo = new System.Windows.Forms.Label();
			this.lblMaterial = new System.Windows.Forms.Label();
			this.lblOrderNo = new System.Windows.Forms.Label();
			this.tpList = new System.Windows.Forms.TabPage();
			this.dgData = new System.Windows.Forms.DataGrid();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tcDeliveryBillList.SuspendLayout();
			this.tpDeliveryBill.SuspendLayout();
			this.tpDeliveryBillB.SuspendLayout();
			this.tpDeliveryBillList.SuspendLayout();
			this.tpList.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.panel2.Controls.Add(this.btnExit);
			this.panel2.Controls.Add(this.btnAppend);
			this.panel2.Controls.Add(this.btnUpdate);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 244);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(238, 25);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnExit.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnExit.Location = new System.Drawing.Point(174, 3);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(60, 20);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "退出";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnAppend
			// 
			this.btnAppend.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnAppend.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnAppend.Location = new System.Drawing.Point(4, 3);
			this.btnAppend.Name = "btnAppend";
			this.btnAppend.Size = new System.Drawing.Size(60, 20);
			this.btnAppend.TabIndex = 162;
			this.btnAppend.Text = "增加";
			this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnUpdate.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnUpdate.Location = new System.Drawing.Point(89, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(60, 20);
			this.btnUpdate.TabIndex = 171;
			this.btnUpdate.Text = "修改";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(3, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.Text = "工作單號";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.panel1.Controls.Add(this.cbWorkOrder);
			this.panel1.Controls.Add(this.btnSearch);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(238, 27);
			// 
			// cbWorkOrder
			// 
			this.cbWorkOrder.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbWorkOrder.Location = new System.Drawing.Point(76, 2);
			this.cbWorkOrder.Name = "cbWorkOrder";
			this.cbWorkOrder.Size = new System.Drawing.Size(132, 23);
			this.cbWorkOrder.TabIndex = 148;
			this.cbWorkOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWorkOrder_KeyPress);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnSearch.Location = new System.Drawing.Point(209, 2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(25, 23);
			this.btnSearch.TabIndex = 10;
			this.btnSearch.Text = "...";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// tcDeliveryBillList
			// 
			this.tcDeliveryBillList.Controls.Add(this.tpDeliveryBill);
			this.tcDeliveryBillList.Controls.Add(this.tpDeliveryBillB);
			this.tcDeliveryBillList.Controls.Add(this.tpDeliveryBillList);
			this.tcDeliveryBillList.Controls.Add(this.tpList);
			this.tcDeliveryBillList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcDeliveryBillList.Location = new System.Drawing.Point(0, 27);
			this.tcDeliveryBillList.Name = "tcDeliveryBillList";
			this.tcDeliveryBillList.SelectedIndex = 0;
			this.tcDeliveryBillList.Size = new System.Drawing.Size(238, 217);
			this.tcDeliveryBillList.TabIndex = 3;
			// 
			// tpDeliveryBill
			// 
			this.tpDeliveryBill.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpDeliveryBill.Controls.Add(this.label18);
			this.tpDeliveryBill.Controls.Add(this.label17);
			this.tpDeliveryBill.Controls.Add(this.tbRemainderCartonNo);
			this.tpDeliveryBill.Controls.Add(this.label16);
			this.tpDeliveryBill.Controls.Add(this.tbMultipleCartonNo);
			this.tpDeliveryBill.Controls.Add(this.label15);
			this.tpDeliveryBill.Controls.Add(this.tbRemainderCartons);
			this.tpDeliveryBill.Controls.Add(this.label13);
			this.tpDeliveryBill.Controls.Add(this.tbRemainderPerCarton);
			this.tpDeliveryBill.Controls.Add(this.label14);
			this.tpDeliveryBill.Controls.Add(this.cbRemainderPerCartonUnitID);
			this.tpDeliveryBill.Controls.Add(this.tbMultipleCartons);
			this.tpDeliveryBill.Controls.Add(this.label12);
			this.tpDeliveryBill.Controls.Add(this.tbMultiplePerCarton);
			this.tpDeliveryBill.Controls.Add(this.label11);
			this.tpDeliveryBill.Controls.Add(this.cbMultiplePerCartonUnitID);
			this.tpDeliveryBill.Controls.Add(this.tbRemainderQty);
			this.tpDeliveryBill.Controls.Add(this.cbRemainderQtyUnitID);
			this.tpDeliveryBill.Controls.Add(this.tbMultipleQty);
			this.tpDeliveryBill.Controls.Add(this.label9);
			this.tpDeliveryBill.Controls.Add(this.cbMultipleQtyUnitID);
			this.tpDeliveryBill.Controls.Add(this.label10);
			this.tpDeliveryBill.Location = new System.Drawing.Point(4, 25);
			this.tpDeliveryBill.Name = "tpDeliveryBill";
			this.tpDeliveryBill.Size = new System.Drawing.Size(230, 188);
			this.tpDeliveryBill.Text = "送貨單";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label18.Location = new System.Drawing.Point(214, 104);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(18, 20);
			this.label18.Text = "箱";
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label17.Location = new System.Drawing.Point(214, 73);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(18, 20);
			this.label17.Text = "箱";
			// 
			// tbRemainderCartonNo
			// 
			this.tbRemainderCartonNo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbRemainderCartonNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbRemainderCartonNo.Location = new System.Drawing.Point(68, 162);
			this.tbRemainderCartonNo.Name = "tbRemainderCartonNo";
			this.tbRemainderCartonNo.Size = new System.Drawing.Size(58, 23);
			this.tbRemainderCartonNo.TabIndex = 274;
			this.tbRemainderCartonNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRemainderCartonNo_KeyPress);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label16.Location = new System.Drawing.Point(-1, 166);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(85, 20);
			this.label16.Text = "尾數箱號";
			// 
			// tbMultipleCartonNo
			// 
			this.tbMultipleCartonNo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMultipleCartonNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMultipleCartonNo.Location = new System.Drawing.Point(68, 131);
			this.tbMultipleCartonNo.Name = "tbMultipleCartonNo";
			this.tbMultipleCartonNo.Size = new System.Drawing.Size(58, 23);
			this.tbMultipleCartonNo.TabIndex = 271;
			this.tbMultipleCartonNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMultipleCartonNo_KeyPress);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label15.Location = new System.Drawing.Point(0, 135);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(85, 20);
			this.label15.Text = "整數箱號";
			// 
			// tbRemainderCartons
			// 
			this.tbRemainderCartons.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbRemainderCartons.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbRemainderCartons.Location = new System.Drawing.Point(186, 100);
			this.tbRemainderCartons.Name = "tbRemainderCartons";
			this.tbRemainderCartons.Size = new System.Drawing.Size(28, 23);
			this.tbRemainderCartons.TabIndex = 267;
			this.tbRemainderCartons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRemainderCartons_KeyPress);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label13.Location = new System.Drawing.Point(168, 104);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(18, 20);
			this.label13.Text = "共";
			// 
			// tbRemainderPerCarton
			// 
			this.tbRemainderPerCarton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbRemainderPerCarton.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbRemainderPerCarton.Location = new System.Drawing.Point(68, 100);
			this.tbRemainderPerCarton.Name = "tbRemainderPerCarton";
			this.tbRemainderPerCarton.Size = new System.Drawing.Size(43, 23);
			this.tbRemainderPerCarton.TabIndex = 266;
			this.tbRemainderPerCarton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRemainderPerCarton_KeyPress);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label14.Location = new System.Drawing.Point(0, 104);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(85, 20);
			this.label14.Text = "尾箱每箱";
			// 
			// cbRemainderPerCartonUnitID
			// 
			this.cbRemainderPerCartonUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbRemainderPerCartonUnitID.Location = new System.Drawing.Point(110, 100);
			this.cbRemainderPerCartonUnitID.Name = "cbRemainderPerCartonUnitID";
			this.cbRemainderPerCartonUnitID.Size = new System.Drawing.Size(60, 23);
			this.cbRemainderPerCartonUnitID.TabIndex = 265;
			this.cbRemainderPerCartonUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbRemainderPerCartonUnitID_KeyPress);
			// 
			// tbMultipleCartons
			// 
			this.tbMultipleCartons.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMultipleCartons.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMultipleCartons.Location = new System.Drawing.Point(186, 69);
			this.tbMultipleCartons.Name = "tbMultipleCartons";
			this.tbMultipleCartons.Size = new System.Drawing.Size(28, 23);
			this.tbMultipleCartons.TabIndex = 261;
			this.tbMultipleCartons.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMultipleCartons_KeyPress);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(168, 73);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(18, 20);
			this.label12.Text = "共";
			// 
			// tbMultiplePerCarton
			// 
			this.tbMultiplePerCarton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMultiplePerCarton.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMultiplePerCarton.Location = new System.Drawing.Point(68, 69);
			this.tbMultiplePerCarton.Name = "tbMultiplePerCarton";
			this.tbMultiplePerCarton.Size = new System.Drawing.Size(43, 23);
			this.tbMultiplePerCarton.TabIndex = 258;
			this.tbMultiplePerCarton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMultiplePerCarton_KeyPress);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label11.Location = new System.Drawing.Point(0, 73);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(85, 20);
			this.label11.Text = "整箱每箱";
			// 
			// cbMultiplePerCartonUnitID
			// 
			this.cbMultiplePerCartonUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbMultiplePerCartonUnitID.Location = new System.Drawing.Point(110, 69);
			this.cbMultiplePerCartonUnitID.Name = "cbMultiplePerCartonUnitID";
			this.cbMultiplePerCartonUnitID.Size = new System.Drawing.Size(60, 23);
			this.cbMultiplePerCartonUnitID.TabIndex = 257;
			this.cbMultiplePerCartonUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMultiplePerCartonUnitID_KeyPress);
			// 
			// tbRemainderQty
			// 
			this.tbRemainderQty.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbRemainderQty.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbRemainderQty.Location = new System.Drawing.Point(68, 38);
			this.tbRemainderQty.Name = "tbRemainderQty";
			this.tbRemainderQty.Size = new System.Drawing.Size(70, 23);
			this.tbRemainderQty.TabIndex = 253;
			this.tbRemainderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRemainderQty_KeyPress);
			// 
			// cbRemainderQtyUnitID
			// 
			this.cbRemainderQtyUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbRemainderQtyUnitID.Location = new System.Drawing.Point(138, 39);
			this.cbRemainderQtyUnitID.Name = "cbRemainderQtyUnitID";
			this.cbRemainderQtyUnitID.Size = new System.Drawing.Size(66, 23);
			this.cbRemainderQtyUnitID.TabIndex = 252;
			this.cbRemainderQtyUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbRemainderQtyUnitID_KeyPress);
			// 
			// tbMultipleQty
			// 
			this.tbMultipleQty.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMultipleQty.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMultipleQty.Location = new System.Drawing.Point(68, 7);
			this.tbMultipleQty.Name = "tbMultipleQty";
			this.tbMultipleQty.Size = new System.Drawing.Size(70, 23);
			this.tbMultipleQty.TabIndex = 251;
			this.tbMultipleQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMultipleQty_KeyPress);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label9.Location = new System.Drawing.Point(0, 11);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(85, 20);
			this.label9.Text = "整數數量";
			// 
			// cbMultipleQtyUnitID
			// 
			this.cbMultipleQtyUnitID.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.cbMultipleQtyUnitID.Location = new System.Drawing.Point(138, 7);
			this.cbMultipleQtyUnitID.Name = "cbMultipleQtyUnitID";
			this.cbMultipleQtyUnitID.Size = new System.Drawing.Size(66, 23);
			this.cbMultipleQtyUnitID.TabIndex = 250;
			this.cbMultipleQtyUnitID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMultipleQtyUnitID_KeyPress);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label10.Location = new System.Drawing.Point(0, 42);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(85, 20);
			this.label10.Text = "卷數數量";
			// 
			// tpDeliveryBillB
			// 
			this.tpDeliveryBillB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpDeliveryBillB.Controls.Add(this.label2);
			this.tpDeliveryBillB.Controls.Add(this.label19);
			this.tpDeliveryBillB.Controls.Add(this.label20);
			this.tpDeliveryBillB.Controls.Add(this.tbDayStart);
			this.tpDeliveryBillB.Controls.Add(this.tbMonthStart);
			this.tpDeliveryBillB.Controls.Add(this.tbYearStart);
			this.tpDeliveryBillB.Controls.Add(this.tbRemarks);
			this.tpDeliveryBillB.Controls.Add(this.label7);
			this.tpDeliveryBillB.Controls.Add(this.tbReceiver);
			this.tpDeliveryBillB.Controls.Add(this.label6);
			this.tpDeliveryBillB.Controls.Add(this.label8);
			this.tpDeliveryBillB.Location = new System.Drawing.Point(4, 25);
			this.tpDeliveryBillB.Name = "tpDeliveryBillB";
			this.tpDeliveryBillB.Size = new System.Drawing.Size(230, 188);
			this.tpDeliveryBillB.Text = "送貨單二";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(200, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 20);
			this.label2.Text = "日";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label19.Location = new System.Drawing.Point(148, 8);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(19, 20);
			this.label19.Text = "月";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label20.Location = new System.Drawing.Point(98, 8);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(19, 20);
			this.label20.Text = "年";
			// 
			// tbDayStart
			// 
			this.tbDayStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbDayStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbDayStart.Location = new System.Drawing.Point(170, 5);
			this.tbDayStart.Name = "tbDayStart";
			this.tbDayStart.Size = new System.Drawing.Size(26, 23);
			this.tbDayStart.TabIndex = 253;
			this.tbDayStart.Text = "20";
			this.tbDayStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDayStart_KeyPress);
			// 
			// tbMonthStart
			// 
			this.tbMonthStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbMonthStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbMonthStart.Location = new System.Drawing.Point(120, 5);
			this.tbMonthStart.Name = "tbMonthStart";
			this.tbMonthStart.Size = new System.Drawing.Size(26, 23);
			this.tbMonthStart.TabIndex = 252;
			this.tbMonthStart.Text = "01";
			this.tbMonthStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMonthStart_KeyPress);
			// 
			// tbYearStart
			// 
			this.tbYearStart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbYearStart.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbYearStart.Location = new System.Drawing.Point(58, 5);
			this.tbYearStart.Name = "tbYearStart";
			this.tbYearStart.Size = new System.Drawing.Size(39, 23);
			this.tbYearStart.TabIndex = 251;
			this.tbYearStart.Text = "2018";
			this.tbYearStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbYearStart_KeyPress);
			// 
			// tbRemarks
			// 
			this.tbRemarks.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbRemarks.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbRemarks.Location = new System.Drawing.Point(58, 65);
			this.tbRemarks.Name = "tbRemarks";
			this.tbRemarks.Size = new System.Drawing.Size(169, 23);
			this.tbRemarks.TabIndex = 246;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(1, 68);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 20);
			this.label7.Text = "備注";
			// 
			// tbReceiver
			// 
			this.tbReceiver.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tbReceiver.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.tbReceiver.Location = new System.Drawing.Point(58, 35);
			this.tbReceiver.Name = "tbReceiver";
			this.tbReceiver.Size = new System.Drawing.Size(88, 23);
			this.tbReceiver.TabIndex = 242;
			this.tbReceiver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbReceiver_KeyPress);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(1, 38);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 20);
			this.label6.Text = "收貨人";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.label8.Location = new System.Drawing.Point(1, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 20);
			this.label8.Text = "日期";
			// 
			// tpDeliveryBillList
			// 
			this.tpDeliveryBillList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.tpDeliveryBillList.Controls.Add(this.lblWidth);
			this.tpDeliveryBillList.Controls.Add(this.lblHeight);
			this.tpDeliveryBillList.Controls.Add(this.lblMasterNo);
			this.tpDeliveryBillList.Controls.Add(this.lblMaterial);
			this.tpDeliveryBillList.Controls.Add(this.lblOrderNo);
			this.tpDeliveryBillList.Location = new System.Drawing.Point(4, 25);
			this.tpDeliveryBillList.Name = "tpDeliveryBillList";
			this.tpDeliveryBillList.Size = new System.Drawing.Size(230, 188);
			this.tpDeliveryBillList.Text = "訂單";
			// 
			// lblWidth
			// 
			this.lblWidth.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblWidth.Location = new System.Drawing.Point(1, 85);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(226, 20);
			this.lblWidth.Text = "闊度：";
			// 
			// lblHeight
			// 
			this.lblHeight.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblHeight.Location = new System.Drawing.Point(1, 111);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(226, 20);
			this.lblHeight.Text = "高度：";
			// 
			// lblMasterNo
			// 
			this.lblMasterNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblMasterNo.Location = new System.Drawing.Point(1, 59);
			this.lblMasterNo.Name = "lblMasterNo";
			this.lblMasterNo.Size = new System.Drawing.Size(226, 20);
			this.lblMasterNo.Text = "Master NO：";
			// 
			// lblMaterial
			// 
			this.lblMaterial.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblMaterial.Location = new System.Drawing.Point(1, 33);
			this.lblMaterial.Name = "lblMaterial";
			this.lblMaterial.Size = new System.Drawing.Size(226, 20);
			this.lblMaterial.Text = "物料：";
			// 
			// lblOrderNo
			// 
			this.lblOrderNo.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.lblOrderNo.Location = new System.Drawing.Point(1, 7);
			this.lblOrderNo.Name = "lblOrderNo";
			this.lblOrderNo.Size = new System.Drawing.Size(226, 20);
			this.lblOrderNo.Text = "訂貨單號：";
			// 
			// tpList
			// 
			this.tpList.Controls.Add(this.dgData);
			this.tpList.Controls.Add(this.panel3);
			this.tpList.Location = new System.Drawing.Point(4, 25);
			this.tpList.Name = "tpList";
			this.tpList.Size = new System.Drawing.Size(230, 188);
			this.tpList.Text = "列表";
			// 
			// dgData
			// 
			this.dgData.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgData.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.dgData.Location = new System.Drawing.Point(0, 25);
			this.dgData.Name = "dgData";
			this.dgData.Size = new System.Drawing.Size(230, 163);
			this.dgData.TabIndex = 9;
			this.dgData.DoubleClick += new System.EventHandler(this.dgData_DoubleClick);
			this.dgData.CurrentCellChanged += new System.EventHandler(this.dgData_CurrentCellChanged);
			this.dgData.GotFocus += new System.EventHandler(this.dgData_GotFocus);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.panel3.Controls.Add(this.btnDelete);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(230, 25);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.btnDelete.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular);
			this.btnDelete.Location = new System.Drawing.Point(169, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 20);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "刪除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(-1, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(159, 20);
			this.label3.Text = "送貨單號:";
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.textBox1.Location = new System.Drawing.Point(63, 28);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(186, 23);
			this.textBox1.TabIndex = 230;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(-2, 30);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 20);
			this.label4.Text = "送貨日期";
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.textBox2.Location = new System.Drawing.Point(40, 127);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(132, 23);
			this.textBox2.TabIndex = 155;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(2, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 20);
			this.label5.Text = "備注";
			// 
			// FrmDeliveryBill
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(238, 269);
			this.Controls.Add(this.tcDeliveryBillList);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmDeliveryBill";
			this.Text = "送貨單";
			this.Closed += new System.EventHandler(this.FrmDeliveryBill_Closed);
			this.Load += new System.EventHandler(this.FrmDeliveryBill_Load);
			this.OnThreadWebResult += new RenriRo.MES.Handheld.SystemLayer.ThreadWebResult(this.FrmDeliveryBill_OnThreadWebResult);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmDeliveryBill_Closing);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tcDeliveryBillList.ResumeLayout(false);
			this.tpDeliveryBill.ResumeLayout(false);
			this.tpDeliveryBillB.ResumeLayout(false);
			this.tpDeliveryBillList.ResumeLayout(false);
			this.tpList.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
