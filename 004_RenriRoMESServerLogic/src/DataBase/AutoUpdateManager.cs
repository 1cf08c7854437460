/*
 * Maintains the FileInfo table, which lists files per system, by filling DataTableBase's SQL hooks
 * for listing, single fetch, insert, update, delete and duplicate checks. Each hook either returns
 * a SQL string through a ref parameter or appends statements to sqllist, and the base class runs
 * them. Values taken from FileArgs pass through SqlText before being embedded. BeginUploadFile and
 * EndUploadFile run their updates at once. They switch every file of one system between status 1,
 * listed as 不可更新, and status 0, listed as 可更新.
 */
using System;
using System.Collections;
using System.Data;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Logic.Args;

namespace RenriRo.MES.Server.Logic.DataBase
{
    /// <summary>
    /// 自动更新管理
    /// </summary>
    public class AutoUpdateManager : DataTableBase
    {
        /// <summary>
        /// Hands the database object and the shared args, by reference, to DataTableBase; the hooks
        /// below read them back as SqlDB and Args.
        /// </summary>
        public AutoUpdateManager(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase) : base(SqlDB, ref argsBase)
        {
        }

        public AutoUpdateManager()
        { }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, which string.Format writes as an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Lists files whose status is 0 or 1, with display column names and status 0 shown as 可更新.
        /// A ValueString that is null, empty or only whitespace leaves the query unchanged.
        /// </summary>
        protected override bool  BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                SQLStatement = string.Format("select fileid 文件序號,[filename] 文件名稱,directory 更新路徑,lastupdate 最新更新時間,updatedescription 說明,updateuser 更新人,ismain 是主程序,case when [status]=0 then '可更新' else '不可更新'end 狀態 from FileInfo where (status=0 or status=1) ");

                if (base.Args.ValueString != null && base.Args.ValueString.Trim() != string.Empty)
                {
                    // The condition is appended as written after AND, e.g. ValueString
                    // SystemName='X' gives ... where (status=0 or status=1)  AND SystemName='X'.
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, Args.ValueString);
                }

                return true;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
        }

        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Keys on both SystemName and FileID. If Args is not a FileArgs, the cast throws,
                // and the catch turns that into ErrorMsg and false.
                SQLStatement = string.Format("select fileid,SystemName,[filename],directory,lastupdate,updatedescription,updateuser,ismain,[status]  from FileInfo where SystemName='{0}' and fileid='{1}'",SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).SystemName), SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).FileID));

                return true;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the INSERT for a new file. It also leaves the new key in FileID and ValueString
        /// and the system name in ValueString1 on the shared args object.
        /// </summary>
        protected override bool BeforeNewData(ref ArrayList sqllist)
        {
            try
            {
                FileArgs filearg = (FileArgs)this.Args;
                // The new key comes from GetTableMaxID on FileInfo and is assigned before the
                // statement is formatted, so the FileID in the SQL and in the args match.
                filearg.ValueString = filearg.FileID = GetTableMaxID("FileID", "FileInfo").ToString();
                filearg.ValueString1 = filearg.SystemName;
                string strSqlAdd = "INSERT INTO FileInfo(fileid,SystemName,[filename],directory,lastupdate,updatedescription,updateuser,ismain,[status]) VALUES('{0}','{1}','{2}','{3}','{4}','{5}',{6},'{7}','{8}')";
                // updatedescription gets Dir and FileName joined by a backslash, e.g. Dir bin and
                // FileName a.dll give bin\a.dll. The join happens before SqlText, so quotes in
                // either part are doubled too. lastupdate is the server's DateTime.Now as
                // yyyy-MM-dd HH:mm:ss.
                sqllist.Add(string.Format(strSqlAdd, SqlText(filearg.FileID), SqlText(filearg.SystemName), SqlText(filearg.FileName), SqlText(filearg.Dir), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(filearg.Dir + "\\" + filearg.FileName), SqlText(filearg.UserID), SqlText(filearg.isMain), SqlText(filearg.Status)));


                return true;
            }
            catch (Exception ex)
            {
                // These list hooks have no ErrorMsg parameter, so the failure text goes to
                // Args.ReturnMsg.
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
                return false;
            }
        }

        /// <summary>
        /// Rewrites every column of the row keyed by FileID, rebuilding lastupdate and
        /// updatedescription the same way as on insert. ValueString and ValueString1 are set as in
        /// BeforeNewData.
        /// </summary>
        protected override bool BeforeUpdateData(ref ArrayList sqllist)
        {
            try
            {
                FileArgs filearg = (FileArgs)this.Args;
                filearg.ValueString = filearg.FileID;
                filearg.ValueString1 = filearg.SystemName;
                string strSqlUpd = "UPDATE FileInfo SET SystemName='{1}',[filename]='{2}',directory='{3}',lastupdate='{4}',updatedescription='{5}',updateuser='{6}',ismain={7},[status]='{8}' WHERE fileid='{0}'";
                sqllist.Add(string.Format(strSqlUpd, SqlText(filearg.FileID), SqlText(filearg.SystemName), SqlText(filearg.FileName), SqlText(filearg.Dir), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(filearg.Dir + "\\" + filearg.FileName), SqlText(filearg.UserID), SqlText(filearg.isMain), SqlText(filearg.Status)));

                return true;
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeDeleteData(ref ArrayList sqllist)
        {
            try
            {
                // Queues two deletes in order: the FileInfo row, then the rimages rows whose
                // imageid equals the same FileID.
                sqllist.Add(string.Format("DELETE FileInfo WHERE fileid='{0}'", SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).FileID)));
                sqllist.Add(string.Format("DELETE rimages where imageid='{0}'", SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).FileID)));
                return true;
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeCheckIsExists(bool IsInsert, ref string SQLStatement, ref string ErrorMsg, ref bool IsIgnore)
        {
            try
            {
                // Only inserts are checked for an existing FileID; on update IsIgnore is set to
                // true, so the check is skipped.
                if (IsInsert)
                {
                    SQLStatement = string.Format("SELECT fileid FROM FileInfo WHERE fileid='{0}'", SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).FileID));
                    IsIgnore = false;
                }
                else
                {
                    IsIgnore = true;
                }

                return true;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
        }

        protected override bool AfterGetOneData(DataRow drData, ref string ErrorMsg)
        {
            try
            {
                // Each column except fileid maps null or DBNull to an empty string. Every column
                // read here must be in BeforeGetOneData's SELECT, or the DataRow indexer throws
                // and the method returns false.
                FileArgs filearg = (FileArgs)base.Args;

                filearg.FileID = drData["fileid"].ToString();
                filearg.FileName = drData["filename"] == null || drData["filename"] == DBNull.Value ? "" : drData["filename"].ToString();
                filearg.SystemName = drData["SystemName"] == null || drData["SystemName"] == DBNull.Value ? "" : drData["SystemName"].ToString();
                filearg.LastUpdate = drData["lastupdate"] == null || drData["lastupdate"] == DBNull.Value ? "" : drData["lastupdate"].ToString();
                filearg.Dir = drData["directory"] == null || drData["directory"] == DBNull.Value ? "" : drData["directory"].ToString();
                filearg.Description = drData["updatedescription"] == null || drData["updatedescription"] == DBNull.Value ? "" : drData["updatedescription"].ToString();
                filearg.CreateUser = drData["updateuser"] == null || drData["updateuser"] == DBNull.Value ? "" : drData["updateuser"].ToString();
                filearg.isMain = drData["ismain"] == null || drData["ismain"] == DBNull.Value ? "" : drData["ismain"].ToString();
                filearg.Status= drData["status"] == null || drData["status"] == DBNull.Value ? "" : drData["status"].ToString();
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Sets status 1 on every FileInfo row of Args.SystemName and runs it at once through
        /// SqlDB.Execute rather than sqllist, so BeforeGetData then lists those rows as 不可更新.
        /// </summary>
        public bool BeginUploadFile()
        {
            try
            {
                string sql = string.Format("update FileInfo set status='1' where SystemName='{0}'", SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).SystemName));

                SqlDB.Execute(sql);
                return true;
            }
            catch (Exception e)
            {
                base.Args.ReturnMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Reverses BeginUploadFile by setting status 0 on the same rows, which BeforeGetData lists
        /// as 可更新. It also runs immediately and reports failure through ReturnMsg.
        /// </summary>
        public bool EndUploadFile()
        {
            try
            {
                string sql = string.Format("update FileInfo set status='0' where SystemName='{0}'", SqlText(((RenriRo.MES.Server.Logic.Args.FileArgs)Args).SystemName));

                SqlDB.Execute(sql);
                return true;
            }
            catch (Exception e)
            {
                base.Args.ReturnMsg = e.Message;
                return false;
            }
        }

        protected override bool CheckIsInUsing()
        {
            // Adds nothing to DataTableBase's in-use check.
            return base.CheckIsInUsing();
        }
    }
}
