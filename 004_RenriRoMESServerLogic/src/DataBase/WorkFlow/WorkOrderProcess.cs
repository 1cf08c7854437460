/*
 * Stores the process and machine choices of one work-order step as rows keyed by WorkOrderID and
 * ProcessSerial. Rows written here hold either a ProcessID with MachineID 0 or a MachineID with
 * ProcessID 0. The args exchange them as comma-separated lists, ValueString1 for processes and
 * ValueString2 for machines. GetOneUserData folds the rows into those lists, and NewUserData
 * splits them and inserts one row per ID inside a transaction. UpdateUserData deletes the step's
 * rows and reinserts them in the same transaction, and GetWorkOrderMaxSerial gives the next
 * serial. All methods reach the database through their own DbSqlServer field rather than the base
 * SqlDB.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Common.DataBase;
using Common.Xml;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Logic.Args;
using SelmeVel.PublicClass;

namespace RenriRo.MES.Server.Logic.DataBase.WorkFlow
{
    public class WorkOrderProcess : DataTableBase  
    {
        /// <summary>
        /// This object is shared by all methods of the instance, and each one sets the connection
        /// string before use. The transaction begun in the insert and update paths lives on this
        /// object until Commit or Rollback.
        /// </summary>
        private DbSqlServer m_dbSqlServer = new DbSqlServer();
        public WorkOrderProcess(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {
        }
        public WorkOrderProcess()
        {
        }

        protected override bool GetOneUserData()
        {
            string strSQL = "SELECT ID ,WorkOrderID ,ProcessSerial ,ProcessID ,MachineID  FROM WorkOrderProcess WITH(NOLOCK) WHERE WorkOrderID=@WorkOrderID AND ProcessSerial=@ProcessSerial";

            WorkOrderProcessArgs wopArgs = (WorkOrderProcessArgs)base.Args;

            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            SqlParameter[] dbParameterS = new SqlParameter[2] 
			{
				new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial) 
			};

            DataTable  dt = null;
            // Rows are only appended to the existing list values; nothing clears them first.
            if (m_dbSqlServer.GetDataTable(out dt, strSQL, dbParameterS))
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Zero IDs mark the other kind of row and are skipped. Each ID is appended
                    // with a trailing comma, so process rows 3 and 5 add "3,5," to whatever
                    // ValueString1 already held.
                    if ((int)row["ProcessID"] != 0)
                    {
                        wopArgs.ValueString1 = wopArgs.ValueString1 + row["ProcessID"].ToString() + ",";
                    } 

                    // Machine IDs collect the same way in ValueString2.
                    if ((int)row["MachineID"] != 0)
                    {
                        wopArgs.ValueString2 = wopArgs.ValueString2 + row["MachineID"].ToString() + ",";
                    
                    }

                }
            
            }

            // Success is reported even when the query fails or finds no rows, leaving the lists as
            // they were.
            wopArgs.OperatorResult = true ;

            return true;
        }
        public bool GetWorkOrderMaxSerial()
        {
            // MAX over no rows still returns one row, whose DataSerial is NULL.
            string strSQL = "SELECT MAX(ProcessSerial) AS DataSerial FROM WorkOrderProcess WITH(NOLOCK) WHERE WorkOrderID=@WorkOrderID";
            WorkOrderProcessArgs wopArgs = (WorkOrderProcessArgs)base.Args;

            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            SqlParameter[] dbParameterS = new SqlParameter[1] 
			{
				new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID)
			};

            DataRow row = null ;

            if (m_dbSqlServer.GetFirstDataRow(out row, strSQL, dbParameterS))
            {
                if (row != null)
                {

                    int nRet = 0;

                    // A readable maximum gives the next serial, so 4 becomes 5. If GetSafeInt32
                    // cannot read DataSerial, the serial starts at 1.
                    if (m_dbSqlServer.GetSafeInt32(row["DataSerial"], out nRet))
                    {
                        wopArgs.m_nProcessSerial = nRet + 1 ;
                    }
                    else
                    {
                        wopArgs.m_nProcessSerial = 1 ;
                    }

                    wopArgs.OperatorResult = true ;
                }
            }

            // The message is set only when the block above did not set OperatorResult.
            if (!wopArgs.OperatorResult)
            {
                wopArgs.ReturnMsg = "無法獲取當前WorkOrder 最大工序值！";
                }

            return true;

        }
        public bool DeleteWorkOrderProcess()
        {

            string strSQL = "DELETE FROM WorkOrderProcess WHERE WorkOrderID=@WorkOrderID AND ProcessSerial=@ProcessSerial";
            WorkOrderProcessArgs wopArgs = (WorkOrderProcessArgs)base.Args;

            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            SqlParameter[] dbParameterS = new SqlParameter[2] 
			{
				new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial) 
			};
            // The result of ExecuteAlone is not checked, so OperatorResult is true even if nothing
            // was deleted.
            m_dbSqlServer.ExecuteAlone(strSQL, dbParameterS);

            wopArgs.OperatorResult = true;

            return true;
        
        
        }

        /// <summary>
        /// 新增

        /// </summary>
        protected override bool NewUserData()
        {
            bool bIsSuccess = false;
            bool bIsError = false;

            string strInsert = "INSERT INTO WorkOrderProcess(WorkOrderID,ProcessSerial,ProcessID,MachineID)VALUES(@WorkOrderID,@ProcessSerial,@ProcessID,@MachineID)";

            WorkOrderProcessArgs wopArgs = (WorkOrderProcessArgs)base.Args;

            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            string  strMachineIDs = wopArgs.ValueString2 ;
            string[] arrMachineID ;
            // RemoveEmptyEntries drops the blank item after a trailing comma, so "3,5," yields 3
            // and 5. A null list string throws here, before any transaction starts.
            arrMachineID = strMachineIDs.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string strProcessIDs = wopArgs.ValueString1;
            string[] arrProcessID;
            arrProcessID = strProcessIDs.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                m_dbSqlServer.BeginTrans();
                // Process rows always carry MachineID 0.
                int nMachineID = 0;

                foreach (string strProcessID in arrProcessID)
                {

                    // Convert.ToInt32 throws on a non-numeric entry, and the catch turns that into
                    // a rollback.
                    SqlParameter[] dbParameterS = new SqlParameter[4] 
			        {
				        new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				        new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial),

                        new SqlParameter("@ProcessID",Convert.ToInt32(strProcessID)),
                    
                        new SqlParameter("@MachineID",nMachineID)
			        };

                    // Zero affected rows counts as a failure: the loop stops and the transaction
                    // is rolled back below.
                    if (m_dbSqlServer.ExecuteSql(strInsert, dbParameterS) <= 0)
                    {
                        bIsError = true;
                        break;
                    }
                 }

                // Machine rows are written only after every process row has succeeded, each with
                // ProcessID 0.
                if (!bIsError)
                {

                    int nProcessID = 0;

                    foreach (string strMachieID in arrMachineID)
                    {
                        SqlParameter[] dbParameterS = new SqlParameter[4] 
			            {
				          new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				          new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial),

                          new SqlParameter("@ProcessID",nProcessID),
                    
                          new SqlParameter("@MachineID",Convert.ToInt32(strMachieID))
			            };

                        if (m_dbSqlServer.ExecuteSql(strInsert, dbParameterS) <= 0)
                        {
                            bIsError = true;
                            break;
                        }
                    }


                }
            }
            catch (Exception e)
            {
                bIsError = true;
            }
 
            // A single commit or rollback ends the transaction. Unlike the other methods, the
            // return value here mirrors success.
            if (!bIsError)
            {
                m_dbSqlServer.Commit();
                wopArgs.OperatorResult = true ;
                bIsSuccess = true;
            }
            else
            {
                m_dbSqlServer.Rollback();
                wopArgs.OperatorResult = false;
                wopArgs.ReturnMsg = "寫入工序數據出錯，請稍候重試！";
             }
            return bIsSuccess;
        }


        /// <summary>
        /// 更改

        /// </summary>
        protected override bool UpdateUserData()
        {
            bool bIsSuccess = false;
            bool bIsError = false ;

            // Both statements run in one transaction, so a failed reinsert restores the rows that
            // were deleted first.
            string strDel = "DELETE FROM WorkOrderProcess WHERE WorkOrderID=@WorkOrderID AND ProcessSerial=@ProcessSerial";
            string strInsert = "INSERT INTO WorkOrderProcess(WorkOrderID,ProcessSerial,ProcessID,MachineID)VALUES(@WorkOrderID,@ProcessSerial,@ProcessID,@MachineID)";

            WorkOrderProcessArgs wopArgs = (WorkOrderProcessArgs)base.Args;

            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            string  strMachineIDs = wopArgs.ValueString2 ;
            string[] arrMachineID ;
            // As in NewUserData, a null ValueString2 or ValueString1 throws before the transaction
            // begins.
            arrMachineID = strMachineIDs.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string strProcessIDs = wopArgs.ValueString1;
            string[] arrProcessID;
            arrProcessID = strProcessIDs.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                m_dbSqlServer.BeginTrans();

              
                    SqlParameter[] dbParameterS = new SqlParameter[2] 
			        {
				          new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				          new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial)
			        };
                    // A delete affecting no rows is treated as an error. Updating a serial that
                    // has no stored rows therefore rolls back without inserting anything.
                    if (m_dbSqlServer.ExecuteSql(strDel, dbParameterS) <= 0)
                    {
                        bIsError = true;
                     }

                if (!bIsError)
                {
                    int nMachineID = 0;
                    // Reinsertion follows the same order and zero-ID convention as NewUserData.
                    foreach (string strProcessID in arrProcessID)
                    {
                        SqlParameter[] dbParameterS1= new SqlParameter[4] 
			            {
				          new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				          new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial),

                          new SqlParameter("@ProcessID",Convert.ToInt32(strProcessID)),
                    
                          new SqlParameter("@MachineID",nMachineID)
			            };

                        if (m_dbSqlServer.ExecuteSql(strInsert, dbParameterS1) <= 0)
                        {
                            bIsError = true;
                            break;
                        }
                    }


                }

                if (!bIsError)
                {

                    int nProcessID = 0;

                    foreach (string strMachieID in arrMachineID)
                    {
                        SqlParameter[] dbParameterS2 = new SqlParameter[4] 
			            {
				          new SqlParameter("@WorkOrderID",wopArgs.m_nWorkOrderID), 
				          new SqlParameter("@ProcessSerial",wopArgs.m_nProcessSerial),

                          new SqlParameter("@ProcessID",nProcessID),
                    
                          new SqlParameter("@MachineID",Convert.ToInt32(strMachieID))
			            };

                        if (m_dbSqlServer.ExecuteSql(strInsert, dbParameterS2) <= 0)
                        {
                            bIsError = true;
                            break;
                        }
                    }


                }
            }
            catch (Exception e)
            {
                bIsError = true;
            }

            if (!bIsError)
            {
                m_dbSqlServer.Commit();
                wopArgs.OperatorResult = true;
                bIsSuccess = true;
            }
            else
            {
                m_dbSqlServer.Rollback();
                wopArgs.OperatorResult = false;
                // The same message is shown for any failure, including a bad ID in the lists.
                wopArgs.ReturnMsg = "寫入工序數據出錯，請稍候重試！";
             }
            return bIsSuccess;
        }

    }
}
