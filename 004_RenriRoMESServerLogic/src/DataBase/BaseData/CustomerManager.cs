/*
 * Maintains CompanyInfo rows for customers and suppliers by filling DataTableBase's SQL hooks for
 * listing, single fetch, insert, update, delete, tree grouping and duplicate checks. custtype '0'
 * is shown as 客戶 and any other value as 供應商. Values from CustomerArgs are quote-escaped by
 * SqlText. An update also queues a work-log entry. A delete is refused while any rstockbill row
 * names the company as Provider.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;

using RenriRo.MES.Server.Logic.Args.BaseData;

namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class CustomerManager : DataTableBase
    {
        /// <summary>
        /// Passes the database object and shared args to DataTableBase, which the hooks read back
        /// as SqlDB and Args.
        /// </summary>
        public CustomerManager(Common.DataBase.DataObject SqlDB, ref ArgsBase argsBase): base(SqlDB, ref argsBase)
        { }

        public CustomerManager()
        {
        }

        /// <summary>
        /// Doubles single quotes for quoted SQL literals. Null returns null, which string.Format
        /// prints as an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Lists all companies with display column names. The caller's ValueString is inserted
        /// after AND only when it holds non-whitespace text.
        /// </summary>
        protected override bool  BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {

                SQLStatement = "SELECT CompanyCode 公司編號,CompanyName 公司名稱,ShortName 簡稱,Phone 電話號碼,[Address] 地址,case custtype when '0' then '客戶' else '供應商' end 類別,Remark 備注 FROM CompanyInfo WHERE 1=1  ";

                if (base.Args.ValueString != null && base.Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, Args.ValueString);
                }
                // ORDER BY is added last so any ValueString condition lands before it; rows come
                // out grouped by custtype, then by CompanyCode.
                SQLStatement = SQLStatement + " order by custtype,CompanyCode ";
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

                // Fetches one company by CompanyCode; AfterGetOneData then copies the row into the
                // args.
                SQLStatement = string.Format("SELECT CompanyCode,CompanyName,ShortName,Phone,[Address],custtype,Remark FROM CompanyInfo where CompanyCode='{0}' ",SqlText(((CustomerArgs)Args).CompanyCode));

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
                // Each column goes through ToString, so a DBNull value becomes an empty string
                // rather than null.
                CustomerArgs CustArg = (CustomerArgs)Args;

                CustArg.CompanyCode = drData["CompanyCode"].ToString();
                CustArg.CompanyName = drData["CompanyName"].ToString();
                CustArg.ShortName = drData["ShortName"].ToString();
                CustArg.Phone = drData["Phone"].ToString();
                CustArg.Address = drData["Address"].ToString();
                CustArg.Remark = drData["Remark"].ToString();
                CustArg.CustType = drData["CustType"].ToString();
            

                return true;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
        }

        protected override bool BeforeNewData(ref ArrayList sqllist)
        {
            try
            {
                CustomerArgs args = (CustomerArgs)Args;

                // Every column, custtype included, is written as a quoted text literal.
                sqllist.Add(string.Format("INSERT INTO CompanyInfo (CompanyCode,CompanyName,ShortName,Phone,[Address],custtype,Remark) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')", SqlText(args.CompanyCode), SqlText(args.CompanyName), SqlText(args.ShortName), SqlText(args.Phone), SqlText(args.Address), SqlText(args.CustType), SqlText(args.Remark)));

                return true;
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
                return false;
            }
        }

        protected override bool BeforeUpdateData(ref ArrayList sqllist)
        {
            try
            {
                CustomerArgs args = (CustomerArgs)Args;

                // CompanyCode is the WHERE key and is not itself changed, so an existing code
                // cannot be renamed through this update.
                sqllist.Add(string.Format("UPDATE CompanyInfo SET CompanyName='{1}',ShortName='{2}',Phone='{3}',[Address]='{4}',custtype='{5}',Remark='{6}' WHERE CompanyCode='{0}' ", SqlText(args.CompanyCode), SqlText(args.CompanyName), SqlText(args.ShortName), SqlText(args.Phone), SqlText(args.Address), SqlText(args.CustType), SqlText(args.Remark)));

                // The log text embeds the code, e.g. C001 gives 修改C001公司!.
                string MsgLog = "修改" + args .CompanyCode + "公司!";
                // AddWorkLog receives the user ID, the text and the number 10, and appends its
                // statement to the same sqllist after the UPDATE.
                Pub.funPubMethod.AddWorkLog(((CustomerArgs)this.Args).UserID, "", MsgLog, 10, ref sqllist);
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
                DataSet dsRecords = new DataSet();
                // The check runs immediately through ExecuteReturnDS instead of being queued in
                // sqllist.
                string sql = string.Format("Select * from rstockbill where Provider='{0}'", SqlText(((CustomerArgs)Args).CompanyCode));
                SqlDB.ExecuteReturnDS(sql, ref dsRecords);
                // A null result, no tables or zero rows all count as no linked bills. Any row
                // returns false before the DELETE is queued, so nothing is deleted.
                if (dsRecords != null && dsRecords.Tables.Count > 0 && dsRecords.Tables[0].Rows.Count > 0)
                {
                    Args.ReturnMsg = "該供應商有關聯單據，無法刪除！";
                    return false;
                }

                //将要執行的語句添加到指定的集合中
                sqllist.Add(string.Format("DELETE CompanyInfo WHERE CompanyCode='{0}'", SqlText(((CustomerArgs)Args).CompanyCode)));

                return true;
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
                return false;
            }
        }

        #region 處理treeview 通過SQL 語句

        /// <summary>
        /// 取得樹狀節點的SQL語句
        /// </summary>
        /// <param name="SQLStatement">要被執行的sql語句,可以根據需要進行追加,當返回false是該參數將被忽略</param>
        /// <param name="ErrorMsg">當返回false時,將自動將該參數的值返回給客戶端</param>
        /// <returns>返回false將阻止其他操作</returns>
        protected override bool BeforeGetAdvTree(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Returns one row per distinct custtype, labelled 客戶 for '0' and 供應商 otherwise, so
                // each distinct non-'0' value gives its own 供應商 row.
                SQLStatement = @"SELECT case custtype when '0' then '客戶' else '供應商' end 類別 FROM CompanyInfo WHERE 1=1  group by custtype ";



                return true;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
        }

        #endregion

        #region 校验是否存在相同数据
        /// <summary>
        /// 在進行新增或者更新數據之前
        /// </summary>
        /// <param name="IsInsert">是否為新增操作</param>
        /// <param name="SQLStatement">規定校驗數據是否存在的語句</param>
        /// <param name="ErrorMsg">規定錯誤信息</param>
        /// <param name="IsIgnore">是否忽略檢測,如果忽略,返回true</param>
        protected override bool BeforeCheckIsExists(bool IsInsert, ref string SQLStatement, ref string ErrorMsg, ref bool IsIgnore)
        {
            try
            {
                DataSet dsRecords = new DataSet();
                
                // Only inserts look up the CompanyCode. Updates set IsIgnore so the check is
                // skipped, since the code is the update key and stays the same.
                if (IsInsert)
                {
                    SQLStatement = string.Format("SELECT CompanyCode FROM CompanyInfo WHERE CompanyCode='{0}'", SqlText(((CustomerArgs)Args).CompanyCode));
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

        /// <summary>
        /// 当数据已经存在时，返回相应的数据格式
        /// </summary>
        /// <returns></returns>
        protected override string  OnDataIsExists()
        {
            // Returned when the insert check finds the CompanyCode already present.
            return "該公司編號已經存在，請重新輸入！";
        }
        #endregion
    }
}
