/*
 * Manages the SettingInfo table, a tree of setting kinds in which each row's ParentItemKind names
 * the ItemKind of other rows. It works through DataTableBase hook overrides that build SQL for
 * listing, fetching, inserting, updating and deleting. Inserts and updates first confirm that a
 * named parent kind exists, and deletes refuse a kind that still has children. Those lookups run
 * immediately through SqlDB, while the changes themselves are only added to the caller's statement
 * list. Updates and deletes also append a work-log statement to that list. GetSettingInfo is a
 * public query that stores its result through SetData.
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
    public class SettingInfoManager : DataTableBase
    {
        #region 構造
        public SettingInfoManager(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {

        }

        public SettingInfoManager()
            : base()
        {

        }
        #endregion
        #region 操作實現
        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Args.FunID selects the mode. The value ComboboxParentKind returns one row per
                // distinct ParentItemKind, and any other value returns the filtered settings list.
                if (Args.FunID != "ComboboxParentKind")
                {
                    SQLStatement = "SELECT KeyID 配置項編號,KeyValue 鍵值,Remark 名稱,ItemKind 配置類別,ParentItemKind 上級配置類別 FROM SettingInfo WHERE 1=1  ";
                    // ValueString is a raw condition wrapped in parentheses, so a fragment
                    // containing OR stays grouped and the AND clauses after it still apply to
                    // every row.
                    if (Args.ValueString != string.Empty)
                    {
                        SQLStatement = string.Format("{0} AND ({1})", SQLStatement, Args.ValueString);
                    }
                    // Hides rows belonging to the 配置信息 kind from the list, whether that kind
                    // appears as item kind or parent kind.
                    SQLStatement += "And ParentItemKind <> '配置信息' AND itemkind <> '配置信息'";
                }
                else
                {
                    // min(keyid) gives each parent kind one row and a sort position. For example,
                    // rows (3,A), (4,B) and (5,A) yield (3,A) and (4,B), ordered by that smallest
                    // ID.
                    SQLStatement = "select min(keyid) id,ParentItemKind from settinginfo group by ParentItemKind order by id ";
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        protected override bool BeforeCheckIsExists(bool IsInsert, ref string SQLStatement, ref string ErrorMsg, ref bool IsIgnore)
        {
            try
            {
                if (IsInsert)
                {
                    // KeyID is formatted unquoted as a number, and only inserts get this duplicate
                    // lookup. Updates set IsIgnore instead.
                    SQLStatement = string.Format("SELECT KeyID FROM SettingInfo WHERE KeyID={0}",
                                                 ((SettingInfoArgs)Args).KeyID);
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


        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Fetches the whole row by KeyID. AfterGetOneData then reads only the five columns
                // it needs, by name.
                SQLStatement = string.Format("SELECT * FROM SettingInfo WHERE KeyID={0}",
                                                 ((SettingInfoArgs)Args).KeyID);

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
                SettingInfoArgs args = (SettingInfoArgs)Args;
                // KeyID goes through its string form into Convert.ToInt32, so a null or
                // non-numeric value throws and is reported through ErrorMsg. The text columns use
                // ToString directly, which turns DBNull into an empty string.
                args.KeyID = Convert.ToInt32(drData["KeyID"].ToString());
                args.KeyValue = drData["KeyValue"].ToString();
                args.Remark = drData["Remark"].ToString();
                args.ItemKind = drData["ItemKind"].ToString();
                args.ParentItemKind = drData["ParentItemKind"].ToString();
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
                SettingInfoArgs args = (SettingInfoArgs)Args;
                // Rejects the insert before any SQL is added when a parent kind is named but no
                // row has it as ItemKind.
                if (!SQL_ExistsSetting(args))
                {
                    Args.ReturnMsg = "沒有存在上級配置類別！";
                    return false;
                }

                // KeyID is not in the column list, so this insert does not write args.KeyID.
                sqllist.Add(string.Format("INSERT INTO SettingInfo(KeyValue,Remark,ItemKind,ParentItemKind) VALUES('{0}','{1}','{2}','{3}')",
                    SqlText(args.KeyValue), SqlText(args.Remark), SqlText(args.ItemKind), SqlText(args.ParentItemKind)));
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
                SettingInfoArgs args = (SettingInfoArgs)Args;
               
                if (!SQL_ExistsSetting(args))
                {
                    Args.ReturnMsg = "沒有存在上級配置類別！";
                    return false;
                }
                // KeyID is the only unquoted value and serves as the WHERE key. All four text
                // columns are overwritten.
                sqllist.Add(string.Format("UPDATE SettingInfo SET KeyValue='{1}',Remark='{2}',ItemKind='{3}',ParentItemKind='{4}' WHERE KeyID={0}",
                    args.KeyID, SqlText(args.KeyValue), SqlText(args.Remark), SqlText(args.ItemKind), SqlText(args.ParentItemKind)));
                // The log text is built from the values being saved, not from the row's earlier
                // values. AddWorkLog receives the same list, so its statement is queued after the
                // UPDATE.
                string message = "修改上級配置類別為：" + ((SettingInfoArgs)Args).ParentItemKind + "," + "配置類別為：" + ((SettingInfoArgs)Args).ItemKind + "," + "名稱為：" + ((SettingInfoArgs)Args).Remark + "的配置信息！";
                funPubMethod.AddWorkLog(((SettingInfoArgs)Args).UserID, "", message, 4, ref sqllist);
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
                DataSet ds = new DataSet();
                SettingInfoArgs args = (SettingInfoArgs)Args;
                // Blocks deletion while any row names this item's ItemKind as its ParentItemKind;
                // for example, deleting kind A fails if some row has parent A. The check uses
                // args.ItemKind as supplied, so the caller must fill ItemKind for the KeyID being
                // deleted.
                string SQLStatment =
                         String.Format("select KeyID from settinginfo where 1=1 and parentitemkind='{0}' ", SqlText(args.ItemKind));
                // This lookup runs at once against SqlDB, unlike the DELETE, which is only queued
                // in sqllist.
                SqlDB.ExecuteReturnDS(SQLStatment, ref ds);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    Args.ReturnMsg = "該項存在子級配置類別，不能刪除！";
                    return false;
                }

                sqllist.Add(string.Format("DELETE SettingInfo WHERE KeyID={0}",
                        ((SettingInfoArgs)Args).KeyID));
                // The log entry is built from the args' parent kind, kind and name, and AddWorkLog
                // queues it with the DELETE in the same list.
                string message = "刪除上級配置類別為：" + ((SettingInfoArgs)Args).ParentItemKind + "," + "配置類別為：" + ((SettingInfoArgs)Args).ItemKind + "," + "名稱為：" + ((SettingInfoArgs)Args).Remark + "的配置信息！";
                funPubMethod.AddWorkLog(((SettingInfoArgs)Args).UserID, "", message, 4, ref sqllist);
                return true;
            }
            catch (Exception ex)
            {
                Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeGetAdvTree(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Supplies the tree with one row per (parent kind, item kind) pair. The pair's
                // smallest keyid serves as both id and sort key.
                SQLStatement = "select min(keyid) id ,itemkind,parentitemkind from settinginfo where 1=1 group by parentitemkind,itemkind order by id ";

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
            // Reports the duplicate by its numeric KeyID, not by its name.
            return string.Format("鍵值:{0}的配置信息已存在!",
                ((SettingInfoArgs)Args).KeyID);
        }
        protected override string OnDataIsUsing()
        {
            return "此配置信息正在使用中,不能刪除!";
        }

        /// <summary>
        /// 檢查上級配置類別是否存在
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool SQL_ExistsSetting(SettingInfoArgs args)
        {
            DataSet ds = new DataSet();
            // An empty or null parent kind means a top-level item and passes. Otherwise some row
            // must have ItemKind equal to it; for example, parent B passes only if a row with
            // ItemKind B exists.
            if (args.ParentItemKind != "" && args.ParentItemKind != null)
            {
                string SQLStatment =
                         String.Format("select KeyID from settinginfo where 1=1 and ItemKind='{0}' ", SqlText(args.ParentItemKind));
                SqlDB.ExecuteReturnDS(SQLStatment, ref ds);
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 獲取配置信息
        /// </summary>
        /// <returns></returns>
        public bool GetSettingInfo()
        {
            try
            {
                // Here ValueString is a parent-kind value that is quoted and escaped, unlike
                // BeforeGetData, where it is a raw condition. With no value, every setting is
                // returned, sorted by KeyValue.
                string strText = "SELECT KeyID 主鍵ID,KeyValue 主鍵值,Remark 原因 FROM SettingInfo where 1 = 1 ";
                if (Args.ValueString != null && Args.ValueString.Trim() != string.Empty)
                {
                    strText += string.Format(" AND ParentItemKind ='{0}'", SqlText(Args.ValueString));
                }
                strText += " Order By KeyValue ";
                // SetData runs the query, and its outcome is copied to Args.OperatorResult. On
                // failure, the database error description goes to ReturnMsg.
                if (SetData(strText))
                {
                    Args.OperatorResult = true;
                    return true;
                }
                else
                {
                    Args.OperatorResult = false;
                    Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                    return false;
                }
            }
            catch (Exception ex)
            {
                Args.OperatorResult = false;
                Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so values stay inside their '...' literals; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
