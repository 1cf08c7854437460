/*
 * Maintains MasterFile records, each a number plus two nullable cavity counts, by overriding
 * DataTableBase hooks. The list and single-row hooks only build SQL and hand it back through the
 * ref parameter, and AfterGetOneData copies a returned row into MasterFileArgs. Inserts, updates
 * and deletes run directly on a DbSqlServer set to the configured ConnectionString. An update
 * first calls ExistsData to reject a MasterFileNo held by another row. A delete first calls
 * DataIsUsed to refuse a record still referenced from MasterFileProcess or WorkOrder.
 * GetMasterFileProcess lists the process steps of one record.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Common.DataBase;
using Common.Xml;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;


using SelmeVel.PublicClass;

namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class MasterFile : DataTableBase
    {
        /// <summary>
        /// Used by the write methods, DataIsUsed and GetMasterFileProcess. ExistsData queries
        /// through the base class's GetFirstDataRow instead.
        /// </summary>
        private DbSqlServer m_dbSqlServer = new DbSqlServer();

        public MasterFile(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        { }

        public MasterFile()
        { }

        /// <summary>
        /// Returns true with the list query in SQLStatement, or false with the exception message in
        /// ErrorMsg.
        /// </summary>
        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // The cavity column joins both counts, so A=2 and B=4 show as "2 x 4". If either
                // count is NULL, the whole expression is NULL under SQL Server's default null
                // concatenation.
                SQLStatement = "SELECT mf.ID 序號,mf.MasterFileNo MasterFile編號,CAST(MouldCarvityA AS NVARCHAR(10)) + ' x ' + CAST(MouldCarvityB AS NVARCHAR(10)) 刀模模腔 FROM MasterFile mf WITH(NOLOCK) ";
                // A non-blank ValueString becomes the WHERE condition before ORDER BY is appended.
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} WHERE {1}", SQLStatement, Args.ValueString);
                }
                SQLStatement += " ORDER BY mf.MasterFileNo";

                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // The Int32 ID is formatted into the text as digits, so 17 gives "... WHERE
                // ID=17".
                string FieldString = "SELECT ID ,MasterFileNo ,MouldCarvityA ,MouldCarvityB  FROM MasterFile WITH(NOLOCK) WHERE ID={0}";
                SQLStatement = string.Format(FieldString, ((MasterFileArgs)Args).m_nID);

                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Copies one row into MasterFileArgs. Each cavity column sets its Is...Null flag, and sets
        /// the count only when the column is not NULL. On NULL, the count already in the args is
        /// kept.
        /// </summary>
        protected override bool AfterGetOneData(DataRow drData, ref string ErrorMsg)
        {
            try
            {
                MasterFileArgs Args = (MasterFileArgs)base.Args;

                // The (Int32) unbox needs the column to come back as int. Any other type throws,
                // and the message is returned through ErrorMsg.
                Args.m_nID = (Int32)drData["ID"];
                object oTemp = null;
                Args.m_sMasterFileNo = drData["MasterFileNo"].ToString();
                oTemp = drData["MouldCarvityA"];
                if (IsDBNull(oTemp))
                {
                    Args.m_bIsMouldCarvityANull = true;
                }
                else
                {
                    Args.m_bIsMouldCarvityANull = false;
                    Args.m_nMouldCarvityA = (Int32)oTemp;
                }

                oTemp = drData["MouldCarvityB"];
                if (IsDBNull(oTemp))
                {
                    Args.m_bIsMouldCarvityBNull = true;
                }
                else
                {
                    Args.m_bIsMouldCarvityBNull = false;
                    Args.m_nMouldCarvityB = (Int32)oTemp;
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Inserts a new record whose ID comes from GetTableMaxIDInt32 and is written back to m_nID
        /// before the insert.
        /// </summary>
        protected override bool NewUserData()
        {
            bool bResult = false;

            string SQLStatement = "INSERT INTO MasterFile(ID,MasterFileNo,MouldCarvityA,MouldCarvityB)VALUES(@ID,@MasterFileNo,@MouldCarvityA,@MouldCarvityB)";

            MasterFileArgs m_Args = (MasterFileArgs)Args;
            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            m_Args.m_nID = m_dbSqlServer.GetTableMaxIDInt32("MasterFile", "ID");

            // When an Is...Null flag is set, DBNull is sent instead of the stored count, so the
            // column stays NULL.
            SqlParameter[] parameters = {
                        new SqlParameter("@ID",m_Args.m_nID),
                        new SqlParameter("@MasterFileNo",m_Args.m_sMasterFileNo),
                        new SqlParameter("@MouldCarvityA",m_Args.m_bIsMouldCarvityANull ? DBNull.Value : (object)m_Args.m_nMouldCarvityA),
                        new SqlParameter("@MouldCarvityB",m_Args.m_bIsMouldCarvityBNull ? DBNull.Value : (object)m_Args.m_nMouldCarvityB)
                                        };
            int rsInt = m_dbSqlServer.ExecuteAlone(SQLStatement, parameters);

            // Success needs at least one affected row; zero rows sets a generic retry message.
            if (rsInt > 0)
            {
                m_Args.OperatorResult = true;
                bResult = true;
            }
            else
            {
                m_Args.OperatorResult = false;
                m_Args.ReturnMsg = "新增寫入數據出錯，請稍候重試！";
            }

            return bResult;
        }

        /// <summary>
        /// Updates by ID only when ExistsData(false) finds no other row with the same MasterFileNo.
        /// Otherwise it returns false with a message that the number already exists.
        /// </summary>
        protected override bool UpdateUserData()
        {
            bool bResult = false;

            MasterFileArgs m_Args = (MasterFileArgs)Args;
            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));
            if (ExistsData(false))
            {
                string SQLStatement = "UPDATE MasterFile SET MasterFileNo=@MasterFileNo,MouldCarvityA=@MouldCarvityA,MouldCarvityB=@MouldCarvityB WHERE ID=@ID";
                SqlParameter[] parameters = {
                    new SqlParameter("@ID",m_Args.m_nID),
                        new SqlParameter("@MasterFileNo",m_Args.m_sMasterFileNo),
                        new SqlParameter("@MouldCarvityA",m_Args.m_bIsMouldCarvityANull ? DBNull.Value : (object)m_Args.m_nMouldCarvityA),
                        new SqlParameter("@MouldCarvityB",m_Args.m_bIsMouldCarvityBNull ? DBNull.Value : (object)m_Args.m_nMouldCarvityB)
                                        };
                int rsInt = m_dbSqlServer.ExecuteAlone(SQLStatement, parameters);

                // Zero affected rows counts as a failure, for example when no row has that ID.
                if (rsInt > 0)
                {
                    m_Args.OperatorResult = true;
                    bResult = true;
                }
                else
                {
                    m_Args.OperatorResult = false;
                    m_Args.ReturnMsg = "修改數據出錯，請稍候重試！";
                }

            }
            else
            {
                m_Args.ReturnMsg = string.Format("MasterFile編號：{0}已存在!", m_Args.m_sMasterFileNo);
            }

            return bResult;
        }


        /// <summary>
        /// Returns an empty string when nothing references m_nID. Otherwise it returns a message
        /// naming the first table that does. MasterFileProcess is checked first, and WorkOrder only
        /// if that check found nothing.
        /// </summary>
        public string DataIsUsed()
        {
            string sErrMsg = "";
            string SQLStatement = "";

            MasterFileArgs m_Args = (MasterFileArgs)Args;

            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            SQLStatement = "SELECT TOP 1 MasterFileID FROM MasterFileProcess WITH(NOLOCK) WHERE MasterFileID=@MasterFileID";
            SqlParameter[] parameters = {
                                    new SqlParameter("@MasterFileID",m_Args.m_nID)					
                                            };
            DataRow dr;
            if (m_dbSqlServer.GetDataRowFirst(out dr, SQLStatement, parameters))
            {
                // A row counts as a reference only when the call succeeds and gives a non-null
                // row.
                if (dr != null)
                {
                    sErrMsg = "MasterFile數據已被生產工序引用，無法刪除！";
                }
            }

            if (string.IsNullOrEmpty(sErrMsg))
            {
                SQLStatement = "SELECT TOP 1 MasterFileID FROM WorkOrder WITH(NOLOCK) WHERE MasterFileID=@MasterFileID";
                if (m_dbSqlServer.GetDataRowFirst(out dr, SQLStatement, parameters))
                {
                    if (dr != null)
                    {
                        sErrMsg = "MasterFile數據已被工作單引用，無法刪除！";
                    }
                }
            }

            return sErrMsg;
        }

        /// <summary>
        /// Deletes by ID only when DataIsUsed returns empty. Otherwise the reference message goes
        /// back in ReturnMsg with OperatorResult false.
        /// </summary>
        protected override bool DeleteUserData()
        {
            bool bResult = false;

            MasterFileArgs m_Args = (MasterFileArgs)Args;

            string sErrMsg = DataIsUsed();
            if (string.IsNullOrEmpty(sErrMsg))
            {
                m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

                string SQLStatement = "DELETE FROM MasterFile WHERE ID=@ID";
                SqlParameter[] parameters = {
                        new SqlParameter("@ID",m_Args.m_nID)					
                                        };
                int rsInt = m_dbSqlServer.ExecuteAlone(SQLStatement, parameters);

                if (rsInt > 0)
                {
                    m_Args.OperatorResult = true;
                    bResult = true;
                }
                else
                {
                    m_Args.OperatorResult = false;
                    m_Args.ReturnMsg = "刪除數據出錯，請稍候重試！";
                }
            }
            else
            {
                m_Args.OperatorResult = false;
                m_Args.ReturnMsg = sErrMsg;
            }

            return bResult;
        }

        /// <summary>
        /// Returns true when MasterFileNo is free and false when a matching row exists. With true,
        /// any row with that number counts. With false, the record's own ID is excluded, so record
        /// 5 keeping its own current number still passes.
        /// </summary>
        public bool ExistsData(bool bInsertOrUpdate)
        {
            bool bResult = true;
            string SQLStatement = "";
            DataRow dr = null;
            MasterFileArgs m_Args = (MasterFileArgs)Args;

            try
            {
                if (bInsertOrUpdate)
                {
                    SQLStatement = "SELECT TOP 1 ID FROM MasterFile WITH(NOLOCK) WHERE MasterFileNo=@MasterFileNo";
                    SqlParameter[] parameters = {
                                    new SqlParameter("@MasterFileNo",m_Args.m_sMasterFileNo)					
                                            };
                    if (GetFirstDataRow(out dr, SQLStatement, parameters))
                    {
                        if (dr != null)
                        {
                            bResult = false;
                        }
                    }
                }
                else
                {
                    SQLStatement = "SELECT TOP 1 ID FROM MasterFile WITH(NOLOCK) WHERE MasterFileNo=@MasterFileNo AND ID<>@ID";
                    SqlParameter[] parameters = {
                                    new SqlParameter("@MasterFileNo",m_Args.m_sMasterFileNo),
                                    new SqlParameter("@ID",m_Args.m_nID)
                                            };
                    if (GetFirstDataRow(out dr, SQLStatement, parameters))
                    {
                        if (dr != null)
                        {
                            bResult = false;
                        }
                    }
                }


            }
            catch (Exception)
            {
            }

            // An exception is swallowed and leaves the result true, the same as a free number.
            return bResult;
        }

        /// <summary>
        /// Loads the process steps of record m_nID into ReturnData, ordered by ProcessSerial, with
        /// process and machine names joined in. It returns true even when the query call fails;
        /// OperatorResult and ReturnData are then not set here.
        /// </summary>
        public bool GetMasterFileProcess()
        {
            string SQLStatement = "SELECT mfp.ID 序號,mfp.MasterFileID,mfp.ProcessSerial,mfp.ProcessID,p.ProcessName,mfp.MachineID,m.MachineName FROM MasterFileProcess mfp WITH(NOLOCK) LEFT JOIN MasterFile mf WITH(NOLOCK) ON mfp.MasterFileID=mf.ID LEFT JOIN Process p WITH(NOLOCK) ON mfp.ProcessID=p.ID LEFT JOIN Machines m WITH(NOLOCK) ON mfp.MachineID=m.ID WHERE mfp.MasterFileID=@MasterFileID ORDER BY mfp.MasterFileID,mfp.ProcessSerial";


            m_dbSqlServer.SetConnectString(Config.GetWebUserConfig("ConnectionString"));

            MasterFileArgs m_Args = (MasterFileArgs)base.Args;

            SqlParameter[] parameters = {
                                    new SqlParameter("@MasterFileID",m_Args.m_nID)					
			                                };
            DataTable dt;
            if (m_dbSqlServer.GetDataTable(out dt, SQLStatement, parameters))
            {
                m_Args.ReturnData = new DataSet();
                m_Args.ReturnData.Tables.Add(dt.Copy());
                m_Args.OperatorResult = true;
            }
            return true;
        }
    }
}
