/*
 * Lists, fetches and edits WorkLog entries through DataTableBase hook overrides, keyed by the
 * numeric LInterID. The list query joins each entry to its user and log kind for display, and
 * BeforeGetAdvTree supplies the log kinds for a tree. The single-record path pairs a query by
 * LInterID with AfterGetOneData, which copies the row into WorkLogArgs. New entries take their ID
 * from funPubMethod.GetFormCode when the statement is built, not from the args.
 */
using System;
using System.Collections;
using System.Data;
using Common.DataBase;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Logic.Pub;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
namespace RenriRo.MES.Server.Logic.DataBase
{
    public class WorkLogManager : DataTableBase
    {
        #region 構造
        public WorkLogManager(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {
        }

        public WorkLogManager()
            : base()
        {
        }
        #endregion
        #region 操作實現
        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Inner joins leave out any log entry whose userid has no WorkUser row or whose
                // Kindid has no WorkLogKind row.
                SQLStatement = "select wl.worklogid 操作日志ID,wu.username 操作人,wl.logdate 操作時間,wl.result 操作結果,wk.KindName 操作類型 from worklog wl inner join workuser wu on " +
                               "wl.userid=wu.userid inner join WorkLogKind wk on wl.Kindid=wk.kindid Where 1=1  ";
                // ValueString is appended raw after AND as a condition, and results come newest
                // first by logdate.
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, Args.ValueString);
                }
                SQLStatement = string.Format("{0} ORDER BY wl.logdate desc ", SQLStatement);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        protected override bool BeforeGetAdvTree(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Returns every log kind, with no ordering, for the tree.
                SQLStatement = "select Kindid,kindName from worklogkind Where 1=1 ";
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
                // The LEFT JOIN keeps an entry even when no WorkUser row matches. UserCardID and
                // UserName then come back null and become empty strings in AfterGetOneData.
                SQLStatement = "SELECT wl.LInterID,wl.UserID,wu.UserCardID,wu.UserName,wl.Date,wl.Dictate,wl.Result FROM WorkLog wl LEFT JOIN WorkUser wu ON wl.UserID=wu.UserID WHERE wl.LInterID={0}";

                SQLStatement = string.Format(SQLStatement, ((WorkLogArgs)(Args)).LInterID);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }
        protected override bool AfterGetOneData(DataRow drData, ref string ErrorMsg)
        {
            try
            {
                WorkLogArgs args = (WorkLogArgs)Args;
                // LInterID is converted without a null check, so a missing value throws and is
                // reported through ErrorMsg.
                args.LInterID = Convert.ToInt32(drData["LInterID"]);
                args.UserID = drData["UserID"] == null || drData["UserID"] == DBNull.Value ? "" : drData["UserID"].ToString();
                args.UserCardID = drData["UserCardID"] == null || drData["UserCardID"] == DBNull.Value ? "" : drData["UserCardID"].ToString();
                args.UserName = drData["UserName"] == null || drData["UserName"] == DBNull.Value ? "" : drData["UserName"].ToString();
                // Date keeps its previous value when the column is null.
                if (drData["Date"] != null && drData["Date"] != DBNull.Value)
                {
                    args.Date = Convert.ToDateTime(drData["Date"]);
                }
                args.Dictate = drData["Dictate"] == null || drData["Dictate"] == DBNull.Value ? "" : drData["Dictate"].ToString();
                args.Result = drData["Result"] == null || drData["Result"] == DBNull.Value ? "" : drData["Result"].ToString();
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        protected override bool BeforeNewData(ref ArrayList sqllist)
        {
            try
            {
                WorkLogArgs args = (WorkLogArgs)Args;
                // The ID comes from GetFormCode with the arguments 61 and 1 at build time, so it
                // is fixed before the caller runs the list. args.LInterID is not used here.
                int intLInterID = funPubMethod.GetFormCode(SqlDB, 61, 1);
                string strSQL = "INSERT INTO WorkLog(LInterID,UserID,Date,Dictate,Result) VALUES({0},'{1}','{2}','{3}','{4}')";
                // args.Date is placed inside quotes using DateTime's default string form, which
                // follows the current culture.
                sqllist.Add(string.Format(strSQL, intLInterID, SqlText(args.UserID), args.Date, SqlText(args.Dictate), SqlText(args.Result)));
                return true;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeUpdateData(ref ArrayList sqllist)
        {
            try
            {
                WorkLogArgs args = (WorkLogArgs)Args;
                // LInterID only selects the row. All four other columns are overwritten, with null
                // text becoming ''.
                string strSQL = "UPDATE WorkLog SET UserID='{1}',Date='{2}',Dictate='{3}',Result='{4}' WHERE LInterID={0}";
                sqllist.Add(string.Format(strSQL, args.LInterID, SqlText(args.UserID), args.Date, SqlText(args.Dictate), SqlText(args.Result)));
                return true;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeDeleteData(ref ArrayList sqllist)
        {
            try
            {
                sqllist.Add(string.Format("DELETE WorkLog WHERE LInterID={0}",((WorkLogArgs)Args).LInterID));
                return true;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeCheckIsExists(bool IsInsert, ref string SQLStatement, ref string ErrorMsg, ref bool IsIgnore)
        {
            try
            {
                if (IsInsert)
                {
                    // The insert duplicate lookup uses args.LInterID. Updates build no query and
                    // set IsIgnore to true instead.
                    SQLStatement = string.Format("SELECT LInterID FROM WorkLog WHERE LInterID={0}",((WorkLogArgs)Args).LInterID);
                    IsIgnore = false;
                }
                else
                {
                    IsIgnore = true;
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        protected override bool CheckIsInUsing()
        {

            return base.CheckIsInUsing();
        }
        protected override string OnDataIsExists()
        {
            // For example, LInterID 15 gives 日志ID:15 已存在!
            return string.Format("日志ID:{0} 已存在!",
                ((WorkLogArgs)Args).LInterID);
        }
        protected override string OnDataIsUsing()
        {
            return "此日志正在使用中,不能刪除!";
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so values stay inside their '...' literals; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
