/*
 * Stores and reads the process and machine rows of a master file, keyed by master file ID and
 * process serial, through one DbSqlServer held by each instance. Each serial has one row per
 * process ID with MachineID 0 and one row per machine ID with ProcessID 0. GetOneUserData folds
 * those rows back into comma-joined ValueString1 (processes) and ValueString2 (machines), and
 * NewUserData and UpdateUserData split the same strings to write rows inside one transaction. Each
 * method loads the ConnectionString config entry before querying and reports through
 * MasterFileProcessArgs fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelmeVel.PublicClass;    using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class MasterFileProcess : DataTableBase
    {
        /// <summary>
        /// One helper per instance, so every statement of a NewUserData or UpdateUserData call
        /// shares its connection and the transaction opened there.
        /// </summary>
        DbSqlServer m_dbSqlServer = new DbSqlServer();

        /// <summary>
        /// Hands the database object and arguments to DataTableBase; the argument object must be a
        /// MasterFileProcessArgs, because every method below casts this.Args to that type.
        /// </summary>
        public MasterFileProcess(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB,ref argsBase)
		{

		}


        public MasterFileProcess()
        {

        }

        #region 自定義方法

        /// <summary>
        /// Reads all rows for one master file and serial, appending each nonzero ProcessID to
        /// ValueString1 and each nonzero MachineID to ValueString2, each followed by a comma.
        /// Example: rows (ProcessID 5, MachineID 0), (7, 0) and (0, 3) give ValueString1 "5,7," and
        /// ValueString2 "3,". Values are appended to whatever the strings already hold. The method
        /// returns true with OperatorResult true even when the query fails or finds no rows.
        /// </summary>
        protected override bool GetOneUserData()
        {
            string sql = "SELECT ID ,MasterFileID ,ProcessSerial ,ProcessID ,MachineID " +
                            " FROM MasterFileProcess WITH(NOLOCK)" +
                            " WHERE MasterFileID=@MasterFileID " +
                            "AND ProcessSerial=@ProcessSerial";

            MasterFileProcessArgs args = (MasterFileProcessArgs)this.Args;

            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            SqlParameter[] sqlParameter;

            DataTable dt;


            sqlParameter = new SqlParameter[]{
                            new SqlParameter("@MasterFileID", args.m_nMasterFileID),
                            new SqlParameter("@ProcessSerial", args.m_nProcessSerial),
                            };
            dt = null;

            if (m_dbSqlServer.GetDataTable(out dt, sql, sqlParameter))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The zero test separates the two row kinds written by NewUserData: a process
                    // row has MachineID 0 and a machine row has ProcessID 0.
                    if ((int)dr["ProcessID"] != 0)
                    {
                        args.ValueString1 = args.ValueString1 + dr["ProcessID"].ToString() + ",";
                    }
                    if ((int)dr["MachineID"] != 0)
                    {
                        args.ValueString2 = args.ValueString2 + dr["MachineID"].ToString() + ",";
                    }
                }
            }


            args.OperatorResult = true;

            return true;
        }

        /// <summary>
        /// Sets m_nProcessSerial to one more than the highest serial stored for the master file;
        /// for example, a maximum of 3 gives 4. MAX without GROUP BY returns exactly one row, so
        /// GetFirstDataRow yields a row even for a master file with no processes. In that case the
        /// value is NULL, and if GetSafeInt32 can't read it, numbering starts at 1. The return
        /// value is always true; OperatorResult and ReturnMsg carry the outcome.
        /// </summary>
        public bool GetMasterFileMaxSerial()
        {
            string sql = "SELECT MAX(ProcessSerial) AS DataSerial" +
                            " FROM MasterFileProcess WITH(NOLOCK)" +
                            " WHERE MasterFileID=@MasterFileID";


            MasterFileProcessArgs args = (MasterFileProcessArgs)this.Args;

            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            SqlParameter[] sqlParameter;

            DataRow dr;

            sqlParameter = new SqlParameter[]{
                            new SqlParameter("@MasterFileID", args.m_nMasterFileID),
                            };
            dr = null;

            if (m_dbSqlServer.GetFirstDataRow(out dr, sql, sqlParameter))
            {
                if (dr != null) 
                {
                    int id = 0;
                    if (m_dbSqlServer.GetSafeInt32(dr["DataSerial"], out id))
                    {
                        args.m_nProcessSerial = id + 1;
                    }
                    else
                    {
                        args.m_nProcessSerial = 1;
                    }

                    args.OperatorResult = true;
                }
            }

            if (!args.OperatorResult)
            {
                args.ReturnMsg = "無法獲取當前MasterFile 最大工序值！";
            }

            return true;
        }

        /// <summary>
        /// Deletes the rows of one serial only when no higher serial exists for the same master
        /// file, so serials are removed from the last one backwards. Example: with serials 1 to 3,
        /// deleting 2 counts one higher serial and is refused with ReturnMsg, while deleting 3
        /// counts none and removes it. The delete runs in its own transaction through ExecuteAlone.
        /// </summary>
        public bool DeleteMasterFileProcess()
        {
            string sql1 = "SELECT COUNT(*) AS DataCount FROM MasterFileProcess WHERE MasterFileID=@MasterFileID AND ProcessSerial>@ProcessSerial";
            string sql2 = "DELETE FROM MasterFileProcess WHERE MasterFileID=@MasterFileID AND ProcessSerial=@ProcessSerial";

            MasterFileProcessArgs args = (MasterFileProcessArgs)this.Args;

            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            SqlParameter[] sqlParameter1;
            SqlParameter[] sqlParameter2;

            object result;

            sqlParameter1 = new SqlParameter[]{
                            new SqlParameter("@MasterFileID", args.m_nMasterFileID),
                            new SqlParameter("@ProcessSerial", args.m_nProcessSerial),
                            };

            sqlParameter2 = new SqlParameter[]{
                            new SqlParameter("@MasterFileID", args.m_nMasterFileID),
                            new SqlParameter("@ProcessSerial", args.m_nProcessSerial),
                            };

            // If the count query fails or its result can't be read as an int, neither branch runs
            // and OperatorResult keeps whatever value it already had.
            if (m_dbSqlServer.GetScalar(out result, sql1, sqlParameter1))
            {
                int count = 0;
                if (m_dbSqlServer.GetSafeInt32(result, out count))
                {
                    if (count > 0)
                    {
                        args.ReturnMsg = "只能從最末級工序開始刪除！";
                        args.OperatorResult = false;
                    }
                    else
                    {
                        m_dbSqlServer.ExecuteAlone(sql2, sqlParameter2);

                        args.OperatorResult = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 補充數據
        /// </summary>
        protected override bool NewUserData()
        {
            // Inserts one row per process ID (MachineID 0) and then one row per machine ID
            // (ProcessID 0) for the given master file and serial, all in one transaction. Example:
            // ValueString1 "5,7," and ValueString2 "3" give rows (5,0), (7,0) and (0,3). The whole
            // set is rolled back and ReturnMsg is filled if any of these happens: an insert
            // affects no row, ExecuteSql reports -1 after a SqlException, or an entry makes
            // Convert.ToInt32 throw.
            bool success = false;
            bool fail = false;
            //寫入MasterFileProcess SQL
            string sql = "INSERT INTO MasterFileProcess(MasterFileID,ProcessSerial,ProcessID,MachineID)" +
                            "VALUES(@MasterFileID,@ProcessSerial,@ProcessID,@MachineID)";

            MasterFileProcessArgs args = (MasterFileProcessArgs)this.Args;

            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            string[] machinelist, processlist;

            // RemoveEmptyEntries drops the trailing comma left by GetOneUserData and any doubled
            // commas; an empty string yields no rows of that kind.
            machinelist = args.ValueString2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            processlist = args.ValueString1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {

                // The transaction starts before the inserts so that each ExecuteSql attaches to
                // it, and the Commit or Rollback below covers all of them together.
                m_dbSqlServer.BeginTrans();

                // i stays 0 and is written as MachineID, marking each of these rows as a process
                // row.
                int i = 0;
                //寫入工序,不分機台
                foreach (string str in processlist)
                {
                    if (
                        m_dbSqlServer.ExecuteSql(sql, new SqlParameter[]{
                            new SqlParameter("@MasterFileID",       args.m_nMasterFileID),
                            new SqlParameter("@ProcessSerial",      args.m_nProcessSerial),
                            new SqlParameter("@ProcessID",         Convert.ToInt32(str)),
                            new SqlParameter("@MachineID",         i),
                        }) <= 0)
                    {
                        fail = true;
                        break;
                    }
                }

                // Machine rows are written only after every process row succeeded, so the first
                // failure stops both loops.
                if (!fail)
                {
                    //寫入機台,不分工序
                    int j = 0;
                    // j stays 0 and is written as ProcessID, marking each of these rows as a
                    // machine row.
                    foreach (string str in machinelist)
                    {
                        if (
                            m_dbSqlServer.ExecuteSql(sql, new SqlParameter[]{
                                new SqlParameter("@MasterFileID",       args.m_nMasterFileID),
                                new SqlParameter("@ProcessSerial",      args.m_nProcessSerial),
                                new SqlParameter("@ProcessID",         j),
                                new SqlParameter("@MachineID",          Convert.ToInt32(str)),
                            }) <= 0)
                        {
                            fail = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Catches a FormatException or OverflowException from Convert.ToInt32, and any
                // other exception raised inside the try, so the rollback below still runs.
                fail = true;
            }

            if (!fail)
            {
                m_dbSqlServer.Commit();
                args.OperatorResult = true;
                success = true;
            }
            else
            {
                m_dbSqlServer.Rollback();
                args.OperatorResult = false;
                args.ReturnMsg = "寫入工序數據出錯，請稍候重試！";
            }

            // Unlike the read methods, the boolean returned here matches OperatorResult.
            return success;
        }


        /// <summary>
        /// Replaces the rows of one master file and serial: it deletes them, then inserts process
        /// rows and machine rows exactly as NewUserData does, all in one transaction. The delete
        /// must affect at least one row, so updating a serial that has no rows yet rolls back and
        /// reports the error message. A failed insert likewise undoes the delete.
        /// </summary>
        protected override bool UpdateUserData()
        {
            bool success = false;
            bool fail = false;

            string deleteSql = "DELETE FROM MasterFileProcess WHERE MasterFileID=@MasterFileID AND ProcessSerial=@ProcessSerial";

            //寫入MasterFileProcess SQL
            string sql = "INSERT INTO MasterFileProcess(MasterFileID,ProcessSerial,ProcessID,MachineID)" +
                            "VALUES(@MasterFileID,@ProcessSerial,@ProcessID,@MachineID)";

            MasterFileProcessArgs args = (MasterFileProcessArgs)this.Args;

            m_dbSqlServer.SetConnectString(Common.Xml.Config.GetWebUserConfig("ConnectionString"));

            string[] machinelist, processlist;

            machinelist = args.ValueString2.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            processlist= args.ValueString1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {

                m_dbSqlServer.BeginTrans();
                //刪除原有的記錄
                if (
                    m_dbSqlServer.ExecuteSql(deleteSql, new SqlParameter[]{
                            new SqlParameter("@MasterFileID",       args.m_nMasterFileID),
                            new SqlParameter("@ProcessSerial",       args.m_nProcessSerial),
                        }) <= 0)
                {
                    fail = true;
                }

                if (!fail)
                {
                    //寫入工序,機台為0
                    int i = 0;

                    foreach (string str in processlist)
                    {
                        if (
                            m_dbSqlServer.ExecuteSql(sql, new SqlParameter[]{
                            new SqlParameter("@MasterFileID",       args.m_nMasterFileID),
                            new SqlParameter("@ProcessSerial",      args.m_nProcessSerial),
                            new SqlParameter("@ProcessID",         Convert.ToInt32(str)),
                            new SqlParameter("@MachineID",         i),
                            }) <= 0)
                        {
                            fail = true;
                            break;
                        }
                    }
                }

                // Checked again so that no machine rows are written after a failed delete or a
                // failed process insert.
                if (!fail)
                {
                    //寫入機台,工序為0
                    int j = 0;
                    foreach (string str in machinelist)
                    {
                        if (
                            m_dbSqlServer.ExecuteSql(sql, new SqlParameter[]{
                                new SqlParameter("@MasterFileID",       args.m_nMasterFileID),
                                new SqlParameter("@ProcessSerial",       args.m_nProcessSerial),
                                new SqlParameter("@ProcessID",         j),
                                new SqlParameter("@MachineID",          Convert.ToInt32(str)),
                            }) <= 0)
                        {
                            fail = true;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                fail = true;
            }

            if (!fail)
            {
                m_dbSqlServer.Commit();
                args.OperatorResult = true;
                success = true;
            }
            else
            {
                m_dbSqlServer.Rollback();
                args.OperatorResult = false;
                args.ReturnMsg = "寫入工序數據出錯，請稍候重試！";
            }

            return success;
        }
        #endregion


    }
}
