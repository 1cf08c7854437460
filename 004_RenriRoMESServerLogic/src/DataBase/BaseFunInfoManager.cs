/*
 * Reads and writes rows of the BaseFunInfo table, where a function may point to a parent function
 * through LastFunctionID, by overriding DataTableBase hooks. The Before* methods only build SQL
 * text, either a query string or statements added to the caller's list, and AfterGetOneData copies
 * a fetched row back into the BaseFunInfoArgs held in Args. Hooks that touch record fields cast
 * Args to BaseFunInfoArgs. Text values pass through SqlText before entering quoted literals. The
 * SQL-building hooks catch exceptions and return false with a message.
 */
using System;
using System.Collections;
using System.Data;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Logic.Pub;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;
namespace RenriRo.MES.Server.Logic.DataBase
{
    public class BaseFunInfoManager : DataTableBase
    {
        #region 構造
        public BaseFunInfoManager(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {

        }

        public BaseFunInfoManager()
            : base()
        {

        }
        #endregion
        #region 操作實現
        /// <summary>
        /// Builds the list query with display-ready Chinese column aliases. The self LEFT JOIN on
        /// LastFunctionID supplies the parent's name, which is null for a function with no matching
        /// parent. FunKind and IsInterface codes are turned into labels in SQL, and any FunKind
        /// code other than 1, 2 or 3 shows blank.
        /// </summary>
        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                SQLStatement = "SELECT bfi.FunID 功能ID,bfi.FunName 功能名稱,bfi.MneMonic 助記符," +
                "CASE bfi.FunKind WHEN '1' THEN 'PC功能' WHEN '2' THEN '智能終端功能' WHEN '3' THEN 'MT950功能' ELSE '' END 功能種類," +
                "bfi.LastFunctionID 上一級功能ID,bfil.FunName 上一級功能名稱," +
                "CASE bfi.IsInterface WHEN '1' THEN '是' ELSE '否' END 是否界面,bfi.Remark 備注,bfi.MenuSeq 排序,bfi.ErpFunID Erp功能ID,bfi.FunENName 功能英文名稱 FROM BaseFunInfo bfi LEFT JOIN BaseFunInfo bfil ON bfi.LastFunctionID=bfil.FunID WHERE 1=1 ";
                // ValueString is a SQL condition fragment appended after AND as it stands, not a
                // value. For example, bfi.FunKind='1' yields ... WHERE 1=1  AND bfi.FunKind='1'
                // ORDER BY bfi.FunID. WHERE 1=1 lets the AND be added without checking for an
                // earlier condition.
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, Args.ValueString);
                }
                SQLStatement = string.Format("{0} ORDER BY bfi.FunID", SQLStatement);
                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Selects one function by FunID using raw column names, with the parent's name aliased
        /// LastFunName, because AfterGetOneData reads the row by exactly these names.
        /// </summary>
        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                SQLStatement = "SELECT bfi.FunID,bfi.FunName,bfi.MneMonic,bfi.FunKind,bfi.LastFunctionID,bfil.FunName LastFunName,bfi.IsInterface,bfi.Remark,bfi.MenuSeq,bfi.ErpFunID,bfi.FunENName " +
                               "FROM BaseFunInfo bfi LEFT JOIN BaseFunInfo bfil ON bfi.LastFunctionID=bfil.FunID" +
                               " WHERE bfi.FunID='{0}'";

                SQLStatement = string.Format(SQLStatement, SqlText(((BaseFunInfoArgs)(Args)).FunID));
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
                // Null or DBNull text columns become empty strings, while FunID is read without
                // that check.
                BaseFunInfoArgs args = (BaseFunInfoArgs)Args;
                args.FunID = drData["FunID"].ToString();
                args.FunName = drData["FunName"] == null || drData["FunName"] == DBNull.Value ? "" : drData["FunName"].ToString();
                args.MneMonic = drData["MneMonic"] == null || drData["MneMonic"] == DBNull.Value ? "" : drData["MneMonic"].ToString();
                args.FunKind = drData["FunKind"] == null || drData["FunKind"] == DBNull.Value ? "" : drData["FunKind"].ToString();
                args.LastFunctionID = drData["LastFunctionID"] == null || drData["LastFunctionID"] == DBNull.Value ? "" : drData["LastFunctionID"].ToString();
                args.LastFunName = drData["LastFunName"] == null || drData["LastFunName"] == DBNull.Value ? "" : drData["LastFunName"].ToString();
                args.IsInterface = drData["IsInterface"] == null || drData["IsInterface"] == DBNull.Value ? "" : drData["IsInterface"].ToString();
                args.Remark = drData["Remark"] == null || drData["Remark"] == DBNull.Value ? "" : drData["Remark"].ToString();
                // MenuSeq is assigned only when present, so a null keeps whatever the args already
                // held, which is 0 on a fresh object.
                if (drData["MenuSeq"] != null && drData["MenuSeq"] != DBNull.Value)
                {
                    args.MenuSeq = Convert.ToInt32(drData["MenuSeq"]);
                }
                args.ErpFunID = drData["ErpFunID"] == null || drData["ErpFunID"] == DBNull.Value ? "" : drData["ErpFunID"].ToString();
                args.FunENName = drData["FunENName"] == null || drData["FunENName"] == DBNull.Value ? "" : drData["FunENName"].ToString();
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
                BaseFunInfoArgs args = (BaseFunInfoArgs)Args;
                // MenuSeq ({7}) is written unquoted as a number. Every text field goes through
                // SqlText, so a null becomes an empty literal ''.
                string strSQL = "INSERT INTO BaseFunInfo(FunID,FunName,MneMonic,FunKind,LastFunctionID,IsInterface,Remark,MenuSeq,ErpFunID,FunENName) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}',{7},'{8}','{9}')";
                sqllist.Add(string.Format(strSQL, SqlText(args.FunID), SqlText(args.FunName), SqlText(args.MneMonic), SqlText(args.FunKind), SqlText(args.LastFunctionID),
                    SqlText(args.IsInterface), SqlText(args.Remark), args.MenuSeq, SqlText(args.ErpFunID), SqlText(args.FunENName)));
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
                BaseFunInfoArgs args = (BaseFunInfoArgs)Args;
                // FunID fills only the WHERE clause ({0}), so an update cannot change a function's
                // ID. Every other column is overwritten with the args' values, empty strings
                // included.
                string strSQL = "UPDATE BaseFunInfo SET FunName='{1}',MneMonic='{2}',FunKind='{3}',LastFunctionID='{4}',IsInterface='{5}',Remark='{6}',MenuSeq={7},ErpFunID='{8}',FunENName='{9}' WHERE FunID='{0}'";
                sqllist.Add(string.Format(strSQL, SqlText(args.FunID), SqlText(args.FunName), SqlText(args.MneMonic), SqlText(args.FunKind), SqlText(args.LastFunctionID),
                    SqlText(args.IsInterface), SqlText(args.Remark), args.MenuSeq, SqlText(args.ErpFunID), SqlText(args.FunENName)));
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
                // Removes the single row with this FunID. Rows whose LastFunctionID points to it
                // are not changed by this statement.
                sqllist.Add(string.Format("DELETE BaseFunInfo WHERE FunID='{0}'",
                        SqlText(((BaseFunInfoArgs)Args).FunID)));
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
                // The duplicate lookup is built only for inserts. For updates no query is built
                // and IsIgnore is set to true instead.
                if (IsInsert)
                {
                    SQLStatement = string.Format("SELECT FunID FROM BaseFunInfo WHERE FunID='{0}'",
                                                 SqlText(((BaseFunInfoArgs)Args).FunID));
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
            // Names both the duplicate's ID and name. For example, ID F01 and name X give 功能ID:F01
            // 功能名稱:X 已存在!
            return string.Format("功能ID:{0} 功能名稱:{1} 已存在!",
                ((BaseFunInfoArgs)Args).FunID,
                ((BaseFunInfoArgs)Args).FunName);
        }
        protected override string OnDataIsUsing()
        {
            return "此功能正在使用中,不能刪除!";
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside the surrounding '...' literal;
            // for example, it's becomes it''s. A null stays null, and string.Format writes null as
            // an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
