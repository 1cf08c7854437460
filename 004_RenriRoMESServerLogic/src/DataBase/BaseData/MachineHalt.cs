/*
 * Serves machine halt records and related writes by overriding DataTableBase hooks. Each operation
 * points its own DbSqlServer at the configured ConnectionString before use. GetUserData returns a
 * readable list of halts, with the machine, reason, work order and operator names joined in.
 * GetOneUserData looks up one halt by the ID in MachineHaltArgs. NewUserData and UpdateUserData
 * run MasterFileProcess statements inside one transaction, driven by comma-separated ID lists in
 * ValueString1 and ValueString2. Results go back on Args as OperatorResult, ReturnMsg and, for the
 * list, ReturnData.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Common.DataBase;
using Common.Xml;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Logic.Args;

using SelmeVel.PublicClass;

//機臺停機記錄
namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class MachineHalt : DataTableBase
    {
        /// <summary>
        /// One connection helper per instance. Its connection string is set again at the start of
        /// each operation, and the write methods' transaction lives on it.
        /// </summary>
        private DbSqlServer m_dbSqlServer = new DbSqlServer();

        public MachineHalt(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        { }

        public MachineHalt()
        { }

        /// <summary>
        /// Builds and runs the halt list and places a copy of the table in Args.ReturnData as its
        /// only table. On any exception it stores the message and returns false with OperatorResult
        /// false.
        /// </summary>
        protected override bool GetUserData()
        {
            bool OperatorResult = false;

            try
            {
                // The LEFT JOINs keep halts whose work order, machine, reason or operator is
                // missing, and show NULL for that name. The column aliases are the display
                // headings.
                string SQLStatement = "SELECT mh.ID 序號,m.MachineName 機臺,hr.HaltReason 停機原因,wo.WorkOrderNo 工作單號,mh.StartTime 停機時間,mh.EndTime 開機時間,wu.UserName 操作員,mh.OperateTime 錄入時間,mh.Remarks 備注 FROM MachineHalt mh WITH(NOLOCK) LEFT JOIN WorkOrder wo WITH(NOLOCK) ON mh.WorkOrderID=wo.ID LEFT JOIN Machines m WITH(NOLOCK) ON mh.MachineID=m.ID LEFT JOIN HaltReason hr WITH(NOLOCK) ON mh.HaltReasonID=hr.ID LEFT JOIN WorkUser wu WITH(NOLOCK) ON mh.OperateUserID=wu.UserID";
                // ValueString is appended as the WHERE condition. For example, "mh.MachineID=3"
                // gives "... WHERE mh.MachineID=3 ORDER BY mh.StartTime". Null, empty or
                // whitespace-only text means no filter.
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement += " WHERE " + Args.ValueString;
                }
                SQLStatement += " ORDER BY mh.StartTime";
                m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));
                DataTable Dt = m_dbSqlServer.GetDataTable(SQLStatement);
                Args.ReturnData = new DataSet();
                // Copy gives ReturnData its own table instance instead of the one returned by
                // GetDataTable.
                Args.ReturnData.Tables.Add(Dt.Copy());
                Args.OperatorResult = true;

                OperatorResult = true;
            }
            catch (Exception ex)
            {
                Args.OperatorResult = false;
                Args.ReturnMsg = ex.Message;
            }

            return OperatorResult;
        }

        /// <summary>
        /// Reads one MachineHalt row by the m_nID parameter. A found row sets OperatorResult and
        /// returns true. Otherwise it returns false and leaves OperatorResult as it was.
        /// </summary>
        protected override bool GetOneUserData()
        {
            string SQLStatement = "SELECT ID ,WorkOrderID ,MachineID ,HaltReasonID ,StartTime ,EndTime ,OperateUserID ,OperateTime ,Remarks  FROM MachineHalt WITH(NOLOCK) WHERE ID=@ID";
            MachineHaltArgs Args1 = (MachineHaltArgs)Args;
            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));
            SqlParameter[] parameters = {
                    new SqlParameter("@ID",Args1.m_nID)
	                                    };

            DataRow row;
            if (m_dbSqlServer.GetFirstDataRow(out row, SQLStatement, parameters))
            {
                Args1.OperatorResult = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs one statement per machine item and then one per process item in a single
        /// transaction. It commits only if each statement affected at least one row and nothing
        /// threw.
        /// </summary>
        protected override bool NewUserData()
        {
            bool bResult = false;

            bool bError_bk = false;

            string SQLStatement = "INSERT INTO MasterFileProcess(MasterFileID,ProcessSerial,ProcessID,MachineID)VALUES(@MasterFileID,@ProcessSerial,@ProcessID,@MachineID)";

            MachineHaltArgs m_Args = (MachineHaltArgs)Args;
            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            string processList = m_Args.ValueString2;
            // RemoveEmptyEntries drops blank items, so "3,,5," gives ["3","5"]. A null list throws
            // here, before the transaction begins.
            string[] processId = processList.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string machineList = m_Args.ValueString1;
            string[] machineId = machineList.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                m_dbSqlServer.BeginTrans();

                // Stops at the first statement that reports zero rows. The flag then also skips
                // the process loop.
                for (int i = 0; i < machineId.Length; i++)
                {
                    // Each item goes through Convert.ToInt32, so a non-numeric entry such as "a"
                    // throws and the catch handles it as a failure.
                    string id1 = machineId[i];
                    SqlParameter[] parameters1 = {
                                        new SqlParameter("@ProcessID",Convert.ToInt32(id1)),
                                        new SqlParameter("@MachineID",(object)0)
                                        };
                    if (m_dbSqlServer.ExecuteSql(SQLStatement, parameters1) <= 0)
                    {
                        bError_bk = true;
                        break;
                    }
                }

                if (!bError_bk)
                {
                    for (int i = 0; i < processId.Length; i++)
                    {
                        string id1 = processId[i];
                        SqlParameter[] parameters1 = {
                                        new SqlParameter("@ProcessID",(object)0),
                                        new SqlParameter("@MachineID",Convert.ToInt32(id1))
                                        };
                        if (m_dbSqlServer.ExecuteSql(SQLStatement, parameters1) <= 0)
                        {
                            bError_bk = true;
                            break;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // An exception from BeginTrans, a conversion or an execution joins the same
                // failure path as a zero-row result.
                bError_bk = true;
            }


            // Commit or rollback is decided once, after the loops. Commit is reached only when
            // every loop ran to its end without a failure.
            if (!bError_bk)
            {
                m_dbSqlServer.Commit();
                m_Args.OperatorResult = true;
                bResult = true;
            }
            else
            {
                // The failure message is one fixed text whatever the cause; the exception detail
                // is not kept.
                m_dbSqlServer.Rollback();
                m_Args.OperatorResult = false;
                m_Args.ReturnMsg = "寫入工序數據出錯，請稍候重試！";
            }

            return bResult;
        }

        protected override bool DeleteUserData()
        {
            MachineHaltArgs m_Args = (MachineHaltArgs)Args;
            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            return true;
        }

        /// <summary>
        /// Runs a delete, then the machine loop and then the process loop, in one transaction with
        /// the same all-or-nothing commit as NewUserData.
        /// </summary>
        protected override bool UpdateUserData()
        {
            bool bResult = false;
            bool bError_bk = false;

            string SQLStatement = "DELETE FROM MasterFileProcess WHERE MasterFileID=@MasterFileID AND ProcessSerial=@ProcessSerial";

            MachineHaltArgs m_Args = (MachineHaltArgs)Args;
            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            string processList = m_Args.ValueString2;
            string[] processId = processList.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string machineList = m_Args.ValueString1;
            string[] machineId = machineList.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                m_dbSqlServer.BeginTrans();

                SqlParameter[] parameters;



                parameters = new SqlParameter[] { };

                // The delete must affect at least one row. Zero rows marks a failure, which skips
                // both loops and leads to rollback.
                if (m_dbSqlServer.ExecuteSql(SQLStatement, parameters) <= 0)
                {
                    bError_bk = true;
                }

                SQLStatement = "INSERT INTO MasterFileProcess(MasterFileID,ProcessSerial,ProcessID,MachineID)VALUES(@MasterFileID,@ProcessSerial,@ProcessID,@MachineID)";

                //先寫入機臺
                if (!bError_bk)
                {
                    // Machine items run first, then process items. The first zero-row result stops
                    // the current loop and skips the next one.
                    for (int i = 0; i < machineId.Length; i++)
                    {
                        string id1 = machineId[i];
                        parameters = new SqlParameter[] {
                                        new SqlParameter("@MachineID",(object)0),
                                        };
                        if (m_dbSqlServer.ExecuteSql(SQLStatement, parameters) <= 0)
                        {
                            bError_bk = true;
                            break;
                        }
                    }
                }

                //再寫入工藝
                if (!bError_bk)
                {
                    for (int i = 0; i < processId.Length; i++)
                    {
                        string id1 = processId[i];
                        parameters = new SqlParameter[]{
                                        new SqlParameter("@ProcessID",(object)0),
                                        new SqlParameter("@MachineID",Convert.ToInt32(id1))
                                        };
                        if (m_dbSqlServer.ExecuteSql(SQLStatement, parameters) <= 0)
                        {
                            bError_bk = true;
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The caught exception is discarded and only the flag is set.
                bError_bk = true;
            }


            if (!bError_bk)
            {
                m_dbSqlServer.Commit();
                m_Args.OperatorResult = true;
                bResult = true;
            }
            else
            {
                m_dbSqlServer.Rollback();
                m_Args.OperatorResult = false;
                m_Args.ReturnMsg = "寫入工序數據出錯，請稍候重試！";
            }

            return bResult;
        }

    }
}
