/*
 * Serves work order records for a manufacturing database. It supplies the list and single-record
 * SQL to the DataTableBase pipeline, fills WorkOrderArgs from a fetched row, inserts and updates
 * orders, and guards their deletion. An insert copies the master file's process and machine rows
 * into WorkOrderProcess inside one transaction. A second group of public methods feeds PC screens:
 * it returns production-stage tables, saves material plan, material issue and material cut rows,
 * and builds a signage table whose status cells come from private helpers. Methods that use
 * m_dbSqlServer set its connection string first, and the signage helpers rely on PcGetSignage
 * having already done so.
 */
namespace RenriRo.MES.Server.Logic.DataBase.WorkFlow
{
    #region uses

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using RenriRo.MES.Server.Pub.DataBase;
    using RenriRo.MES.Server.Logic.Args;
    using Common.DataBase;
    using RenriRo.MES.Server.Pub.Args;
    using SelmeVel.PublicClass;

    #endregion//uses

    /// <summary>
    /// The overrides and public methods take their input from base.Args and report through it, in
    /// ReturnMsg, OperatorResult, ReturnData or DS. Callers must set Args to the matching args type
    /// before calling. The casts to WorkOrderArgs, MaterialPlanArgs, MaterialOutArgs or
    /// MaterialCutArgs throw InvalidCastException on any other type.
    /// </summary>
    public class WorkOrderManager : DataTableBase
    {
        #region DbSqlServer
        /// <summary>
        /// A second database helper, separate from the base class's SqlDB, used by the insert,
        /// update, process lookup and signage code. NewUserData, UpdateUserData,
        /// GetWorkOrderProcess and PcGetSignage reassign its connection string from the web user
        /// config at their start. The private status helpers use it without setting it, so they
        /// depend on being called after one of those methods.
        /// </summary>
        private DbSqlServer m_dbSqlServer = new DbSqlServer();
        #endregion//DbSqlServer

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sqlDB">DataObject</param>		
        public WorkOrderManager(DataObject sqlDB, ref ArgsBase argsBase)
            : base(sqlDB, ref argsBase)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>				
        public WorkOrderManager()
        {           
        }


        #region Protected method
        /// <summary>
        /// BeforeGetData
        /// </summary>
        /// <param name="SQLStatement"></param>
        /// <param name="ErrorMsg"></param>
        /// <returns></returns>
        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            #region 以後根據條件來增加Where子句等，主要用於特殊情況或正統的多張表的情況
            // Builds the grid query for the work order list. Each quantity is cast to text and
            // joined with its unit name from its own alias of Units, so 500 with a unit named "m"
            // reads "500 m". Under SQL Server's default NULL concatenation, a missing value or
            // unit blanks the whole cell. The LEFT JOINs keep orders whose master file, units or
            // user row is absent. WorkOrderType 1, 2 and 3 become production, QC plus packing, and
            // packing labels, and any other value gives NULL.
            try
            {
                SQLStatement = "SELECT "
                    + "wo.ID 序號,"
                    + "wo.WorkOrderNo 工作單號,"
                    + "CASE wo.WorkOrderType WHEN '1' THEN '生產' WHEN '2' THEN 'QC+包裝' WHEN '3' THEN '包裝' END 類型,"
                     + "wo.WorkOrderDate 日期,"
                     + "mf.MasterFileNo 'Master File 編號',"
                     + "wo.CustomerNo 'Cust. Ref No',"
                     + "wo.CustomerOrderNo 訂貨單號,"
                     + "cast(wo.OrderQuantity as nvarchar )+' '+a.UnitName 訂貨數量,"
                     + "cast(wo.LabelWidth as nvarchar )+' '+b.UnitName 闊度,"
                     + "cast(wo.LabelHeight as nvarchar )+' '+c.UnitName 高度,"
                     + "wo.MaterialID 物料編碼,"
                     + "cast(wo.SpotInventory as nvarchar )+' '+d.UnitName 現貨數量,"
                     + "wo.SpotPosition 位置,"
                     + "cast(wo.Quantity as nvarchar )+' '+e.UnitName 數量,"
                     + "cast(wo.MachineQuantity as nvarchar )+' '+f.UnitName 車頭數量,"
                    + "dbo.GetWorkOrderMouldCavity(wo.ID) 模腔數, "
                    + "wo.ExpectedTime 機臺和訂單預計生產工時數,"
                     + "wo.Remarks ,"
                     + "wu.UserName 錄入員,"
                     + "wo.OperateTime 錄入時間 "
                     + "FROM "
                     + "WorkOrder wo WITH(NOLOCK) "
                     + "LEFT JOIN MasterFile mf WITH(NOLOCK) ON mf.ID=wo.MasterFileID "
                     + "LEFT JOIN Units a WITH(NOLOCK) ON a.ID=wo.OrderQuantityUnitID "
                     + "LEFT JOIN Units b WITH(NOLOCK) ON b.ID=wo.WidthUnitID "
                     + "LEFT JOIN Units c WITH(NOLOCK) ON c.ID=wo.HeightUnitID "
                     + "LEFT JOIN Units d WITH(NOLOCK) ON d.ID=wo.SpotInventoryUnitID "
                     + "LEFT JOIN Units e WITH(NOLOCK) ON e.ID=wo.QuantityUnitID "
                     + "LEFT JOIN Units f WITH(NOLOCK) ON f.ID=wo.MachineQuantityUnitID "
                     + "LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=wo.OperateUserID ";

                //如果有条件参数，用WHERE子句加上去
                if (base.Args.ValueString != string.Empty)
                {
                    // ValueString is inserted verbatim as the filter and wrapped in parentheses.
                    // For example, "wo.WorkOrderType=1" produces "... WHERE (wo.WorkOrderType=1)
                    // ORDER BY wo.WorkOrderDate DESC". An empty string adds no WHERE clause. The
                    // filter text must use the aliases declared above: wo, mf, a to f, and wu.
                    SQLStatement = string.Format("{0} WHERE ({1})", SQLStatement, base.Args.ValueString);
                }
                // ORDER BY must follow the optional WHERE, which is why it is appended last; the
                // newest work order dates come first.
                SQLStatement = SQLStatement + " ORDER BY wo.WorkOrderDate DESC";
                return true;

            }
            catch (System.Exception e)
            {
                // Any exception while building the text is reported through ErrorMsg with a false
                // return, the same convention the other Before and After hooks follow.
                ErrorMsg = e.Message;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// BeforeGetOneData
        /// </summary>
        /// <param name="SQLStatement"></param>
        /// <param name="ErrorMsg"></param>
        /// <returns></returns>
        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            #region 在取单一的数据之前，这里用于加一些根据条件来确定的需要，默认的方法不作修改
            // The cast sits outside the try, so Args of another type throws out of the method
            // instead of filling ErrorMsg.
            WorkOrderArgs workOrderArgs = (WorkOrderArgs)base.Args;
            try
            {
                // Selects the raw WorkOrder columns, with unit IDs instead of unit names, so
                // AfterGetOneData can copy them into WorkOrderArgs field by field. That method
                // reads every column here by name, so the two lists must change together.
                string SQLStatementSource = "SELECT wo.ID "
                + ",wo.WorkOrderNo "
                + ",wo.WorkOrderType "
                + ",wo.WorkOrderDate "
                + ",wo.MasterFileID "
                + ",wo.CustomerNo "
                + ",wo.CustomerOrderNo "
                + ",wo.OrderQuantity "
                + ",wo.OrderQuantityUnitID "
                + ",wo.LabelWidth "
                + ",wo.WidthUnitID "
                + ",wo.LabelHeight "
                + ",wo.HeightUnitID "
                + ",wo.MaterialID"
                + ", wo.SpotInventory "
                + ",wo.SpotInventoryUnitID "
                + ",wo.SpotPosition "
                + ",wo.Quantity "
                + ",wo.QuantityUnitID "
                + ",wo.MachineQuantity "
                + ",wo.MachineQuantityUnitID "
                + ",wo.MouldCavityA"
                + ", wo.MouldCavityB"
                + ", wo.ExpectedTime"
                + ", wo.Remarks "
                + ",wo.OperateUserID "
                + ",wo.OperateTime "
                + "FROM WorkOrder wo WITH(NOLOCK) "
                + "WHERE ID='{0}'";

                // The ID is placed inside quotes, so ID 42 yields WHERE ID='42' and the server
                // converts the quoted literal for the comparison.
                SQLStatement = string.Format(SQLStatementSource, workOrderArgs.m_nID);
                return true;
            }
            catch (System.Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// AfterGetOneData
        /// </summary>
        /// <param name="drData"></param>
        /// <param name="ErrorMsg"></param>
        /// <returns></returns>
        protected override bool AfterGetOneData(DataRow drData, ref string ErrorMsg)
        {
            #region 再获取一条数据之后，是需要格式化数据以便交给客户端处理时使用
            // Copies the row fetched by BeforeGetOneData's query into WorkOrderArgs, then loads
            // the order's machine and process links. Some columns are read without a null check:
            // ID, WorkOrderType, MasterFileID, OrderQuantity, OrderQuantityUnitID, OperateUserID
            // and the two dates. These must be non-null, because Convert on DBNull throws
            // InvalidCastException, which the catch turns into ErrorMsg and false.
            WorkOrderArgs workOrderArgs = (WorkOrderArgs)base.Args;
            DataTable machinesDataTable = null;
            string strSQL = "";
            // Both link lookups format the order's integer ID straight into the text, for example
            // WHERE WorkOrderID=42, reading WorkOrderMachines and WorkOrderProcess respectively.
            string strSQLSourceMachines = "SELECT wom.WorkOrderID "
                + ",wom.MachineID "
                + "FROM WorkOrderMachines wom WITH(NOLOCK) "
                + "WHERE WorkOrderID={0}";

            string strSQLSourceProcess = "SELECT wop.WorkOrderID "
                + ",wop.ProcessID "
                + "FROM WorkOrderProcess wop WITH(NOLOCK) "
                + "WHERE WorkOrderID={0}";

            try
            {
                workOrderArgs.m_nID = System.Convert.ToInt32(drData["ID"]);
                workOrderArgs.m_sWorkOrderNo = drData["WorkOrderNo"].ToString();
                workOrderArgs.m_nWorkOrderType = System.Convert.ToInt32(drData["WorkOrderType"]);
                workOrderArgs.m_dtWorkOrderDate = System.Convert.ToDateTime(drData["WorkOrderDate"]);
                workOrderArgs.m_nMasterFileID = System.Convert.ToInt32(drData["MasterFileID"]);
                workOrderArgs.m_sCustomerNo = drData["CustomerNo"].ToString();
                workOrderArgs.m_sCustomerOrderNo = drData["CustomerOrderNo"].ToString();
                workOrderArgs.m_dOrderQuantity = Convert.ToDecimal(drData["OrderQuantity"]);
                workOrderArgs.m_nOrderQuantityUnitID = System.Convert.ToInt32(drData["OrderQuantityUnitID"]);

                // Each nullable column sets a paired m_bIs...Null flag instead of a value. When a
                // flag is true the value field keeps whatever it held before. NewUserData and
                // UpdateUserData read the same flags to write DBNull back.
                if (base.IsDBNull(drData["LabelWidth"]))
                {
                    workOrderArgs.m_bIsLabelWidthNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsLabelWidthNull = false;
                    workOrderArgs.m_dLabelWidth = Convert.ToDecimal(drData["LabelWidth"]);
                }
                if (base.IsDBNull(drData["WidthUnitID"]))
                {
                    workOrderArgs.m_bIsWidthUnitIDNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsWidthUnitIDNull = false;
                    workOrderArgs.m_nWidthUnitID = System.Convert.ToInt32(drData["WidthUnitID"]);
                }

                if (base.IsDBNull(drData["LabelHeight"]))
                {
                    workOrderArgs.m_bIsLabelHeightNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsLabelHeightNull = false;
                    workOrderArgs.m_dLabelHeight = Convert.ToDecimal(drData["LabelHeight"]);
                }
                if (base.IsDBNull(drData["HeightUnitID"]))
                {
                    workOrderArgs.m_bIsHeightUnitIDNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsHeightUnitIDNull = false;
                    workOrderArgs.m_nHeightUnitID = Convert.ToInt32(drData["HeightUnitID"]);
                }
                // MaterialID goes through ToString, as do SpotPosition and Remarks below, and
                // ToString turns DBNull into an empty string. These text fields therefore load as
                // "" rather than null, and m_bIsSpotPositionNull and m_bIsRemarksNull are not
                // touched here.
                workOrderArgs.m_sMaterialID = drData["MaterialID"].ToString();

                if (base.IsDBNull(drData["SpotInventory"]))
                {
                    workOrderArgs.m_bIsSpotInventoryNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsSpotInventoryNull = false;
                    workOrderArgs.m_dSpotInventory = Convert.ToDecimal(drData["SpotInventory"]);
                }

                if (base.IsDBNull(drData["SpotInventoryUnitID"]))
                {
                    workOrderArgs.m_bIsSpotInventoryUnitIDNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsSpotInventoryUnitIDNull = false;
                    workOrderArgs.m_nSpotInventoryUnitID = Convert.ToInt32(drData["SpotInventoryUnitID"]);
                }

                workOrderArgs.m_sSpotPosition = drData["SpotPosition"].ToString();

                if (base.IsDBNull(drData["Quantity"]))
                {
                    workOrderArgs.m_bIsQuantityNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsQuantityNull = false;
                    workOrderArgs.m_dQuantity = Convert.ToDecimal(drData["Quantity"]);
                }

                if (base.IsDBNull(drData["QuantityUnitID"]))
                {
                    workOrderArgs.m_bIsQuantityUnitIDNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsQuantityUnitIDNull = false;
                    workOrderArgs.m_nQuantityUnitID = Convert.ToInt32(drData["QuantityUnitID"]);
                }

                if (base.IsDBNull(drData["MachineQuantity"]))
                {
                    workOrderArgs.m_bIsMachineQuantityNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsMachineQuantityNull = false;
                    // MachineQuantity is read as an integer, unlike the decimal quantities, so
                    // Convert.ToInt32 rounds a fractional stored value to the nearest even
                    // integer: 2.5 gives 2 and 3.5 gives 4.
                    workOrderArgs.m_nMachineQuantity = Convert.ToInt32(drData["MachineQuantity"]);
                }

                if (base.IsDBNull(drData["MachineQuantityUnitID"]))
                {
                    workOrderArgs.m_bIsMachineQuantityUnitIDNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsMachineQuantityUnitIDNull = false;
                    workOrderArgs.m_nMachineQuantityUnitID = Convert.ToInt32(drData["MachineQuantityUnitID"]);
                }

                if (base.IsDBNull(drData["MouldCavityA"]))
                {
                    workOrderArgs.m_bIsMouldCavityANull = true;
                }
                else
                {
                    workOrderArgs.m_bIsMouldCavityANull = false;
                    workOrderArgs.m_nMouldCavityA = Convert.ToInt32(drData["MouldCavityA"]);
                }

                if (base.IsDBNull(drData["MouldCavityB"]))
                {
                    workOrderArgs.m_bIsMouldCavityBNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsMouldCavityBNull = false;
                    workOrderArgs.m_nMouldCavityB = Convert.ToInt32(drData["MouldCavityB"]);
                }

                if (base.IsDBNull(drData["ExpectedTime"]))
                {
                    workOrderArgs.m_bIsExpectedTimeNull = true;
                }
                else
                {
                    workOrderArgs.m_bIsExpectedTimeNull = false;
                    workOrderArgs.m_dExpectedTime = Convert.ToDecimal(drData["ExpectedTime"]);
                }

                workOrderArgs.m_sRemarks = drData["Remarks"].ToString();
                workOrderArgs.m_nOperateUserID = System.Convert.ToInt32(drData["OperateUserID"]);
                workOrderArgs.m_dtOperateTime = System.Convert.ToDateTime(drData["OperateTime"]);


                // A fresh DataSet replaces any previous DS, so tables from an earlier load do not
                // accumulate.
                workOrderArgs.DS = new DataSet();

                strSQL = string.Format(strSQLSourceMachines, workOrderArgs.m_nID);
                // Each table is added only when its query succeeded, so clients must check that
                // "Machines" and "Process" exist before reading them. A copy is added so the
                // DataSet owns its own table rather than the instance GetDataTable returned; the
                // same variable is then reused for the process query.
                if (base.GetDataTable(out machinesDataTable, strSQL))
                {
                    machinesDataTable.TableName = "Machines";
                    workOrderArgs.DS.Tables.Add(machinesDataTable.Copy());
                }

                strSQL = string.Format(strSQLSourceProcess, workOrderArgs.m_nID);
                if (base.GetDataTable(out machinesDataTable, strSQL))
                {
                    machinesDataTable.TableName = "Process";
                    workOrderArgs.DS.Tables.Add(machinesDataTable.Copy());
                }

                return true;
            }
            catch (System.Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
            #endregion
        }

        /// <summary>
        /// NewUserData
        /// </summary>
        /// <returns></returns>
        protected override bool NewUserData()
        {
            // Creates a work order and copies its master file's process sequence. The steps run in
            // a fixed order: duplicate-number check, read MasterFileProcess, pick the new ID,
            // begin the transaction, insert WorkOrder, insert one WorkOrderProcess row per master
            // file row, then commit or roll back. The result is true only after a commit. If the
            // MasterFileProcess read fails, the method returns false and leaves OperatorResult and
            // ReturnMsg untouched.
            bool bRet = false;
            bool bRollback = false;
            WorkOrderArgs workOrderArgs = (WorkOrderArgs)base.Args;

            //使用保存订单时的数据库连接字符串
            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            // Passing true makes ExistsData look for any order with the same WorkOrderNo, since a
            // new order has no ID of its own to exclude. ExistsData also returns false when its
            // query throws.
            if( ExistsData(true) )
            {
                workOrderArgs.OperatorResult = false;
                workOrderArgs.ReturnMsg = string.Format("工作單號為：{0}的工作單已存在！", ((WorkOrderArgs)base.Args).m_sWorkOrderNo);
            }
            else
            {
                // Ordering by ProcessSerial makes the copied rows arrive in sequence. The serial
                // itself is copied too, so the stored sequence does not depend on insert order.
                string strSQL = "SELECT MasterFileID ,ProcessSerial ,ProcessID ,MachineID  FROM MasterFileProcess WITH(NOLOCK) WHERE MasterFileID=@MasterFileID ORDER BY ProcessSerial";
                SqlParameter[] paras = {
                    new SqlParameter("@MasterFileID", workOrderArgs.m_nMasterFileID)};
                SqlParameter[] Parameters;
                DataTable dtMasterFileProcess = null;
                if (m_dbSqlServer.GetDataTable(out dtMasterFileProcess, strSQL, paras))
                {
                    #region 自动生成订单主文件的工序和机台分配
                    strSQL = "INSERT INTO WorkOrder(ID,WorkOrderNo,WorkOrderType,WorkOrderDate,MasterFileID,CustomerNo,CustomerOrderNo,OrderQuantity,OrderQuantityUnitID,LabelWidth,WidthUnitID,LabelHeight,HeightUnitID,MaterialID,SpotInventory,SpotInventoryUnitID,SpotPosition,Quantity,QuantityUnitID,MachineQuantity,MachineQuantityUnitID,MouldCavityA,MouldCavityB,ExpectedTime,Remarks,OperateUserID,OperateTime,Finished)VALUES(@ID,@WorkOrderNo,@WorkOrderType,@WorkOrderDate,@MasterFileID,@CustomerNo,@CustomerOrderNo,@OrderQuantity,@OrderQuantityUnitID,@LabelWidth,@WidthUnitID,@LabelHeight,@HeightUnitID,@MaterialID,@SpotInventory,@SpotInventoryUnitID,@SpotPosition,@Quantity,@QuantityUnitID,@MachineQuantity,@MachineQuantityUnitID,@MouldCavityA,@MouldCavityB,@ExpectedTime,@Remarks,@OperateUserID,@OperateTime,@Finished)";
                    // The ID is fetched before the transaction starts. It is used for the
                    // WorkOrder row and as WorkOrderID in every copied process row, which keeps
                    // all inserts linked to one value.
                    workOrderArgs.m_nID = m_dbSqlServer.GetTableMaxIDInt32("WorkOrder", "ID");
                    //添加基本数据
                    if (m_dbSqlServer.BeginTrans())
                    {
                        // A nullable field sends DBNull.Value when its m_bIs...Null flag is set.
                        // The (object) cast gives both branches of ?: a common type; without it,
                        // DBNull and decimal or int would not compile. OperateUserID comes from
                        // Args.UserID and OperateTime from the server clock, not from the fields
                        // AfterGetOneData loaded.
                        Parameters = new SqlParameter[]{
                                new SqlParameter("@ID", workOrderArgs.m_nID),
					            new SqlParameter("@WorkOrderNo", workOrderArgs.m_sWorkOrderNo),
					            new SqlParameter("@WorkOrderType", workOrderArgs.m_nWorkOrderType),
					            new SqlParameter("@WorkOrderDate", workOrderArgs.m_dtWorkOrderDate),
					            new SqlParameter("@MasterFileID", workOrderArgs.m_nMasterFileID),
					            new SqlParameter("@CustomerNo", workOrderArgs.m_sCustomerNo),
					            new SqlParameter("@CustomerOrderNo", workOrderArgs.m_sCustomerOrderNo),
					            new SqlParameter("@OrderQuantity", workOrderArgs.m_dOrderQuantity),
					            new SqlParameter("@OrderQuantityUnitID", workOrderArgs.m_nOrderQuantityUnitID),
					            new SqlParameter("@LabelWidth", workOrderArgs.m_bIsLabelWidthNull? System.DBNull.Value:(object)workOrderArgs.m_dLabelWidth),
					            new SqlParameter("@WidthUnitID", workOrderArgs.m_bIsWidthUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nWidthUnitID),
					            new SqlParameter("@LabelHeight", workOrderArgs.m_bIsLabelHeightNull? System.DBNull.Value:(object)workOrderArgs.m_dLabelHeight),
					            new SqlParameter("@HeightUnitID", workOrderArgs.m_bIsHeightUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nHeightUnitID),
					            new SqlParameter("@MaterialID", workOrderArgs.m_sMaterialID),
					            new SqlParameter("@SpotInventory", workOrderArgs.m_bIsSpotInventoryNull? System.DBNull.Value:(object)workOrderArgs.m_dSpotInventory),
					            new SqlParameter("@SpotInventoryUnitID", workOrderArgs.m_bIsSpotInventoryUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nSpotInventoryUnitID),
					            new SqlParameter("@SpotPosition", workOrderArgs.m_bIsSpotPositionNull?System.DBNull.Value:(object)workOrderArgs.m_sSpotPosition),
					            new SqlParameter("@Quantity", workOrderArgs.m_bIsQuantityNull? System.DBNull.Value:(object)workOrderArgs.m_dQuantity),
					            new SqlParameter("@QuantityUnitID", workOrderArgs.m_bIsQuantityUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nQuantityUnitID),
					            new SqlParameter("@MachineQuantity", workOrderArgs.m_bIsMachineQuantityNull? System.DBNull.Value:(object)workOrderArgs.m_nMachineQuantity),
					            new SqlParameter("@MachineQuantityUnitID", workOrderArgs.m_bIsMachineQuantityUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nMachineQuantityUnitID),
					            new SqlParameter("@MouldCavityA", workOrderArgs.m_bIsMouldCavityANull? System.DBNull.Value:(object)workOrderArgs.m_nMouldCavityA),
					            new SqlParameter("@MouldCavityB", workOrderArgs.m_bIsMouldCavityBNull? System.DBNull.Value:(object)workOrderArgs.m_nMouldCavityB),
					            new SqlParameter("@ExpectedTime", workOrderArgs.m_bIsExpectedTimeNull? System.DBNull.Value:(object)workOrderArgs.m_dExpectedTime),
					            new SqlParameter("@Remarks", workOrderArgs.m_bIsRemarksNull?System.DBNull.Value:(object)workOrderArgs.m_sRemarks),
					            new SqlParameter("@OperateUserID", workOrderArgs.UserID),
					            new SqlParameter("@OperateTime", System.DateTime.Now),
					            new SqlParameter("@Finished", workOrderArgs.m_nFinished)};

                        // Zero affected rows counts as failure and marks the transaction for
                        // rollback. Process rows are written only after the order row is in.
                        if (m_dbSqlServer.ExecuteSql(strSQL, Parameters) > 0)
                        {
                            strSQL = "INSERT INTO WorkOrderProcess(WorkOrderID,ProcessSerial,ProcessID,MachineID)VALUES(@WorkOrderID,@ProcessSerial,@ProcessID,@MachineID)";
                            //添加从关联主文件转移过来的工序机台
                            foreach (DataRow drMasterFileProcess in dtMasterFileProcess.Rows)
                            {
                                // The direct (int) unboxing needs ProcessSerial, ProcessID and
                                // MachineID to be non-null int columns; anything else throws
                                // InvalidCastException, which no catch in this method handles.
                                // With no MasterFileProcess rows the loop is skipped and only the
                                // order row is committed.
                                Parameters = new SqlParameter[] {
                                    new SqlParameter("@WorkOrderID",workOrderArgs.m_nID),
                                    new SqlParameter("@ProcessSerial",(int)drMasterFileProcess["ProcessSerial"]),
                                    new SqlParameter("@ProcessID",(int)drMasterFileProcess["ProcessID"]),
                                    new SqlParameter("@MachineID",(int)drMasterFileProcess["MachineID"])};

                                if (m_dbSqlServer.ExecuteSql(strSQL, Parameters) <= 0)
                                {
                                    // The first failed process insert stops the loop, so later
                                    // rows are not attempted, and the whole transaction, order row
                                    // included, is rolled back below.
                                    bRollback = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bRollback = true;
                        }
                    }
                    else
                    {
                        // If the transaction cannot start, nothing has been written, so the method
                        // returns at once without a commit or rollback.
                        workOrderArgs.OperatorResult = false;
                        workOrderArgs.ReturnMsg = "新增寫入數據出錯，請稍候重試！";
                        return false;
                    }

                    // Once a transaction has started, this branch ends it either way.
                    // OperatorResult and ReturnMsg tell the client which way it went.
                    if (!bRollback)
                    {
                        m_dbSqlServer.Commit();

                        workOrderArgs.OperatorResult = true;
                        bRet = true;
                    }
                    else
                    {
                        m_dbSqlServer.Rollback();
                        workOrderArgs.OperatorResult = false;
                        workOrderArgs.ReturnMsg = "新增寫入數據出錯，請稍候重試！";
                    }
                    #endregion//自动生成订单主文件的工序机台分配
                }
            }

            return bRet;
        }

        /// <summary>
        /// UpdateUserData
        /// </summary>
        /// <returns></returns>
        protected override bool UpdateUserData()
        {
            // Saves edited header fields with one UPDATE keyed by m_nID. Passing false to
            // ExistsData excludes the order's own ID, so keeping the current number passes while
            // taking another order's number is refused. Only the WorkOrder row changes:
            // WorkOrderProcess is not rebuilt when MasterFileID changes, because only NewUserData
            // copies process rows.
            bool bRet = false;
            WorkOrderArgs workOrderArgs = (WorkOrderArgs)base.Args;

            //使用保存订单时的数据库连接字符串
            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            if (ExistsData(false))
            {
                workOrderArgs.OperatorResult = false;
                workOrderArgs.ReturnMsg = string.Format("工作單號為：{0}的工作單已存在！", ((WorkOrderArgs)base.Args).m_sWorkOrderNo);
            }
            else
            {
                #region	//修改数据的SQL语句
                string strSQL = "UPDATE WorkOrder SET WorkOrderNo=@WorkOrderNo,WorkOrderType=@WorkOrderType,WorkOrderDate=@WorkOrderDate,MasterFileID=@MasterFileID,CustomerNo=@CustomerNo,CustomerOrderNo=@CustomerOrderNo,OrderQuantity=@OrderQuantity,OrderQuantityUnitID=@OrderQuantityUnitID,LabelWidth=@LabelWidth,WidthUnitID=@WidthUnitID,LabelHeight=@LabelHeight,HeightUnitID=@HeightUnitID,MaterialID=@MaterialID,SpotInventory=@SpotInventory,SpotInventoryUnitID=@SpotInventoryUnitID,SpotPosition=@SpotPosition,Quantity=@Quantity,QuantityUnitID=@QuantityUnitID,MachineQuantity=@MachineQuantity,MachineQuantityUnitID=@MachineQuantityUnitID,MouldCavityA=@MouldCavityA,MouldCavityB=@MouldCavityB,ExpectedTime=@ExpectedTime,Remarks=@Remarks,OperateUserID=@OperateUserID,OperateTime=@OperateTime,Finished=@Finished WHERE ID=@ID";

                SqlParameter[] Parameters = {
					            new SqlParameter("@ID", workOrderArgs.m_nID),
					            new SqlParameter("@WorkOrderNo", workOrderArgs.m_sWorkOrderNo),
					            new SqlParameter("@WorkOrderType", workOrderArgs.m_nWorkOrderType),
					            new SqlParameter("@WorkOrderDate", workOrderArgs.m_dtWorkOrderDate),
					            new SqlParameter("@MasterFileID", workOrderArgs.m_nMasterFileID),
					            new SqlParameter("@CustomerNo", workOrderArgs.m_sCustomerNo),
					            new SqlParameter("@CustomerOrderNo", workOrderArgs.m_sCustomerOrderNo),
					            new SqlParameter("@OrderQuantity", workOrderArgs.m_dOrderQuantity),
					            new SqlParameter("@OrderQuantityUnitID", workOrderArgs.m_nOrderQuantityUnitID),
					            new SqlParameter("@LabelWidth", workOrderArgs.m_bIsLabelWidthNull? System.DBNull.Value:(object)workOrderArgs.m_dLabelWidth),
					            new SqlParameter("@WidthUnitID", workOrderArgs.m_bIsWidthUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nWidthUnitID),
					            new SqlParameter("@LabelHeight", workOrderArgs.m_bIsLabelHeightNull? System.DBNull.Value:(object)workOrderArgs.m_dLabelHeight),
					            new SqlParameter("@HeightUnitID", workOrderArgs.m_bIsHeightUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nHeightUnitID),
					            new SqlParameter("@MaterialID", workOrderArgs.m_sMaterialID),
					            new SqlParameter("@SpotInventory", workOrderArgs.m_bIsSpotInventoryNull? System.DBNull.Value:(object)workOrderArgs.m_dSpotInventory),
					            new SqlParameter("@SpotInventoryUnitID", workOrderArgs.m_bIsSpotInventoryUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nSpotInventoryUnitID),
					            new SqlParameter("@SpotPosition", workOrderArgs.m_bIsSpotPositionNull?System.DBNull.Value:(object)workOrderArgs.m_sSpotPosition),
					            new SqlParameter("@Quantity", workOrderArgs.m_bIsQuantityNull? System.DBNull.Value:(object)workOrderArgs.m_dQuantity),
					            new SqlParameter("@QuantityUnitID", workOrderArgs.m_bIsQuantityUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nQuantityUnitID),
					            new SqlParameter("@MachineQuantity", workOrderArgs.m_bIsMachineQuantityNull? System.DBNull.Value:(object)workOrderArgs.m_nMachineQuantity),
					            new SqlParameter("@MachineQuantityUnitID", workOrderArgs.m_bIsMachineQuantityUnitIDNull? System.DBNull.Value:(object)workOrderArgs.m_nMachineQuantityUnitID),
					            new SqlParameter("@MouldCavityA", workOrderArgs.m_bIsMouldCavityANull? System.DBNull.Value:(object)workOrderArgs.m_nMouldCavityA),
					            new SqlParameter("@MouldCavityB", workOrderArgs.m_bIsMouldCavityBNull? System.DBNull.Value:(object)workOrderArgs.m_nMouldCavityB),
					            new SqlParameter("@ExpectedTime", workOrderArgs.m_bIsExpectedTimeNull? System.DBNull.Value:(object)workOrderArgs.m_dExpectedTime),
					            new SqlParameter("@Remarks", workOrderArgs.m_bIsRemarksNull?System.DBNull.Value:(object)workOrderArgs.m_sRemarks),
					            new SqlParameter("@OperateUserID", workOrderArgs.UserID),
					            new SqlParameter("@OperateTime", System.DateTime.Now),
					            new SqlParameter("@Finished", workOrderArgs.m_nFinished)};
                #endregion

                // n is taken as the affected row count, so an m_nID matching no row gives 0 and
                // sets the failure message.
                int n = m_dbSqlServer.ExecuteAlone(strSQL, Parameters);
                if (n > 0)
                {
                    workOrderArgs.OperatorResult = true;
                    bRet = true;
                }
                else
                {
                    workOrderArgs.OperatorResult = false;
                    workOrderArgs.ReturnMsg = "新增寫入數據出錯，請稍候重試！";
                }
            }

            return bRet;
        }


        /// <summary>
        /// BeforeDeleteData
        /// </summary>
        /// <param name="sqllist"></param>
        /// <returns></returns>
        protected override bool BeforeDeleteData(ref System.Collections.ArrayList sqllist)
        {
            #region 当Delete的时候是根据一个ID来进行删除时，可以使用默认的DeleteUserData()方法
            // Refuses deletion once a MaterialOut row for the order has StockUserID set. Otherwise
            // it queues deletes for the order and its dependent rows into sqllist for the base
            // class to run. If the usage lookup itself returns false, bRet stays true and the
            // deletes are still queued.
            bool bRet = true;
            WorkOrderArgs workOrderArgs = (WorkOrderArgs)base.Args;
            //只要有提料，就不能刪除
            string SQLStatementSourceIsUsing = "SELECT WorkOrderID FROM MaterialOut WHERE StockUserID IS NOT NULL AND WorkOrderID={0}";
            // The integer ID is formatted straight into the text, so 42 gives "... AND
            // WorkOrderID=42".
            string SQLStatementIsUsing = string.Format(SQLStatementSourceIsUsing, workOrderArgs.m_nID);
            string SQLStatementSourceWorkOrderProcess = "DELETE FROM WorkorderProcess WHERE WorkOrderID={0}";
            //分切
            string SQLStatementMaterialCut = "DELETE FROM MaterialCut WHERE WorkOrderID={0}";
            string SQLStatementMaterialOut = "DELETE FROM MaterialOut WHERE WorkOrderID={0}";
            string SQLStatementWorkOrder = "DELETE FROM WorkOrder WHERE ID={0}";
            string SQLStatementMaterialPlan = "DELETE FROM MaterialPlan WHERE WorkOrderID={0}";

            DataRowCollection drs = null;
            try
            {
                //根據ID將WorkOrderProcess等記錄刪除
                if (base.GetDataRows(out drs, SQLStatementIsUsing))
                {
                    // Any matching row blocks the delete. Args.ReturnMsg carries the reason
                    // because this hook has no ErrorMsg parameter.
                    if (drs != null && drs.Count > 0)
                    {
                        bRet = false;
                        base.Args.ReturnMsg = string.Format("序號為：{0}的工作單生產已提料，不能刪除！", workOrderArgs.m_nID);
                    }
                }
                if (bRet)
                {
                    // Dependent tables are listed before WorkOrder, so the order row is deleted
                    // last, after the rows that reference its ID. All five statements use the same
                    // ID, for example DELETE FROM WorkOrder WHERE ID=42.
                    sqllist.Add(string.Format(SQLStatementSourceWorkOrderProcess, workOrderArgs.m_nID));
                    sqllist.Add(string.Format(SQLStatementMaterialPlan, workOrderArgs.m_nID));
                    sqllist.Add(string.Format(SQLStatementMaterialCut, workOrderArgs.m_nID));
                    sqllist.Add(string.Format(SQLStatementMaterialOut, workOrderArgs.m_nID));
                    sqllist.Add(string.Format(SQLStatementWorkOrder, workOrderArgs.m_nID));
                }
                return bRet;
            }
            catch (System.Exception e)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(e);
                return false;
            }
            #endregion
        }
        #endregion//Proctected method

        public bool ExistsData(bool bInsertOrUpdate)
        {
            // Checks whether another work order already uses m_sWorkOrderNo. Insert mode (true)
            // matches any row. Update mode (false) adds ID<>@ID so the order being edited does not
            // match itself. TOP 1 is enough because only existence matters. Any exception is
            // swallowed and the result is false, which the save methods treat as no duplicate.
            bool bRet = false;
            string strSQL = "";
            DataRow dr = null;
            WorkOrderArgs workOrderArgs = (WorkOrderArgs)base.Args;
            try
            {
                if (bInsertOrUpdate)
                {
                    strSQL = "SELECT TOP 1 ID FROM WorkOrder WITH(NOLOCK) WHERE WorkOrderNo=@WorkOrderNo";
                    SqlParameter[] paras ={
                        new SqlParameter("@WorkOrderNo", workOrderArgs.m_sWorkOrderNo)};

                    if (base.GetFirstDataRow(out dr, strSQL, paras))
                    {
                        if (dr != null)
                        {
                            bRet = true;
                        }
                    }
                }
                else
                {
                    strSQL = "SELECT TOP 1 ID FROM WorkOrder WITH(NOLOCK) WHERE WorkOrderNo=@WorkOrderNo AND ID<>@ID";
                    SqlParameter[] paras2 ={
                        new SqlParameter("@WorkOrderNo", workOrderArgs.m_sWorkOrderNo),
                        new SqlParameter("@ID", workOrderArgs.m_nID)};
                    if (base.GetFirstDataRow(out dr, strSQL, paras2))
                    {
                        if (dr != null)
                        {
                            bRet = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return bRet;
        }

        protected override bool CheckIsInUsing()
        {
            // Applies the same issued-material test as BeforeDeleteData, but the ID comes from
            // m_sID through GetArgsWorkOrderID, so a non-numeric ID looks up WorkOrderID=0. True
            // means the order is in use, and OnDataIsUsing supplies the message for that case.
            bool bRet = false;
            //只要有提料，就不能刪除
            string SQLStatementSourceIsUsing = "SELECT WorkOrderID FROM MaterialOut WHERE StockUserID IS NOT NULL AND WorkOrderID={0}";
            string SQLStatementIsUsing = string.Format(SQLStatementSourceIsUsing, GetArgsWorkOrderID());
            DataRowCollection drs = null;
            if( base.GetDataRows(out drs,SQLStatementIsUsing) && drs!=null && drs.Count>0 )
            {
               bRet = true; 
            }

           return bRet;
        }

        protected override string OnDataIsUsing()
        {
            // Quotes m_sID as given rather than the parsed number, so the message shows exactly
            // what the caller passed.
            return string.Format("序號為：{0}的工作單生產已提料，不能刪除！", base.Args.m_sID);
        }

        public bool GetWorkOrderProcess()
        {
            // Returns the order's process steps with process and machine names, sorted by
            // ProcessSerial. The LEFT JOINs keep steps whose process or machine ID has no matching
            // row, with a null name.
            string strSQL = "SELECT mop.ID 序號"
                    + ",mop.WorkOrderID"
                    + ",mop.ProcessSerial"
                    + ",mop.ProcessID"
                    + ",p.ProcessName"
                    + ",mop.MachineID"
                    + ",m.MachineName "
            + "FROM WorkOrderProcess mop WITH(NOLOCK) "
            + "LEFT JOIN Process p WITH(NOLOCK) ON mop.ProcessID=p.ID "
            + "LEFT JOIN Machines m WITH(NOLOCK) ON mop.MachineID=m.ID "
            + "WHERE mop.WorkOrderID=@WorkOrderID ORDER BY mop.WorkOrderID,mop.ProcessSerial";
            //使用保存订单时的数据库连接字符串
            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));
            // m_sID is passed as a string parameter and compared with WorkOrderID, so the server
            // converts it, and a non-numeric value causes a conversion error there.
            SqlParameter[] paras ={
                new SqlParameter("@WorkOrderID", base.Args.m_sID)};

            DataTable dt;
            // The method returns true on both paths. Only OperatorResult and ReturnData tell the
            // caller whether rows were loaded.
            if (m_dbSqlServer.GetDataTable(out dt, strSQL,paras))
            {
                base.Args.ReturnData = new DataSet();
                base.Args.ReturnData.Tables.Add(dt.Copy());
                base.Args.OperatorResult = true;
            }
            return true;
        }

        /// <summary>
        /// 將參數中的ID轉為整數，無效時為0
        /// </summary>
        /// <returns></returns>
        private int GetArgsWorkOrderID()
        {
            // TryParse leaves 0 on failure: "15" gives 15, while "abc", "", null and the
            // overflowing "99999999999" all give 0.
            int nID;
            int.TryParse(base.Args.m_sID, out nID);
            return nID;
        }

        /// <summary>
        /// 將字符串中的單引號轉義，用於SQL文本
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string sText)
        {
            // Doubles each single quote so the value stays inside the quoted literal it is
            // formatted into: O'Neil becomes O''Neil. Null stays null, and string.Format then
            // writes it as an empty string, so a null field is stored as ''.
            return sText == null ? null : sText.Replace("'", "''");
        }

        #region PC端，生产进度及MES專用
        /// <summary>
        /// PC端，生产进度及MES專用用到
        /// </summary>
        /// <returns></returns>
        public bool PcGetWorkOrderProduction()
        {
            // Gathers every stage recorded against one work order into ReturnData: material plan,
            // goods separation, returned material, FQC, packing, stock goods, material issue,
            // cutting and production steps. Each query formats the parsed ID into its text. Each
            // table is added under a fixed name only when its query succeeds, so a failed query
            // just leaves that table out while the method still returns true. Only an exception
            // returns false, with its message in ReturnMsg.
            bool bRet = false;
            string strSQL = "";
            string SQLStatementSource = "SELECT mo.ID 序號,mo.MaterialID 物料編碼,mo.MaterialName 物料名稱,cast(mo.MaterialWidth as nvarchar )+' '+a.UnitName 闊度,cast(mo.MaterialHeight as nvarchar )+' '+b.UnitName 長度,mo.PmcRemarks 'PMC Remarks' FROM MaterialPlan mo WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mo.MaterialWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mo.MaterialHeightUnitID WHERE mo.WorkOrderID={0}";
            string SQLStatementSeparate = "SELECT sg.ID 序號,sg.StartTime 開始時間,sg.EndTime 完成時間,cast(sg.Quantity as nvarchar )+' '+u.UnitName 分貨數量,Remarks 分貨Remarks,wu.UserName 錄入人,sg.OperateTime 錄入時間  FROM SeparateGoods sg WITH(NOLOCK) LEFT JOIN Units u WITH(NOLOCK) ON u.id=sg.QuantityUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sg.OperateUserID WHERE sg.WorkOrderID={0}";

            // BackType 1 and 2 become processing and leftover labels. Three WorkUser aliases
            // resolve who entered the row, who confirmed it for QC, and who confirmed it for
            // stock.
            string SQLStatementSourceMaterialBack = "SELECT mb.ID 序號,CASE mb.BackType WHEN '1' THEN '加工' when '2' THEN '剩料' END 類型, mb.MaterialID 物料,mb.MaterialName 物料名稱,cast(mb.LabelWidth as nvarchar )+' '+a.UnitName 封度, cast(mb.LabelHeight as nvarchar )+' '+b.UnitName 長度,cast(mb.Quantity as nvarchar )+' '+c.UnitName 數量, mb.ProductRemarks 回料Remarks,wua.UserName 錄入人,mb.OperateTime 錄入時間,wub.UserName QC確認,mb.QCConfirmTime QC確認時間,mb.QCRemarks QCRemarks, wuc.UserName 庫房確認,mb.StockConfirmTime 庫房確認時間,mb.StockRemarks 庫房Remarks FROM MaterialBack mb WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mb.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mb.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mb.QuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=mb.OperateUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mb.QCConfirmUserID LEFT JOIN WorkUser wuc WITH(NOLOCK) ON wuc.UserID=mb.StockConfirmUserID WHERE mb.WorkOrderID={0}";

            // Times use style 24 (hh:mm:ss). The duration column subtracts StartTime from EndTime
            // and formats the difference the same way, so a 1 h 5 min inspection reads 01:05:00,
            // and a span of a day or more shows only the leftover hours. The quantity column joins
            // remainder and multiple with ISNULL, so missing parts show 0 and an empty unit
            // instead of blanking the cell.
            string SQLStatementSourceFqc = "SELECT fqc.ID 序號,CONVERT(varchar(12),fqc.StartTime,24) 開始時間,CONVERT(varchar(12),fqc.EndTime,24) 結束時間,CONVERT(varchar(10),fqc.EndTime-fqc.StartTime, 24) 檢驗耗時,cast(ISNULL(fqc.FqcRemainderQty, 0) as nvarchar )+' '+ ISNULL(a.UnitName,'') + '/' + cast(ISNULL(fqc.FqcMultipleQty, 0)  as nvarchar )+' '+ ISNULL(b.UnitName,'') 數量, CASE fqc.IsOutStock WHEN 0 THEN '無' WHEN 1 THEN '有' END 今次有否出存貨, cast(fqc.OutQty as nvarchar )+' '+c.UnitName 存貨數量,cast(fqc.RemainderQty as nvarchar )+' '+d.UnitName 余數, fqc.BackMaterialPosition 回料區位置,CASE fqc.Qualified WHEN -1 THEN '未檢驗' WHEN 0 THEN '不合格' WHEN 1 THEN '合格' END 結果,wu.UserName 錄入人, fqc.OperateTime 錄入時間,fqc.Remarks FROM fqc WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=fqc.FqcRemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=fqc.FqcMultipleQtyUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=fqc.OutQtyUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=fqc.RemainderQtyUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=fqc.OperateUserID WHERE fqc.WorkOrderID={0}";

            string SQLStatementSourecPacking = "SELECT p.ID 序號,CONVERT(varchar(12),p.StartTime,24) 開始時間,CONVERT(varchar(12),p.EndTime,24) 完成時間, cast(ISNULL(p.RemainderQty,0) as nvarchar )+' '+ISNULL(a.UnitName,'') + '/' + cast(ISNULL(p.MultipleQty,0) as nvarchar )+' '+ISNULL(b.UnitName, '') 數量, wu.UserName 錄入人,p.OperateTime 錄入時間,p.Remarks FROM Packing p WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=p.RemainderQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=p.MultipleQtyUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=p.OperateUserID WHERE p.WorkOrderID={0}";

            string SQLStatementSourceStockGoods = "SELECT sm.ID 序號,cast(sm.StockQty as nvarchar )+' '+u.UnitName 余數, sm.StockPosition 位置,wu.UserName 錄入人,sm.OperateTime 錄入時間,sm.Remarks FROM StockGoods sm WITH(NOLOCK) LEFT JOIN Units u WITH(NOLOCK) ON u.ID=sm.StockQtyUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sm.OperateUserID WHERE sm.WorkOrderID={0}";

            // Issue rows show the suggested position next to the actual stock position. Two
            // WorkUser joins give the issuing and the receiving user.
            string SQLStatementSourceMaterialOut = "SELECT mo.ID 序號,mo.MaterialID 物料,mo.MaterialName 物料名稱,cast(mo.LabelWidth as nvarchar )+' '+a.UnitName 封度,cast(mo.LabelHeight as nvarchar )+' '+b.UnitName 長度,cast(mo.Quantity as nvarchar )+' '+c.UnitName 數量,mo.PmcPosition 指示位置,wua.UserName 庫房發料,mo.StockPosition 實際位置,mo.StockOutTime 發料時間,mo.StockRemarks 庫房Remarks,wub.UserName 生產收料,mo.ProductTime 收料時間,mo.ProductRemarks 生產Remarks FROM MaterialOut mo WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mo.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mo.LabelHeightID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mo.QuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=mo.StockUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=mo.ProductUserID WHERE mo.WorkOrderID={0}";

            // Unlike the other stage queries, this one quotes the ID ('{0}') and relies on
            // implicit conversion. IsBack and AddupTime values of 0 and 1 become no and yes
            // labels, and any other value gives NULL.
            string SQLStatementSourceMaterialCut = "SELECT mc.ID 序號,mc.MaterialID 原料,cast(mc.MaterialWidth as nvarchar )+' '+d.UnitName 原料封度,cast(mc.MaterialHeight as nvarchar )+' '+e.UnitName 原料長度,CASE mc.IsBack WHEN 0 THEN '無' WHEN 1 THEN '有' END 有無回料,cast(mc.LabelWidth as nvarchar )+' '+a.UnitName 闊度,cast(mc.LabelHeight as nvarchar )+' '+b.UnitName 長度,cast(mc.Quantity as nvarchar )+' '+c.UnitName 數量,mc.PmcRemarks 'PMC Remarks',mc.StartTime 開始時間,mc.EndTime 完成時間,CONVERT(varchar(10),mc.EndTime-mc.StartTime, 24) 分切耗時,CASE mc.AddupTime WHEN 0 THEN '否' WHEN 1 THEN '是' END 纍計時間,mc.CutRemarks 分切Remarks,wu.UserName 分切人,mc.OperateTime 錄入時間 FROM MaterialCut mc WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mc.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mc.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mc.QuantityUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=mc.MaterialWidthUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=mc.MaterialHeightUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=mc.OperateUserID WHERE mc.WorkOrderID='{0}'";

            // CountType 1 to 4 become the Kpcs, Meter, Roll and 車頭 labels. Qualified -1, 0 and 1
            // become not inspected, failed and passed, and any other value gives NULL.
            string SQLStatementSourceWiprocess = "SELECT p.ID 序號,p.Serial 工序,p.SetupTime 設定時間,p.StartTime 啟動時間,cast(p.SimpleQty AS nvarchar)+ ' ' + a.UnitName 樣品數量,CASE p.Qualified WHEN -1 THEN '未檢驗' WHEN 0 THEN '不合格' WHEN 1 THEN '合格' END 檢驗結果,wua.UserName 首檢人,p.InspectStartTime 首檢開始時間,p.InspectEndTime 首檢結束時間,CONVERT(varchar(10),p.InspectEndTime-p.InspectStartTime, 24) 檢驗耗時,p.InspectRemarks 首檢Remarks,CASE p.Cutted WHEN 0 THEN '否' WHEN 1 THEN '是' END 隨機分條,CASE p.CountType WHEN 1 THEN 'Kpcs' WHEN 2 THEN 'Meter' WHEN 3 THEN 'Roll' WHEN 4 THEN '車頭' END 計數類型,cast(p.CountQuantity AS nvarchar)+ ' ' + b.UnitName 計數數量,cast(p.ProductQuantity AS nvarchar)+ ' ' + c.UnitName 產品數量,p.EndTime 完成時間,wub.UserName 生產人,p.ProductTime 生產錄入時間,CASE p.Finished WHEN 0 THEN '否' WHEN 1 THEN '是' END 生產完成,p.ProductionRemarks 生產Remarks FROM Production p WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=p.SimpleQtyUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=p.CountQuantityUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=p.ProductQuantityUnitID LEFT JOIN WorkUser wua WITH(NOLOCK) ON wua.UserID=p.InspectUserID LEFT JOIN WorkUser wub WITH(NOLOCK) ON wub.UserID=p.ProductUserID WHERE p.WorkOrderID={0}";

            DataTable dtQuery = null;
            DataTable dtQuery1 = null;
            DataTable dtQuery2 = null;
            DataTable dtQuery3 = null;
            DataTable dtQuery4 = null;
            DataTable dtQuery5 = null;
            DataTable dtQuery6 = null;
            DataTable dtQuery7 = null;
            DataTable dtQuery8 = null;
            // The ID is parsed once so all nine queries use the same value; an unparsable m_sID
            // gives 0, which returns empty tables.
            int nWorkOrderID = GetArgsWorkOrderID();
            try
            {
                // ReturnData is replaced before querying, so if an exception stops the sequence
                // midway, the tables added so far remain in it.
                base.Args.ReturnData = new DataSet();
                #region 工作單各生產環節的數據，均按工作單ID查詢
                strSQL = string.Format(SQLStatementSource, nWorkOrderID);
                if (base.GetDataTable(out dtQuery, strSQL))
                {
                    dtQuery.TableName = "MaterialPlan";
                    base.Args.ReturnData.Tables.Add(dtQuery.Copy());
                }
                strSQL = string.Format(SQLStatementSeparate, nWorkOrderID);
                if (base.GetDataTable(out dtQuery1, strSQL))
                {
                    dtQuery1.TableName = "Separate";
                    base.Args.ReturnData.Tables.Add(dtQuery1.Copy());
                }
                strSQL = string.Format(SQLStatementSourceMaterialBack, nWorkOrderID);
                if (base.GetDataTable(out dtQuery2, strSQL))
                {
                    dtQuery2.TableName = "MaterialBack";
                    base.Args.ReturnData.Tables.Add(dtQuery2.Copy());
                }
                strSQL = string.Format(SQLStatementSourceFqc, nWorkOrderID);
                if (base.GetDataTable(out dtQuery3, strSQL))
                {
                    dtQuery3.TableName = "FQC";
                    base.Args.ReturnData.Tables.Add(dtQuery3.Copy());
                }
                strSQL = string.Format(SQLStatementSourecPacking, nWorkOrderID);
                if (base.GetDataTable(out dtQuery4, strSQL))
                {
                    dtQuery4.TableName = "Packing";
                    base.Args.ReturnData.Tables.Add(dtQuery4.Copy());
                }
                strSQL = string.Format(SQLStatementSourceStockGoods, nWorkOrderID);
                if (base.GetDataTable(out dtQuery5, strSQL))
                {
                    dtQuery5.TableName = "StockGoods";
                    base.Args.ReturnData.Tables.Add(dtQuery5.Copy());
                }
                strSQL = string.Format(SQLStatementSourceMaterialOut, nWorkOrderID);
                if (base.GetDataTable(out dtQuery6, strSQL))
                {
                    dtQuery6.TableName = "MaterialOut";
                    base.Args.ReturnData.Tables.Add(dtQuery6.Copy());
                }
                strSQL = string.Format(SQLStatementSourceMaterialCut, nWorkOrderID);
                if (base.GetDataTable(out dtQuery7, strSQL))
                {
                    dtQuery7.TableName = "MaterialCut";
                    base.Args.ReturnData.Tables.Add(dtQuery7.Copy());
                }
                strSQL = string.Format(SQLStatementSourceWiprocess, nWorkOrderID);
                if (base.GetDataTable(out dtQuery8, strSQL))
                {
                    dtQuery8.TableName = "WorkProcess";
                    base.Args.ReturnData.Tables.Add(dtQuery8.Copy());
                }

                bRet = true;
                #endregion
            }
            catch (System.Exception e)
            {
                base.Args.ReturnMsg = e.Message;
                return false;
            }
            return bRet;
        }

        public bool PcGetWorkOrderMaterialPlan()
        {
            // Builds the editable material plan query, which returns raw numbers and unit IDs
            // beside unit names so an edit screen can send them back to
            // PcSaveWorkOrderMaterialPlan, and passes it to SetData. bRet is never changed, so the
            // result is true whatever SetData does.
            bool bRet = true;

            string strSQLSource = "SELECT mo.ID 序號,mo.MaterialID 物料編碼,mo.MaterialName 物料名稱,mo.MaterialWidth 闊度,a.UnitName 闊度單位,mo.MaterialWidthUnitID 闊度單位值,mo.MaterialHeight 長度,b.UnitName 長度單位,mo.MaterialHeightUnitID 長度單位值,mo.PmcRemarks 'Pmc Remarks' FROM MaterialPlan mo WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mo.MaterialWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mo.MaterialHeightUnitID WHERE mo.WorkOrderID={0}";
            string strSQL = string.Format(strSQLSource,GetArgsWorkOrderID());

            this.SetData(strSQL);

            return bRet;
        }

        /// <summary>
        /// PC端，生产进度保存備料資料專用
        /// </summary>
        /// <returns></returns>
        public bool PcSaveWorkOrderMaterialPlan()
        {
            // m_nFlag picks the statement: 1 inserts for m_nWorkOrderID, 2 deletes by m_nID, and 3
            // updates by m_nID. ReturnMsg is set to the matching failure text before execution and
            // cleared only on success, so a failed run leaves that text unless an exception
            // replaces it with its own message.
            bool bRet = false;
            MaterialPlanArgs materialPlanArgs = (MaterialPlanArgs)base.Args;
            string SQLStatement = "";
            // Text fields are quoted and passed through EscapeSqlText, and numbers are formatted
            // unquoted. Placeholder {0} is WorkOrderID on insert but the row ID on update.
            string strSQLSourceInsert = "INSERT INTO MaterialPlan(WorkOrderID, MaterialID, MaterialName, MaterialWidth, MaterialWidthUnitID, MaterialHeight, MaterialHeightUnitID, PmcRemarks)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, {6}, '{7}')";
            string strSQLSourceUpdate = "UPDATE MaterialPlan SET MaterialID='{1}', MaterialName='{2}', MaterialWidth={3}, MaterialWidthUnitID={4}, MaterialHeight={5}, MaterialHeightUnitID={6}, PmcRemarks='{7}' WHERE ID={0}";
            string strSQLSourceDelete = "DELETE FROM MaterialPlan WHERE ID={0}";

            switch (materialPlanArgs.m_nFlag)
            {
                case 1://新增
                    SQLStatement = string.Format(strSQLSourceInsert, materialPlanArgs.m_nWorkOrderID, EscapeSqlText(materialPlanArgs.m_sMaterialID), EscapeSqlText(materialPlanArgs.m_sMaterialName), materialPlanArgs.m_dMaterialWidth, materialPlanArgs.m_nMaterialWidthUnitID, materialPlanArgs.m_dMaterialHeight, materialPlanArgs.m_nMaterialHeightUnitID, EscapeSqlText(materialPlanArgs.m_sPmcRemarks));
                    base.Args.ReturnMsg = "增加數據失敗，請稍后重試！";
                    break;
                case 2://刪除
                    SQLStatement = string.Format(strSQLSourceDelete, materialPlanArgs.m_nID);
                    base.Args.ReturnMsg = "刪除數據失敗，請稍后重試！";
                    break;
                case 3://修改
                    SQLStatement = string.Format(strSQLSourceUpdate, materialPlanArgs.m_nID, EscapeSqlText(materialPlanArgs.m_sMaterialID), EscapeSqlText(materialPlanArgs.m_sMaterialName), materialPlanArgs.m_dMaterialWidth, materialPlanArgs.m_nMaterialWidthUnitID, materialPlanArgs.m_dMaterialHeight, materialPlanArgs.m_nMaterialHeightUnitID, EscapeSqlText(materialPlanArgs.m_sPmcRemarks));
                    base.Args.ReturnMsg = "修改數據失敗，請稍后重試！";
                    break;
            }

            try
            {
                // Success needs Execute to return true and exactly one changed row. The finally
                // block commits when bRet is true and otherwise rolls back, covering a failed
                // execute, a row count other than one, and an exception. It also calls
                // RollBackTransaction when BeginTransaction itself returned false.
                if (((DataObjectBase)base.SqlDB).BeginTransaction())
                {
                    if (base.SqlDB.Execute(SQLStatement) && 1 == base.SqlDB.ChangeRows)
                    {
                        base.Args.ReturnMsg = "";
                        bRet = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                base.Args.ReturnMsg = e.Message;
                bRet = false;
            }
            finally
            {
                if (bRet)
                {
                    ((DataObjectBase)base.SqlDB).CommitTransaction();
                }
                else
                {
                    ((DataObjectBase)base.SqlDB).RollBackTransaction();
                }
            }

            return bRet;
        }

        /// <summary>
        /// Loads the order's issue rows with raw values and unit IDs for editing. StockOutTime is
        /// included so the screen can tell which rows are issued, since PcSaveWorkOrderMaterialOut
        /// only deletes rows without it.
        /// </summary>
        public bool PcGetWorkOrderMaterialOut()
        {
            bool bRet = true;

            string strSQLSource = "SELECT mo.ID 序號,mo.MaterialID 物料編碼,mo.MaterialName 物料名稱,mo.LabelWidth 闊度,a.UnitName 闊度單位,mo.LabelWidthUnitID 闊度單位值,mo.LabelHeight 長度,b.UnitName 長度單位,mo.LabelHeightID 長度單位值,mo.Quantity 數量,c.UnitName 數量單位,mo.PmcPosition 指示位置,mo.PmcRemarks 'Pmc Remarks',mo.QuantityUnitID 數量單位值,mo.StockOutTime 發料時間 FROM MaterialOut mo WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mo.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mo.LabelHeightID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mo.QuantityUnitID WHERE mo.WorkOrderID={0}";
            string strSQL = string.Format(strSQLSource,GetArgsWorkOrderID());

            this.SetData(strSQL);

            return bRet;
        }

        /// <summary>
        /// PC端，生产进度保存備料資料專用
        /// </summary>
        /// <returns></returns>
        public bool PcSaveWorkOrderMaterialOut()
        {
            // Uses the same flag scheme, failure-message handling and one-row commit rule as
            // PcSaveWorkOrderMaterialPlan, applied to MaterialOut rows.
            bool bRet = false;
            MaterialOutArgs materialOutArgs = (MaterialOutArgs)base.Args;
            string SQLStatement = "";
            // Placeholders 0 to 10 run from WorkOrderID (or the row ID on update) through
            // material, sizes with units, quantity with unit, position and remarks. LabelHeightID
            // holds the height unit here, as the read query's join on Units shows.
            string strSQLSourceInsert = "INSERT INTO MaterialOut(WorkOrderID, MaterialID, MaterialName, LabelWidth, LabelWidthUnitID, LabelHeight, LabelHeightID, Quantity, QuantityUnitID, PmcPosition, PmcRemarks)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, {6}, {7}, {8}, '{9}', '{10}')";
            string strSQLSourceUpdate = "UPDATE MaterialOut SET MaterialID='{1}', MaterialName='{2}', LabelWidth={3}, LabelWidthUnitID={4}, LabelHeight={5}, LabelHeightID={6}, Quantity={7}, QuantityUnitID={8}, PmcPosition='{9}', PmcRemarks='{10}' WHERE ID={0}";
            // The delete only matches rows not yet issued (StockOutTime IS NULL). Deleting an
            // issued row changes 0 rows, fails the one-row check, rolls back, and leaves the
            // delete failure message.
            string strSQLSourceDelete = "DELETE FROM MaterialOut WHERE ID={0} AND StockOutTime IS NULL";

            switch (materialOutArgs.m_nFlag)
            {
                case 1://新增
                    SQLStatement = string.Format(strSQLSourceInsert, materialOutArgs.m_nWorkOrderID, EscapeSqlText(materialOutArgs.m_sMaterialID), EscapeSqlText(materialOutArgs.m_sMaterialName), materialOutArgs.m_dLabelWidth, materialOutArgs.m_nLabelWidthUnitID, materialOutArgs.m_dLabelHeight, materialOutArgs.m_nLabelHeightID, materialOutArgs.m_dQuantity, materialOutArgs.m_nQuantityUnitID, EscapeSqlText(materialOutArgs.m_sPmcPosition), EscapeSqlText(materialOutArgs.m_sPmcRemarks));
                    base.Args.ReturnMsg = "增加數據失敗，請稍后重試！";
                    break;
                case 2://刪除
                    SQLStatement = string.Format(strSQLSourceDelete, materialOutArgs.m_nID);
                    base.Args.ReturnMsg = "刪除數據失敗，請稍后重試！";
                    break;
                case 3://修改
                    SQLStatement = string.Format(strSQLSourceUpdate, materialOutArgs.m_nID, EscapeSqlText(materialOutArgs.m_sMaterialID), EscapeSqlText(materialOutArgs.m_sMaterialName), materialOutArgs.m_dLabelWidth, materialOutArgs.m_nLabelWidthUnitID, materialOutArgs.m_dLabelHeight, materialOutArgs.m_nLabelHeightID, materialOutArgs.m_dQuantity, materialOutArgs.m_nQuantityUnitID, EscapeSqlText(materialOutArgs.m_sPmcPosition), EscapeSqlText(materialOutArgs.m_sPmcRemarks));
                    base.Args.ReturnMsg = "修改數據失敗，請稍后重試！";
                    break;
            }

            try
            {
                if (((DataObjectBase)base.SqlDB).BeginTransaction())
                {
                    if (base.SqlDB.Execute(SQLStatement) && 1 == base.SqlDB.ChangeRows)
                    {
                        base.Args.ReturnMsg = "";
                        bRet = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                base.Args.ReturnMsg = e.Message;
                bRet = false;
            }
            finally
            {
                if (bRet)
                {
                    ((DataObjectBase)base.SqlDB).CommitTransaction();
                }
                else
                {
                    ((DataObjectBase)base.SqlDB).RollBackTransaction();
                }
            }

            return bRet;
        }


        /// <summary>
        /// Loads the editable cutting rows with raw sizes and unit IDs. StartTime is returned
        /// because PcSaveWorkOrderMaterialCut only deletes rows that have not started. The ID is
        /// quoted in the WHERE clause and converted by the server.
        /// </summary>
        public bool PcGetWorkOrderMaterialCut()
        {
            bool bRet = true;

            string strSQLSource = "SELECT mc.ID 序號,mc.MaterialID 原料編碼,mc.MaterialName 原料名稱,mc.MaterialWidth 原料封度,d.UnitName 原料封度單位,mc.MaterialWidthUnitID 原料封度單位值,mc.MaterialHeight 原料長度,e.UnitName 原料長度單位,mc.MaterialHeightUnitID 原料長度單位值,CASE mc.IsBack WHEN 0 THEN '無' WHEN 1 THEN '有' END 有無回料,mc.LabelWidth 分切闊度,a.UnitName 分切闊度單位,mc.LabelWidthUnitID 分切闊度單位值,mc.LabelHeight 分切長度,b.UnitName 分切長度單位,mc.LabelHeightUnitID 分切長度單位值,mc.Quantity 數量,c.UnitName 數量單位,mc.QuantityUnitID 數量單位值,mc.PmcRemarks 'PMC Remarks',mc.StartTime 開始時間 FROM MaterialCut mc WITH(NOLOCK) LEFT JOIN Units a WITH(NOLOCK) ON a.ID=mc.LabelWidthUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=mc.LabelHeightUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=mc.QuantityUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=mc.MaterialWidthUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=mc.MaterialHeightUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=mc.OperateUserID WHERE mc.WorkOrderID='{0}'";
            string strSQL = string.Format(strSQLSource,GetArgsWorkOrderID());
            this.SetData(strSQL);

            return bRet;
        }

        /// <summary>
        /// PC端，生产进度保存備料資料專用
        /// </summary>
        /// <returns></returns>
        public bool PcSaveWorkOrderMaterialCut()
        {
            // Uses the same flag scheme, failure-message handling and one-row commit rule as the
            // other save methods, applied to MaterialCut rows.
            bool bRet = false;
            MaterialCutArgs materialCutArgs = (MaterialCutArgs)base.Args;
            string SQLStatement = "";
            string strSQLSourceInsert = "INSERT INTO MaterialCut(WorkOrderID, MaterialID, MaterialName, MaterialWidth, MaterialWidthUnitID, MaterialHeight, MaterialHeightUnitID, IsBack, LabelWidth, LabelWidthUnitID, LabelHeight, LabelHeightUnitID, Quantity, QuantityUnitID, PmcRemarks)VALUES({0}, '{1}', '{2}', {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, '{14}')";
            // The update also rewrites WorkOrderID, so its placeholders are shifted by one against
            // the insert: {0} is the row ID, {1} WorkOrderID and {15} PmcRemarks, while the insert
            // ends at {14}. The arguments below must follow the matching list.
            string strSQLSourceUpdate = "UPDATE MaterialCut SET WorkOrderID={1}, MaterialID='{2}', MaterialName='{3}', MaterialWidth={4}, MaterialWidthUnitID={5}, MaterialHeight={6}, MaterialHeightUnitID={7}, IsBack={8}, LabelWidth={9}, LabelWidthUnitID={10}, LabelHeight={11}, LabelHeightUnitID={12}, Quantity={13}, QuantityUnitID={14}, PmcRemarks='{15}'  WHERE ID={0}";
            // Rows with a StartTime set are kept; trying to delete one changes 0 rows, which
            // triggers the rollback and the delete failure message.
            string strSQLSourceDelete = "DELETE FROM MaterialCut WHERE ID={0} AND StartTime IS NULL";

            switch (materialCutArgs.m_nFlag)
            {
                case 1://新增
                    SQLStatement = string.Format(strSQLSourceInsert, materialCutArgs.m_nWorkOrderID, EscapeSqlText(materialCutArgs.m_sMaterialID), EscapeSqlText(materialCutArgs.m_sMaterialName), materialCutArgs.m_dMaterialWidth, materialCutArgs.m_nMaterialWidthUnitID, materialCutArgs.m_dMaterialHeight, materialCutArgs.m_nMaterialHeightUnitID, materialCutArgs.m_nIsBack, materialCutArgs.m_dLabelWidth, materialCutArgs.m_nLabelWidthUnitID, materialCutArgs.m_dLabelHeight, materialCutArgs.m_nLabelHeightUnitID, materialCutArgs.m_dQuantity, materialCutArgs.m_nQuantityUnitID, EscapeSqlText(materialCutArgs.m_sPmcRemarks));
                    base.Args.ReturnMsg = "增加數據失敗，請稍后重試！";
                    break;
                case 2://刪除
                    SQLStatement = string.Format(strSQLSourceDelete, materialCutArgs.m_nID);
                    base.Args.ReturnMsg = "刪除數據失敗，請稍后重試！";
                    break;
                case 3://修改
                    SQLStatement = string.Format(strSQLSourceUpdate, materialCutArgs.m_nID, materialCutArgs.m_nWorkOrderID, EscapeSqlText(materialCutArgs.m_sMaterialID), EscapeSqlText(materialCutArgs.m_sMaterialName), materialCutArgs.m_dMaterialWidth, materialCutArgs.m_nMaterialWidthUnitID, materialCutArgs.m_dMaterialHeight, materialCutArgs.m_nMaterialHeightUnitID, materialCutArgs.m_nIsBack, materialCutArgs.m_dLabelWidth, materialCutArgs.m_nLabelWidthUnitID, materialCutArgs.m_dLabelHeight, materialCutArgs.m_nLabelHeightUnitID, materialCutArgs.m_dQuantity, materialCutArgs.m_nQuantityUnitID, EscapeSqlText(materialCutArgs.m_sPmcRemarks));
                    base.Args.ReturnMsg = "修改數據失敗，請稍后重試！";
                    break;
            }

            try
            {
                if (((DataObjectBase)base.SqlDB).BeginTransaction())
                {
                    if (base.SqlDB.Execute(SQLStatement) && 1 == base.SqlDB.ChangeRows)
                    {
                        base.Args.ReturnMsg = "";
                        bRet = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                base.Args.ReturnMsg = e.Message;
                bRet = false;
            }
            finally
            {
                if (bRet)
                {
                    ((DataObjectBase)base.SqlDB).CommitTransaction();
                }
                else
                {
                    ((DataObjectBase)base.SqlDB).RollBackTransaction();
                }
            }

            return bRet;
        }

        private string GetProductionStatus(int nWorkOrderID)
        {
            // Builds the production text for the signage column. It takes the Serial of an
            // unfinished Production row (Finished=0) and lists the machine names in
            // WorkOrderProcess at that serial. TOP 1 has no ORDER BY, so which open row is picked
            // is not fixed when several exist. Example: serial 2 with machines A and B gives "A B
            // " with a trailing space. A successful lookup with no unfinished row gives √, and a
            // failed lookup gives "".
            string strRet = "";

            SqlParameter[] paras = 
			{
				new SqlParameter("@WorkOrderID",nWorkOrderID)			
			};

            string strProductionSql = "SELECT TOP 1 Serial FROM Production WITH(NOLOCK) WHERE Finished=0 AND WorkOrderID=@WorkOrderID";
            string strSQLSource = "SELECT mop.ID 序號,mop.WorkOrderID,mop.ProcessSerial,mop.ProcessID,p.ProcessName,mop.MachineID,m.MachineName FROM WorkOrderProcess mop WITH(NOLOCK) LEFT JOIN Process p WITH(NOLOCK) ON mop.ProcessID=p.ID LEFT JOIN Machines m WITH(NOLOCK) ON mop.MachineID=m.ID WHERE mop.WorkOrderID=@WorkOrderID AND mop.ProcessSerial=@ProcessSerial";


            DataRow drProductionRow;
            DataTable dtProductionCurrent;
            if (m_dbSqlServer.GetFirstDataRow(out drProductionRow, strProductionSql, paras))
            {
                if (drProductionRow != null)
                {
                    SqlParameter[] paras2 = 
                    {
				        new SqlParameter("@WorkOrderID",nWorkOrderID) , 
                        new SqlParameter("@ProcessSerial", (int)drProductionRow["Serial"])
			        };

                    if (m_dbSqlServer.GetDataTable(out dtProductionCurrent, strSQLSource, paras2))
                    {
                        if (dtProductionCurrent != null)
                        {
                            foreach (DataRow dr in dtProductionCurrent.Rows)
                            {
                                // Rows with MachineID 0 add no name. The (int) cast needs
                                // MachineID to be a non-null int.
                                if ((int)dr["MachineID"] != 0)
                                {
                                    strRet = strRet + dr["MachineName"].ToString() + " ";
                                }
                            }
                        }
                    }
                }
                else
                {
                    strRet = "√";
                }
            }
            return strRet;

        }

        /// <summary>
        /// 返回分切状态，-1:没有要分切，0：未开始分切，1：分切中，2：已分切完成
        /// </summary>
        /// <param name="nWorkOrderID"></param>
        /// <returns></returns>
        private int GetMaterialCutStatus(int nWorkOrderID)
        {
            // Counts the order's cut rows and those with EndTime set. Example: 3 rows with 0 ended
            // gives 0, 3 with 1 gives 1, 3 with 3 gives 2, and no rows gives -1. It also returns
            // -1 when either count cannot be read as an Int32, because the branch needs both
            // GetSafeInt32 calls to succeed.
            int nRet = -1;
            string strSQLAll = "SELECT COUNT(*) AS AllCount FROM MaterialCut WITH(NOLOCK) WHERE WorkOrderID=@WorkOrderID";
            string strSQLIsFinished = "SELECT COUNT(*) AS AllCount FROM MaterialCut WITH(NOLOCK) WHERE WorkOrderID=@WorkOrderID AND EndTime IS NOT NULL";
            SqlParameter[] paras = 
			{
				new SqlParameter("@WorkOrderID",nWorkOrderID)			
			};
            object objAll, objFinish;
            int nAllCount = 0, nFinishedCount = 0;
            // The GetScalar return values are ignored; GetSafeInt32 on the returned objects
            // decides whether the counts are usable.
            m_dbSqlServer.GetScalar(out objAll, strSQLAll, paras);
            m_dbSqlServer.GetScalar(out objFinish, strSQLIsFinished, paras);
            if (m_dbSqlServer.GetSafeInt32(objAll, out nAllCount) && m_dbSqlServer.GetSafeInt32(objFinish, out nFinishedCount) && nAllCount != 0)
            {
                if (nFinishedCount == 0)
                {
                    nRet = 0;
                }
                else if (nAllCount > nFinishedCount)
                {
                    nRet = 1;
                }
                else
                {
                    nRet = 2;
                }
            }
            return nRet;
        }

        /// <summary>
        /// 获取QC检验的状态
        /// </summary>
        /// <param name="nWorkOrderType">订单类型 1-生产 2-QC 3-包装</param>
        /// <param name="nWorkOrderID">订单ID</param>
        /// <param name="dQty">数量</param>
        /// <param name="nUnit">数量单位</param>
        /// <returns>0-没有检验 1-检验中 2-已检验完成</returns>
        private int GetFqcStatus(int nWorkOrderType, int nWorkOrderID, decimal dQty, int nUnit)
        {
            // Sums passed (Qualified=1) FQC quantities per unit: the multiple quantity for type 1
            // orders, the out quantity for other types. Only the first returned group is checked,
            // and without ORDER BY which unit comes first is not fixed. Example with dQty 100 in
            // unit 5: a sum of 120 in unit 5 gives 2, 80 in unit 5 gives 1, 120 in unit 6 gives 1,
            // and no passed rows give 0.
            int nRet = 0;

            SqlParameter[] paras = 
			{
				new SqlParameter("@WorkOrderID",nWorkOrderID)			
			};

            string strSQLSQL = "";
            if (nWorkOrderType == 1)
            {
                // Qualified is in GROUP BY so HAVING can filter on it, which yields one row per
                // unit among the passed records.
                strSQLSQL = "SELECT SUM(FqcMultipleQty) FqcQty,FqcMultipleQtyUnitID QtyUnitID FROM Fqc WITH(NOLOCK) GROUP BY WorkOrderID,FqcMultipleQtyUnitID,Qualified HAVING Qualified=1 AND WorkOrderID=@WorkOrderID";
            }
            else
            {
                strSQLSQL = "SELECT SUM(OutQty) FqcQty,OutQtyUnitID QtyUnitID FROM Fqc WITH(NOLOCK) GROUP BY WorkOrderID,OutQtyUnitID,Qualified HAVING Qualified=1 AND WorkOrderID=@WorkOrderID";
            }

            DataRow dr;
            if (m_dbSqlServer.GetFirstDataRow(out dr, strSQLSQL, paras))
            {
                if (dr != null)
                {
                    // The && order matters: the DBNull test runs before Convert.ToDecimal, and the
                    // unit cast is reached only when the quantity check has passed.
                    if (!IsDBNull(dr["FqcQty"]) && dQty <= Convert.ToDecimal(dr["FqcQty"]) && nUnit == (int)dr["QtyUnitID"])
                    {
                        nRet = 2;
                    }
                    else
                    {
                        nRet = 1;
                    }

                }
            }

            return nRet;
        }

        /// <summary>
        /// 获取包装的状态
        /// </summary>
        /// <param name="nWorkOrderType">订单类型 1-生产 2-QC 3-包装</param>
        /// <param name="nWorkOrderID">订单ID</param>
        /// <param name="dQty">数量</param>
        /// <param name="nUnit">数量单位</param>
        /// <returns>0-没有包装 1-包装中 2-已包装完成</returns>
        private int GetPackingStatus(int nWorkOrderType, int nWorkOrderID, decimal dQty, int nUnit)
        {
            // Sums packed multiple quantities per unit for the order and compares the first group.
            // Unlike GetFqcStatus, it needs an exact match: with dQty 100 in unit 5, a sum of 100
            // in unit 5 gives 2, 120 or 80 gives 1, and no packing rows give 0.
            int nRet = 0;

            SqlParameter[] paras = 
			{
				new SqlParameter("@WorkOrderID",nWorkOrderID)			
			};

            string strSQLSQL = "SELECT SUM(MultipleQty) MultipleQty, MultipleQtyUnitID FROM Packing WITH(NOLOCK) GROUP BY WorkOrderID,MultipleQtyUnitID HAVING WorkOrderID=@WorkOrderID";
            DataRow dr;
            if (m_dbSqlServer.GetFirstDataRow(out dr, strSQLSQL, paras))
            {
                if (dr != null)
                {
                    if (!IsDBNull(dr["MultipleQty"]) && dQty == Convert.ToDecimal(dr["MultipleQty"]) && nUnit == (int)dr["MultipleQtyUnitID"])
                    {
                        nRet = 2;
                    }
                    else
                    {
                        nRet = 1;
                    }

                }

            }

            return nRet;
        }

        private string GetDeliveryDate(int nWorkOrderID)
        {
            // Formats the first DeliveryBill date for the order as day/month, day first, with no
            // zero padding and no year. No row or a failed lookup gives "". A null DeliveryDate
            // would make the (DateTime) cast throw.
            string strRet = "";

            SqlParameter[] paras = 
			{
				new SqlParameter("@WorkOrderID",nWorkOrderID)			
			};

            string strSQLSQL = "SELECT DeliveryDate FROM DeliveryBill WITH(NOLOCK) WHERE WorkOrderID=@WorkOrderID";
            DataRow dr;

            if (m_dbSqlServer.GetFirstDataRow(out dr, strSQLSQL, paras))
            {
                if (dr != null)
                {
                    DateTime dt = (DateTime)dr["DeliveryDate"];
                    strRet = dt.Day.ToString() + "/" + dt.Month.ToString();
                }
            }

            return strRet;
        }


        /// <summary>
        /// PC端，生产进度列表专用
        /// </summary>
        /// <returns></returns>
        public bool PcGetSignage()
        {
            // Builds the signage table with one row per work order across the whole WorkOrder
            // table and returns it in ReturnData, with OperatorResult true once the loop finishes.
            // Cells use √ for done, → for in progress, × for not applicable, and blank for not
            // started. A status the switches do not list leaves the cell DBNull. Each order
            // triggers separate helper queries for production, cutting, QC, packing and delivery.
            bool bRet = true;

            DataTable dt = new DataTable("Signage");
            DataColumn dc;


            // All eight columns are nullable strings marked ReadOnly. Values can only be set while
            // a new row is still detached, so every cell is filled before dt.Rows.Add.
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Master";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.Unique = false;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "尺寸";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "數量";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "生產";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "分條";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "QC";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "包裝";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "出車日期";
            dc.AutoIncrement = false;
            dc.ReadOnly = true;
            dc.AllowDBNull = true;
            dt.Columns.Add(dc);

            // Selects every order with no WHERE clause. The unit-joined strings fill the display
            // cells, while the raw quantity and unit ID columns feed the status comparisons. The
            // size joins width and height with " X ", and any NULL part blanks the whole size.
            string strSQL = "SELECT wo.ID,mf.MasterFileNo,wo.WorkOrderType, cast(wo.LabelWidth as nvarchar )+ ' '+ b.UnitName + ' X ' + cast(wo.LabelHeight as nvarchar )+' '+c.UnitName 尺寸,cast(wo.OrderQuantity as nvarchar )+' '+a.UnitName 訂貨數量,wo.OrderQuantity,wo.OrderQuantityUnitID,cast(wo.SpotInventory as nvarchar )+' '+d.UnitName 現貨數量,wo.SpotInventory,wo.SpotInventoryUnitID,cast(wo.Quantity as nvarchar )+' '+e.UnitName 數量,wo.Quantity,wo.QuantityUnitID,wo.ExpectedTime 機臺和訂單預計生產工時數 FROM WorkOrder wo WITH(NOLOCK) LEFT JOIN MasterFile mf WITH(NOLOCK) ON mf.ID=wo.MasterFileID LEFT JOIN Units a WITH(NOLOCK) ON a.ID=wo.OrderQuantityUnitID LEFT JOIN Units b WITH(NOLOCK) ON b.ID=wo.WidthUnitID LEFT JOIN Units c WITH(NOLOCK) ON c.ID=wo.HeightUnitID LEFT JOIN Units d WITH(NOLOCK) ON d.ID=wo.SpotInventoryUnitID LEFT JOIN Units e WITH(NOLOCK) ON e.ID=wo.QuantityUnitID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=wo.OperateUserID ";

            //使用保存订单时的数据库连接字符串
            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            // A null result skips the loop, and an empty Signage table is still returned.
            DataTable dtWorkOrder = m_dbSqlServer.GetDataTable(strSQL);
            int nID = 0;
            int nType = 0;
            if (dtWorkOrder != null)
            {
                decimal dSpotInventory = 0, dQuantity = 0, dOrderQuantity = 0;
                int nSpotInventoryUnitID = 0, nQuantityUnitID = 0, nOrderQuantityUnitID = 0;

                foreach (DataRow dr in dtWorkOrder.Rows)
                {
                    nID = (int)dr["ID"];
                    nType = (int)dr["WorkOrderType"];

                    // Missing quantities and unit IDs become 0 so the status helpers always
                    // receive numbers; an order with a null quantity is compared as 0 in unit 0.
                    if (IsDBNull(dr["SpotInventory"]))
                    {
                        dSpotInventory = 0;
                    }
                    else
                    {
                        dSpotInventory = Convert.ToDecimal(dr["SpotInventory"]);
                    }

                    if (IsDBNull(dr["SpotInventoryUnitID"]))
                    {
                        nSpotInventoryUnitID = 0;
                    }
                    else
                    {
                        nSpotInventoryUnitID = Convert.ToInt32(dr["SpotInventoryUnitID"]);
                    }

                    if (IsDBNull(dr["Quantity"]))
                    {
                        dQuantity = 0;
                    }
                    else
                    {
                        dQuantity = Convert.ToDecimal(dr["Quantity"]);
                    }

                    if (IsDBNull(dr["QuantityUnitID"]))
                    {
                        nQuantityUnitID = 0;
                    }
                    else
                    {
                        nQuantityUnitID = Convert.ToInt32(dr["QuantityUnitID"]);
                    }

                    if (IsDBNull(dr["OrderQuantity"]))
                    {
                        dOrderQuantity = 0;
                    }
                    else
                    {
                        dOrderQuantity = Convert.ToDecimal(dr["OrderQuantity"]);
                    }

                    if (IsDBNull(dr["OrderQuantityUnitID"]))
                    {
                        nOrderQuantityUnitID = 0;
                    }
                    else
                    {
                        nOrderQuantityUnitID = Convert.ToInt32(dr["OrderQuantityUnitID"]);
                    }


                    DataRow drResult = dt.NewRow();
                    drResult["Master"] = dr["MasterFileNo"];
                    drResult["尺寸"] = dr["尺寸"];

                    int Status;

                    // Type 1 orders show the order quantity and real production, cutting, QC and
                    // packing states. QC is compared against Quantity, while packing is compared
                    // against OrderQuantity.
                    if (nType == 1)//生产
                    {
                        drResult["數量"] = dr["訂貨數量"];
                        drResult["生產"] = this.GetProductionStatus(nID);
                        Status = this.GetMaterialCutStatus(nID);
                        switch (Status)
                        {
                            // GetMaterialCutStatus -1 (no cut rows) shows ×, 0 (none ended) leaves
                            // the cell blank, 1 shows → and 2 shows √.
                            case -1:
                                drResult["分條"] = "×";
                                break;
                            case 0:
                                drResult["分條"] = "";
                                break;
                            case 1:
                                drResult["分條"] = "→";
                                break;
                            case 2:
                                drResult["分條"] = "√";
                                break;
                            default:
                                break;
                        }
                        Status = this.GetFqcStatus(nType, nID, dQuantity, nQuantityUnitID);
                        switch (Status)
                        {
                            case 1:
                                drResult["QC"] = "→";
                                break;
                            case 2:
                                drResult["QC"] = "√";
                                break;
                            default:
                                break;
                        }
                        Status = this.GetPackingStatus(nID, nID, dOrderQuantity, nOrderQuantityUnitID);
                        switch (Status)
                        {
                            case 1:
                                drResult["包裝"] = "→";
                                break;
                            case 2:
                                drResult["包裝"] = "√";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Other types show spot inventory as the quantity, a fixed 交存货 production
                        // text, and × for cutting. Type 2 checks QC against spot inventory, and
                        // any other type shows ×. Packing is checked against spot inventory for
                        // every non-production type.
                        drResult["數量"] = dr["現貨數量"];
                        drResult["生產"] = "交存货";
                        drResult["分條"] = "×";

                        if (nType == 2)
                        {
                            Status = this.GetFqcStatus(nType, nID, dSpotInventory, nSpotInventoryUnitID);
                            switch (Status)
                            {
                                case 1:
                                    drResult["QC"] = "→";
                                    break;
                                case 2:
                                    drResult["QC"] = "√";
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            drResult["QC"] = "×";
                        }
                        Status = this.GetPackingStatus(nID, nID, dSpotInventory, nSpotInventoryUnitID);
                        switch (Status)
                        {
                            case 1:
                                drResult["包裝"] = "→";
                                break;
                            case 2:
                                drResult["包裝"] = "√";
                                break;
                            default:
                                break;
                        }
                    }

                    // The delivery date is filled for every type and stays blank when the order
                    // has no DeliveryBill row.
                    drResult["出車日期"] = this.GetDeliveryDate(nID);

                    dt.Rows.Add(drResult);
                }

            }

            // ReturnData is replaced with a DataSet holding only the Signage table, so no earlier
            // return data survives.
            base.Args.ReturnData = new DataSet();
            base.Args.ReturnData.Tables.Add(dt);

            base.Args.OperatorResult = true;

            return bRet;
        }
        #endregion
    }//end class WorkOrderManager

}//end namespace
