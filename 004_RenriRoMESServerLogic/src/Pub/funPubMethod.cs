/*
 * Static helpers for the server logic. Each builds SQL text with string formatting, runs it
 * through a DataObject, and reads the first row of the first returned table. Several methods issue
 * numbers. GetFormCode advances a counter row. GetFunValue claims a flag row in LockInfo, computes
 * the next dated value, and stores it while releasing the flag. GetBillNo and GetCheckBillNo take
 * the largest existing id with today's prefix and add one. Other methods write WorkLog rows or
 * queue insert statements in a caller's ArrayList, and look up material, stock, position and
 * workflow data. Text values pass through EscapeSql before they are quoted into SQL.
 */
using System;
using Common.DataBase;
using System.Data;
using System.Collections;

namespace RenriRo.MES.Server.Logic.Pub
{
    /// <summary>
    /// Every member is static and the class holds no fields, so each call depends only on its
    /// arguments, the database and the clock.
    /// </summary>
    public class funPubMethod
    {
        /// <summary>
        /// 將文字值中的單引號轉義，供拼入SQL字串常量
        /// </summary>
        /// <param name="nValue">要轉義的值</param>
        /// <returns>轉義後的值</returns>
        private static string EscapeSql(string nValue)
        {
            // Null is returned as null. string.Format renders a null argument as empty text, so a
            // quoted placeholder then becomes ''.
            if (nValue == null)
                return null;
            // Each single quote is doubled so the value stays inside its quoted SQL literal. For
            // example, it's becomes it''s.
            return nValue.Replace("'", "''");
        }

        /// <summary>
        /// 返回設置表中的設置值
        /// </summary>
        /// <param name="objDo">sqldataobject對象</param>
        /// <param name="KeyID">設置表keyid</param>
        /// <returns>返回的Keyvalue</returns>
        public static string GetKeyValue(DataObject objDo, int KeyID)
        {
            // KeyID is an int, so it is formatted into the statement without quotes.
            string nStrSql = string.Format("SELECT KeyValue,Remark FROM SettingInfo WHERE KeyID={0}", KeyID);
            DataSet objDs = new DataSet();
            // A failed query, a missing table and a missing row all end in the same empty string.
            // Callers cannot tell these cases apart from a stored empty KeyValue.
            if (objDo.ExecuteReturnDS(nStrSql, ref objDs))
                if (objDs.Tables.Count > 0 && objDs.Tables[0].Rows.Count > 0)
                    return objDs.Tables[0].Rows[0]["KeyValue"].ToString();
            return "";
        }

        /// <summary>
        /// 若nValue为空，则返回null，否则，返回本身
        /// </summary>
        /// <param name="nValue">要判断的值</param>
        /// <returns>返回判断的值</returns>
        public static string IsNull(string nValue)
        {
            // Returns SQL text rather than a value. Null or "" gives the bare, unquoted keyword
            // null, and anything else gives a quoted, escaped literal, so ab becomes 'ab'.
            // Whitespace-only input is not treated as empty and is quoted as it is.
            if ((nValue == null) || (nValue == ""))
                return "null";
            else
                return "'" + EscapeSql(nValue) + "'";
        }

        /// <summary>
        /// 若nValue为空，则返回""，否则，返回本身
        /// </summary>
        /// <param name="nValue">要判断的值</param>
        /// <returns>返回判断的值</returns>
        public static string objIsNull(object nValue)
        {
            // A DBNull value read from a DataRow prints as an empty string, so it also yields "".
            // Any other value comes back trimmed.
            if ((nValue == null) || nValue.ToString().Trim() == "")
                return "";
            else
                return nValue.ToString().Trim();
        }

        /// <summary>
        /// 輸入SN用轉換方法
        /// </summary>
        /// <param name="StockBillIDList"></param>
        /// <returns></returns>
        public static string ConvertBillIDList(string StockBillIDList)
        {
            // Builds the body of a SQL IN list: a,b becomes 'a','b'. The parts are not trimmed, so
            // a, b gives 'a',' b'. A null argument throws at Split.
            string m_BillIDList = "";
            string[] m_StockBillIDGroup = StockBillIDList.Split(',');
            foreach (string m_StockBillID in m_StockBillIDGroup)
            {
                // The accumulated text is empty only before the first item is added. After that it
                // always begins with a quote, so every later item is prefixed with a comma.
                if (m_BillIDList.Trim() == string.Empty)
                    m_BillIDList = "'" + EscapeSql(m_StockBillID) + "'";
                else
                    m_BillIDList = m_BillIDList + ",'" + EscapeSql(m_StockBillID) + "'";
            }
            return m_BillIDList;
        }

        /// <summary>
        /// 返回設置表中的設置值,以DS的形式返回
        /// </summary>
        /// <param name="objDo">sqldataobject對象</param>
        /// <param name="KeyID">設置表keyid</param>
        /// <returns>返回的Keyvalue的ds</returns>
        public static bool GetKeyValue(DataObject objDo, int KeyID, ref DataSet dsObj)
        {
            string nStrSql = string.Format("SELECT KeyValue,Remark FROM SettingInfo WHERE KeyID={0}", KeyID);
            // This overload returns only the query's success flag. The caller must check dsObj for
            // tables and rows itself.
            return objDo.ExecuteReturnDS(nStrSql, ref dsObj);
        }

        /// <summary>
        /// 返回最新额FormCode
        /// </summary>
        /// <param name="objDo">sqldo</param>
        /// <param name="FormCode">CodeID</param>
        /// <param name="Count">本次已获取的FormCode数目</param>
        /// <returns>返回获取到的最大的FormCode与Count的差，如果此值为-1，那么获取失败</returns>
        public static int GetFormCode(DataObject objDo, int FormCode, int Count)
        {
            // Reserves a block of Count numbers for a CodeID. The counter row is read first, then
            // inserted or incremented, then read again, and the first number of the block is
            // returned.
            string nStrSql = "SELECT CodeID,FormCode FROM FormCode with(nolock) WHERE CodeID={0}";
            nStrSql = string.Format(nStrSql, FormCode);
            DataSet objDs = new DataSet();

            // If the first read fails, -1 is returned before anything is written.
            if (!objDo.ExecuteReturnDS(nStrSql, ref objDs))
                return -1;

            // When no row exists yet, the counter is created with the value Count, so the first
            // caller owns the numbers 1 to Count.
            if ((objDs == null) || (objDs.Tables.Count <= 0) || (objDs.Tables[0].Rows.Count <= 0))
            {
                nStrSql = "INSERT INTO FormCode(CodeID,FormCode) VALUES ({0},{1})";
                nStrSql = string.Format(nStrSql, FormCode, Count);
            }
            else
                nStrSql = string.Format("UPDATE FormCode SET FormCode=FormCode+{0} WHERE CodeID={1}", Count, FormCode);

            // The UPDATE adds Count inside SQL instead of using the value read above, so the
            // stored counter grows from whatever it holds when the update runs.
            if (objDo.Execute(nStrSql))
            {
                nStrSql = string.Format("SELECT FormCode FROM FormCode with(nolock) WHERE CodeID={0}", FormCode);
                objDs = new DataSet();
                // Worked example: with a stored value of 10 and a Count of 3, the counter becomes
                // 13 and the method returns 13-3+1 = 11, so the caller owns 11, 12 and 13. On a
                // new row with a Count of 3, it returns 1.
                if (objDo.ExecuteReturnDS(nStrSql, ref objDs))
                    return (int.Parse(objDs.Tables[0].Rows[0]["FormCode"].ToString()) - Count) + 1;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// 取得各功能块的現有值加1
        /// </summary>
        /// <param name="objDo">SqlDataObject</param>
        /// <param name="FunType">1：添加批號; 2：结转入成本</param>
        /// <returns>返回处理的新值；空串：处理失败</returns>
        public static string GetFunValue(DataObject objDo, int FunType, string LockID)
        {
            // Up to 10 attempts are made to claim the LockInfo flag, with a 200 ms sleep after
            // each failed attempt, so the wait is roughly two seconds at most.
            int nLockCount = 0;
            int nLockMax = 10;
            string nValue = string.Empty;
            for (; nLockCount < nLockMax; nLockCount++)
            {
                if (SetLock(objDo, FunType, LockID))
                    break;
                System.Threading.Thread.Sleep(200);
            }
            // The counter stays below the maximum only if the loop broke out on a successful
            // SetLock. After ten failures, an empty string is returned and LockInfo is left
            // untouched.
            if (nLockCount < nLockMax)
            {
                try
                {
                    nValue = GetNewValue(objDo, FunType, LockID);
                }
                finally
                {
                    // The finally block releases the flag even if GetNewValue throws. The release
                    // also stores nValue as the row's Value, which becomes the base for the next
                    // call. If GetNewValue returned empty or threw, that empty value is what gets
                    // stored.
                    ReleaseLock(objDo, FunType, LockID, nValue);
                }
            }

            return nValue;
        }

        /// <summary>
        /// 根据FunType取得当前的最大（日期 +4位流水号）
        /// </summary>
        /// <param name="objDo">SqlDataObject</param>
        /// <param name="FunType">1：添加批號; 2：结转入成本</param>
        /// <returns>返回各功能块的现有值加1后的新值</returns>
        private static string GetNewValue(DataObject objDo, int FunType, string LockID)
        {
            // Reads the Value of the row this caller claimed. It matches the LockID written by
            // SetLock and requires Locked=1.
            string nValue = string.Empty;
            string nStrSql = "SELECT Value FROM LockInfo  with(nolock) WHERE FunType={0} AND LockID='{1}' AND Locked=1";
            nStrSql = string.Format(nStrSql, FunType, EscapeSql(LockID));
            DataSet objDs = new DataSet();

            if (objDo.ExecuteReturnDS(nStrSql, ref objDs))
            {
                if (objDs.Tables.Count > 0 && objDs.Tables[0].Rows.Count > 0)
                {
                    string nCurValue = objDs.Tables[0].Rows[0]["value"].ToString();
                    string nCurHeader = GetLotHeader(FunType);
                    // The stored value is split into a head as long as today's prefix and a
                    // numeric tail. A stored value shorter than the prefix makes Substring throw,
                    // and that exception is not caught here.
                    string nCurHeaderVal = nCurValue.Substring(0, nCurHeader.Length);

                    // These defaults apply when the stored head differs from today's prefix, so
                    // the sequence restarts at 0001 on a new day.
                    int nNewNumVal = 1;
                    string nNewNumStrVal = "0001";
                    string nCurLastVal = nCurValue.Substring(nCurHeader.Length, nCurValue.Length - nCurHeader.Length);
                    // Worked example: on the same day, a stored value of MD plus today's date plus
                    // 0007 yields a tail of 7, which becomes 8 and then 0008.
                    if (nCurHeaderVal == nCurHeader)
                    {
                        try
                        {
                            nNewNumVal = Convert.ToInt32(nCurLastVal) + 1;
                            nNewNumStrVal = nNewNumVal.ToString();
                            const string nFourBaseStr = "0000";  //不足4位的情况下，前面补0
                            // A short number is left-padded from the four-zero template: 8 gets
                            // "000" in front. Values of 10000 or more keep all their digits
                            // without padding.
                            if (nNewNumStrVal.Length < 4)
                                nNewNumStrVal = nFourBaseStr.Substring(0, 4 - nNewNumStrVal.Length) + nNewNumStrVal;
                        }
                        catch
                        {
                            // A tail that does not parse returns an empty string, and GetFunValue
                            // then stores that empty value when it releases the flag.
                            return string.Empty;
                        }
                    }
                    nValue = nCurHeader + nNewNumStrVal;
                }
            }
            return nValue;
        }

        /// <summary>
        /// 根据FunType取得日期前缀
        /// </summary>
        /// <param name="FunType">1：添加批號; 2：结转入成本</param>
        /// <returns>返回添加批号前缀（MD+8位日期）</returns>
        private static string GetLotHeader(int FunType)
        {
            string nLotHeader = string.Empty;
            // Both branches build the same prefix, MD plus the local date in yyyyMMdd form, so
            // FunType does not change it. The prefix is always 10 characters long.
            switch (FunType)
            {
                case 1:
                    nLotHeader = "MD" + DateTime.Now.ToString("yyyyMMdd");
                    break;
                default:
                    nLotHeader = "MD" + DateTime.Now.ToString("yyyyMMdd");
                    break;
            }
            return nLotHeader;
        }

        /// <summary>
        /// 在LockInfo添加一条FunType对应的锁定
        /// </summary>
        /// <param name="objDo">SqlDataObject</param>
        /// <param name="FunType">功能类型</param>
        /// <param name="LockID">功能对应的唯一编码</param>
        /// <returns>返回处理的结果；成功：true；失败：false</returns>
        private static bool SetLock(DataObject objDo, int FunType, string LockID)
        {
            // The conditional UPDATE works as a test-and-set. Only a row for this FunType with
            // Locked=0 is changed, and it is stamped with LockID so later steps can find it. If
            // another caller holds the row, or no row exists for this FunType, nothing changes and
            // false is returned.
            string nStrSql = @"Update LockInfo Set Locked = 1, LockID='{0}' WHERE FunType={1} AND Locked=0 ";
            nStrSql = string.Format(nStrSql, EscapeSql(LockID), FunType);
            // Success requires both that the statement runs and that ChangeRows is above zero.
            if (objDo.Execute(nStrSql))
                if (objDo.ChangeRows > 0)
                    return true;
            return false;
        }

        /// <summary>
        /// 在LockInfo释放一条FunType对应的锁定
        /// </summary>
        /// <param name="objDo">SqlDataObject</param>
        /// <param name="FunType">功能类型</param>
        /// <param name="LockID">功能对应的唯一编码</param>
        /// <param name="NewValue">要更新的锁定信息值</param>
        /// <returns>返回处理的结果；成功：true；失败：false</returns>
        private static bool ReleaseLock(DataObject objDo, int FunType, string LockID, string NewValue)
        {
            // Matches on LockID rather than Locked. One statement clears the flag, LockID and
            // LockTime and saves the new Value. GetFunValue ignores the result.
            string nStrSql = @"Update LockInfo Set Locked = 0, LockID=null,LockTime=null, Value='{0}' WHERE FunType={1} AND LockID = '{2}' ";
            nStrSql = string.Format(nStrSql, EscapeSql(NewValue), FunType, EscapeSql(LockID));
            if (objDo.Execute(nStrSql))
                if (objDo.ChangeRows > 0)
                    return true;
            return false;
        }

        /// <summary>
        /// 寫入工作日誌
        /// </summary>
        /// <param name="objDo">SqlDataObject</param>
        /// <param name="nUserID">用戶編號</param>
        /// <param name="nContent">日誌內容</param>
        /// <param name="nMemo">處理結果</param>
        /// <returns>true：成功; false：失敗</returns>
        public static bool WriteLog(DataObject objDo, string nUserID, string nContent, string nMemo)
        {
            try
            {
                // Reserves one id from the FormCode counter with CodeID 61. If the reservation
                // fails, -1 is what gets inserted as LInterID.
                int LInterID = GetFormCode(objDo, 61, 1);
                string nSql = "INSERT INTO WorkLog(LInterID,UserID,Date,Dictate,Result) VALUES({0},'{1}','{2}','{3}','{4}')";
                {
                    // The Date column gets DateTime.Now.ToString(), which follows the current
                    // culture's format, not a fixed one.
                    nSql = String.Format(nSql, LInterID, EscapeSql(nUserID), DateTime.Now.ToString(), EscapeSql(nContent), EscapeSql(nMemo));
                } 
                // The result of Execute is ignored, so a true return only means that no exception
                // was thrown.
                objDo.Execute(nSql);

                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

       /// <summary>
        /// 把传过来的SQL语句保存至日志文件中
        /// </summary>
        /// <param name="FSQLList"></param>
        public static void WriteLog(ArrayList FSQLList)
        {
            // Any failure, such as a missing folder or denied access, is swallowed, and the caller
            // is not told.
            try
            {
                // Each call creates a new file whose name includes the time down to ten-millionths
                // of a second. FileMode.Create overwrites a file that already has the same name.
                System.IO.FileStream Log = new System.IO.FileStream("c:\\\\tempLog\\\\sqllog_" + DateTime.Now.ToString("yyyy年MM月dd日 HH時mm分ss秒fffffff") + ".txt", System.IO.FileMode.Create);
                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(Log))
                {
                    stream.WriteLine(string.Format("總計執行SQL語句：{0} 條", FSQLList.Count - 1));
                    for (int i = 0; i < FSQLList.Count; i++)
                    {
                        stream.WriteLine(FSQLList[i].ToString());
                    }
                }
                Log.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 插入日志到WorkLog
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="WorkLogUserID"></param>
        /// <param name="FunID"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool InsertTOLog(DataObject sqlDB, string WorkLogUserID, string FunID, string result, int kindID)
        {
            try
            {
                // logdate comes from the database server's getdate(). kindID is written as a
                // quoted literal even though it is an int.
                string strlog = @"insert into WorkLog(userid,logdate,FunID,result,KindID) values('{0}',getdate(),'{1}','{2}','{3}')";

                strlog = String.Format(strlog, EscapeSql(WorkLogUserID), EscapeSql(FunID), EscapeSql(result), kindID);

                // The return value mirrors Execute. An exception while formatting or executing
                // also gives false.
                if (sqlDB.Execute(strlog))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 向SQL语句集中添加写日志SQL语句
        /// </summary>
        /// <param name="WorkLogUserID"></param>
        /// <param name="FunID"></param>
        /// <param name="result"></param>
        /// <param name="kindID"></param>
        /// <returns></returns>
        public static bool AddWorkLog(string WorkLogUserID, string FunID, string result, int kindID, ref ArrayList sqllist)
        {
            try
            {
                // Same insert as InsertTOLog, but it is only added to sqllist. The log row exists
                // only once the caller runs that list.
                string strlog = @"insert into WorkLog(userid,logdate,FunID,result,KindID) values('{0}',getdate(),'{1}','{2}','{3}')";

                // A null sqllist throws here, and the catch turns that into false.
                sqllist.Add(String.Format(strlog, EscapeSql(WorkLogUserID), EscapeSql(FunID), EscapeSql(result), kindID));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 向SQL语句集中添加写日志SQL语句
        /// </summary>
        /// <param name="WorkLogUserID"></param>
        /// <param name="FunID"></param>
        /// <param name="result"></param>
        /// <param name="kindID"></param>
        /// <returns></returns>
        public static bool AddWorkLog(string WorkLogUserID, string FunID, string result, int kindID, string DateTime, ref ArrayList sqllist)
        {
            try
            {
                // The caller's DateTime string is placed verbatim inside quotes as logdate. Inside
                // this method, the parameter name hides the System.DateTime type.
                string strlog = @"insert into WorkLog(userid,logdate,FunID,result,KindID) values('{0}','{1}','{2}','{3}','{4}')";

                // Argument order differs from the parameter list: DateTime fills {1} and kindID
                // fills {4}.
                sqllist.Add(String.Format(strlog, EscapeSql(WorkLogUserID), EscapeSql(DateTime), EscapeSql(FunID), EscapeSql(result), kindID));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
       
        /// <summary>
        /// 根據前綴取SerialNo
        /// </summary>
        /// <param name="sqlDB">sqlDB對像</param>
        /// <param name="BillTypeID">單幣別</param>
        /// <returns>返回對應單別的下一個BillID的流水號</returns>
        public static string GetBillNo(DataObject sqlDB, string BillTypeID)
        {
            // SerialNo stays 0 unless GetBillSerialNo succeeds and sets it.
            int SerialNo = 0; //返回流水號，默認從0001開始
            string nBillNo = string.Empty;

            string strSql = string.Empty;

            //先將RTRIM(LTRIM(PreTicket))+Convert(varchar(10),GetDate(),112) PreSerialNo取出來，當做參數在GetBillSerialNo函數中使用
            strSql = string.Format("SELECT RTRIM(LTRIM(PreTicket))+Convert(varchar(10),GetDate(),112) PreSerialNo From rBillType  with(nolock) WHERE BillTypeID = '{0}'", EscapeSql(BillTypeID));
            DataSet nDS = new DataSet(); 
            // The prefix is built in SQL from the trimmed PreTicket plus the server date in style
            // 112, which is eight digits. The success flag is ignored, and the row check below
            // covers a failed query.
            sqlDB.ExecuteReturnDS(strSql, ref nDS);
            if (nDS == null || nDS.Tables.Count <= 0 || nDS.Tables[0].Rows.Count <= 0)
            {
                nDS.Dispose();
                return string.Empty;
            }

            string PreSerialNo = string.Empty;
            PreSerialNo = nDS.Tables[0].Rows[0]["PreSerialNo"].ToString();
            // The date alone is 8 characters, so this check rejects any bill type whose PreTicket
            // is shorter than 2 characters.
            if (PreSerialNo.Trim().Length < 10)
            {
                nDS.Dispose();
                return string.Empty;
            }

            nDS.Dispose();
            if (!GetBillSerialNo(sqlDB, BillTypeID, PreSerialNo, ref SerialNo))
            { 
                return string.Empty;
            }
            // Worked example: a 10-character prefix with serial 7 gives the prefix followed by
            // 0007. Serials of 10000 or more add a fifth digit.
            nBillNo = PreSerialNo + SerialNo.ToString().PadLeft(4, '0');
            return nBillNo;
        }

        /// <summary>
        /// 根據BillTypeID與前綴獲取流水號Serialno
        /// </summary>
        /// <param name="sqlDB">sqlDB對像</param>
        /// <param name="BillTypeID">單幣別</param>
        /// <param name="PreSerialNo">其前綴RTRIM(LTRIM(PreTicket))+Convert(varchar(10),GetDate(),112)</param>
        /// <returns>true：執行成功; false：執行失败</returns>
        public static bool GetBillSerialNo(DataObject sqlDB, string BillTypeID, string PreSerialNo, ref int SerialNo)
        {
            try
            {
                string strSql = "";
                //如果是盘点单，那么通过盘点表获取nSerialNo
                DataSet nDS = new DataSet();
                // Bill type 50 reads ids from MaterialPD and type 54 from CastingMaster. All other
                // types read rStockBill, filtered by BillTypeID. Each group holds a single id, so
                // the descending order puts the largest matching id, by string comparison, in the
                // first row.
                if (BillTypeID == "50")
                {
                    strSql = string.Format("SELECT Max(MaterialPDID) StockBillID From MaterialPD with(nolock) WHERE MaterialPDID LIKE '{0}%' Group by MaterialPDID Order By MaterialPDID DESC ", EscapeSql(PreSerialNo));
                }
                else if (BillTypeID == "54")
                {
                    strSql = string.Format("SELECT Max(CMNO) StockBillID From CastingMaster with(nolock) WHERE CMNO LIKE '{0}%' Group by CMNO Order By CMNO DESC ", EscapeSql(PreSerialNo));
                }
                else
                {
                    strSql = string.Format("SELECT Max(StockBillID) StockBillID From rStockBill with(nolock) WHERE BillTypeID='{0}' And StockBillID LIKE '{1}%' Group by StockBillID Order By StockBillID DESC ", EscapeSql(BillTypeID), EscapeSql(PreSerialNo));
                }
                
                // The success flag is ignored. A failed query falls into the no-rows branch and
                // yields serial 1.
                sqlDB.ExecuteReturnDS(strSql, ref nDS);
                // When no id has today's prefix, numbering starts at 1 and true is returned.
                if (nDS == null || nDS.Tables.Count <= 0 || nDS.Tables[0].Rows.Count <= 0)
                {
                    nDS.Dispose();
                    SerialNo = 1;
                    return true;
                }

                // Worked example: with a 10-character prefix and an id ending in 0012,
                // Substring(10, 4) gives 12, so the next serial is 13. A missing or non-numeric
                // tail throws, and the catch turns that into false.
                if (nDS != null && nDS.Tables[0].Rows.Count > 0)
                {
                    // The serial is read from the four characters that follow the prefix.
                    SerialNo = Convert.ToInt32(nDS.Tables[0].Rows[0]["StockBillID"].ToString().Substring(PreSerialNo.Length, 4)) + 1;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 現取盘点单流水号码
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <returns></returns>
        public static string GetCheckBillNo(DataObject sqlDB)
        {
            try
            {
                string strsql = "";
                DataSet ds = new DataSet();

                int SerialNo = 1;
               
                // The date comes from the application server's clock, whereas GetBillNo uses the
                // database's GetDate.
                strsql = string.Format("select MAX(stockcheckid) stockcheckid from rStockCheck  where stockcheckid like 'PD{0}%'  " +
                    "GROUP BY stockcheckid ORDER BY stockcheckid DESC ", DateTime.Now.ToString("yyyyMMdd"));

                // Formatting again with no arguments leaves the text unchanged, because no
                // placeholders remain.
                strsql = string.Format(strsql);
                sqlDB.ExecuteReturnDS(strsql, ref ds);


                // When nothing matches, the first number of the day is returned: PD, then the
                // date, then 0001.
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                {
                    ds.Dispose();
                    
                    SerialNo = 1;
                    string strstockbillid = "PD" + DateTime.Now.ToString("yyyyMMdd") + SerialNo.ToString().PadLeft(4, '0');
                    return strstockbillid;
                } 

                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    strsql = ds.Tables[0].Rows[0]["stockcheckid"].ToString().Trim();
                    // The serial is taken from the last four characters of the id: an id ending in
                    // 0041 gives 42.
                    SerialNo = Convert.ToInt32(strsql.Substring(strsql.Length - 4, 4)) + 1;
                }

                string strBillNo = "PD" + DateTime.Now.ToString("yyyyMMdd") + SerialNo.ToString().PadLeft(4, '0');

                return strBillNo; 
            }
            catch (Exception)
            {
                // Any failure, including a tail that does not parse, yields the day's 0001 number
                // instead of an error.
                string strBillNo = "PD" + DateTime.Now.ToString("yyyyMMdd") + "0001";
                return strBillNo;
            }
        }

        /// <summary>
        /// 获取物料的基础数据
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="MaterialID"></param>
        /// <param name="ISSN"></param>
        /// <param name="totalday"></param>
        /// <param name="smalday"></param>
        public static void GetMaterialInfoBarcodeSN(DataObject sqlDB, string MaterialID, ref  string ISSN,ref  string totalday, ref string smalday)
        {
            try
            {
                // The SQL maps the IsSN code to a text label and returns it as the 條碼管理方式 column,
                // so ISSN receives that label rather than the raw code. Only the v5 and v6 columns
                // are used apart from the label. The N'' literals keep the code as Unicode.
                string strsql = string.Format("SELECT mi.MaterialCode 物料號,mi.MaterialName 物料名稱,mi.MaterialUnit 采購單位,mi.UnitName 基本單位,mi.ScaleFactor 單位換算比例,mi.MaterialType 規格型號,mg.MaterialGroup 物料組,mk.MaterialKindName 物料類別,CASE IsSN WHEN '0' THEN '序列號管理' WHEN '1' THEN '批次管理' WHEN '2' THEN '料號管理' ELSE '其它管理' END 條碼管理方式,SafetyStock 安全庫存,CASE InspectionLevel WHEN '0' THEN '非免檢' WHEN '1' THEN '免檢' ELSE '' END 免檢屬性,AlarmDay 過期預警,CASE IsTest WHEN '0' THEN '不需要' WHEN '1' THEN '需要' ELSE '' END 單包試驗,Memo 備件描述,FdAlarm 防呆報警,ph.Images 照片,v1,v2,v3,v4,v5,v6 FROM rMaterialInfo mi WITH (NOLOCK) LEFT JOIN rMaterialGroupInfo mg WITH (NOLOCK) ON mi.MaterialGroupID=mg.MaterialGroupID LEFT JOIN rMaterialKindInfo mk WITH (NOLOCK) ON mi.MaterialKind=mk.MaterialKind LEFT JOIN (SELECT ImageID,Images from rImages WITH (NOLOCK) WHERE TypeName=N'rMaterialInfo' AND ImageID=N'{0}') ph ON mi.MaterialCode=ph.ImageID WHERE mi.MaterialCode=N'{0}'", EscapeSql(MaterialID));
                DataSet nDS = new DataSet();
                // If the query fails, none of the ref arguments are touched.
                if (sqlDB.ExecuteReturnDS(strsql, ref nDS))
                {
                    if (nDS != null && nDS.Tables.Count > 0 && nDS.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = nDS.Tables[0].Rows[0];

                        ISSN = dr["條碼管理方式"].ToString();
                        
                        // Both day fields follow the same rule. Blank or DBNull gives "0", and an
                        // integer is taken after trimming. A non-integer also gives "0" but sets
                        // ISSN to null, which marks the record as unusable.
                        if (dr["v5"] == null || dr["v5"].ToString().Trim() == "")
                        {
                            smalday = "0";
                        }
                        else if (Common.Text.DataType.IsInt(dr["v5"].ToString().Trim()))
                        {
                            smalday = dr["v5"].ToString().Trim();
                        }
                        else
                        {
                            smalday = "0";
                            ISSN = null;
                        }

                        if (dr["v6"] == null || dr["v6"].ToString().Trim() == "")
                        {
                            totalday = "0";
                        }
                        else if (Common.Text.DataType.IsInt(dr["v6"].ToString().Trim()))
                        {
                            totalday = dr["v6"].ToString().Trim();
                        }
                        else
                        {
                            totalday = "0";
                            ISSN = null;
                        }
                    }
                    else
                    {
                        // When no row is found, only ISSN is set to null, and the day fields keep
                        // the caller's values.
                        ISSN = null;
                    }
                }
            }
            catch (Exception)
            {
                ISSN = null;
            }
        }

        /// <summary>
        /// 获取物料的基础数据
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="MaterialCode"></param>
        /// <param name="MaterialName"></param>
        /// <param name="Unit"></param>
        /// <param name="ISSN"></param>
        public static void GetMaterialInfoByCode(DataObject sqlDB, string MaterialCode,ref string MaterialName,ref string Unit,ref  string ISSN)
        {
            try
            {
                // Uses the same IsSN label mapping as GetMaterialInfoBarcodeSN. When no row is
                // found, only ISSN becomes null, and the name and unit keep their incoming values.
                string strsql = string.Format("sELECT mi.MaterialCode 物料號,mi.MaterialName 物料名稱,mi.MaterialUnit 采購單位,mi.UnitName 基本單位,mi.MaterialType 規格型號,CASE IsSN WHEN '0' THEN '序列號管理' WHEN '1' THEN '批次管理' WHEN '2' THEN '料號管理' ELSE '其它管理' END 條碼管理方式,SafetyStock 安全庫存,CASE IsTest WHEN '0' THEN '不需要' WHEN '1' THEN '需要' ELSE '' END 單包試驗 FROM rMaterialInfo with(nolock) where materialcode='{0}'", EscapeSql(MaterialCode));
                DataSet nDS = new DataSet();
                if (sqlDB.ExecuteReturnDS(strsql, ref nDS))
                {
                    if (nDS != null && nDS.Tables.Count > 0 && nDS.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = nDS.Tables[0].Rows[0];
                        MaterialName = dr["物料名稱"].ToString();
                        ISSN = dr["條碼管理方式"].ToString();
                        Unit = dr["基本單位"].ToString();
                    }
                    else
                    {
                        ISSN = null;
                    }
                }
            }
            catch (Exception)
            {
                ISSN = null;
            }
        }


        /// <summary>
        /// 獲取物料的單包試驗屬性
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="nMaterialCode"></param>
        /// <param name="nMessage"></param>
        /// <returns></returns>
        public static bool GetTestMaterialCode(DataObject sqlDB, string nMaterialCode, ref string nTest, ref string MaterialName,ref string MaterialType , ref string nMessage)
        {
            try
            {
                DataSet ds = new DataSet();
                string strsql = string.Empty;
                strsql = string.Format("select distinct IsTest,materialname,materialtype from rmaterialinfo with(nolock) where materialcode='{0}'", EscapeSql(nMaterialCode));
                // The success flag is ignored. A failed query lands in the not-found branch below.
                sqlDB.ExecuteReturnDS(strsql, ref ds);
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                {
                    nMessage = "沒有本物料基礎數據！";
                    return false;
                } 
                MaterialName = ds.Tables[0].Rows[0]["materialname"].ToString();
                // Only the first row is used, even though DISTINCT can return several rows for one
                // code.
                MaterialType = objIsNull(ds.Tables[0].Rows[0]["materialtype"]);

                // Null, blank or "0" counts as no test, and any other stored value maps to "1".
                if (ds.Tables[0].Rows[0]["IsTest"]== null || ds.Tables[0].Rows[0]["IsTest"].ToString().Trim() =="" || ds.Tables[0].Rows[0]["IsTest"].ToString().Trim() =="0")
                {
                    nTest = "0";
                }
                else
                {
                    nTest = "1";
                }
                return true;

            }
            catch (Exception)
            {
                nMessage = "物料基礎數據獲取失敗 ！";
                return false;
            }
        }


        /// <summary>
        /// 獲取委外加工庫的stockid
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="nMessage"></param>
        /// <returns></returns>
        public static string GetWWStockID(DataObject sqlDB, ref string nMessage)
        {
            try
            {
                DataSet ds = new DataSet();
                string strsql = string.Empty;
                // Picks the first stock whose name contains 委外. If several stocks match, which one
                // comes first is not fixed by the query.
                strsql = string.Format("select stockid  from rstockinfo where  CHARINDEX('委外',stockname)>0");
                sqlDB.ExecuteReturnDS(strsql, ref ds);
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                {
                    nMessage = "沒有委外加工庫，需要虛擬的個倉庫 ... "; 
                    return "";
                }
                // The id is trimmed before it is returned. An empty string always comes with
                // nMessage set.
                return ds.Tables[0].Rows[0]["stockid"].ToString().Trim();
            }
            catch (Exception)
            {
                nMessage = "委外加工庫錯誤 ,請確認委外加工庫存在";
                return "";
            }

        }
        
        /// <summary>
        /// 獲取工廠id和倉庫名稱
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="StockID"></param>
        /// <returns></returns>
        public static DataTable GetStockInfo(DataObject sqlDB, string StockID)
        {
            try
            {
                DataSet ds = new DataSet();
                string sqlStr = string.Format(
                    "SELECT Stock FactoryID,StockID 倉庫編號 ,StockName 倉庫名稱,ShortStockName SAPStockID from rStockInfo with(nolock) WHERE  StockID ='{0}'",
                     EscapeSql(StockID));
                // null means the query failed or threw. A successful query that matches nothing
                // returns an empty table. The table returned belongs to a copy of the DataSet.
                if (!sqlDB.ExecuteReturnDS(sqlStr, ref ds))
                {
                    return null;
                }
                else
                {
                    return ds.Copy().Tables[0];
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 獲取倉庫編號
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="Stock"></param>
        /// <param name="StockShortName"></param>
        /// <returns></returns>
        public static string GetStockInfo(DataObject sqlDB,string Stock,string StockShortName)
        {
            try
            {
                DataSet ds = new DataSet();
                // Looks up a stock by its Stock value, aliased FactoryID, and its ShortStockName,
                // aliased SAPStockID. It returns the StockID through its alias 倉庫編號.
                string sqlStr = string.Format(
                    "SELECT Stock FactoryID,StockID 倉庫編號 ,StockName 倉庫名稱,ShortStockName SAPStockID from rStockInfo with(nolock) WHERE  Stock ='{0}' and ShortStockName='{1}'",
                     EscapeSql(Stock), EscapeSql(StockShortName));
                if (!sqlDB.ExecuteReturnDS(sqlStr, ref ds))
                {
                    return "";
                }
                else
                {
                    // A failed query, an exception and a missing row all return "".
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        return ds.Tables[0].Rows[0]["倉庫編號"].ToString();
                    }
                    else
                    {

                        return "";
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// 查詢倉位是否存在
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="StockID"></param>
        /// <param name="StockPositionID"></param>
        /// <returns></returns>
        public static bool GetStockPositionInfo(DataObject sqlDB, string StockID, string StockPositionID)
        {
            try
            {
                DataSet ds = new DataSet();
                string sqlStr = string.Format(
                    "SELECT StockID,StockPositionID from rStockPosition with(nolock) WHERE  StockID ='{0}' And StockPositionID = '{1}'",
                     EscapeSql(StockID), EscapeSql(StockPositionID));
                // Returns true only when the query succeeds and returns at least one row for this
                // stock and position pair.
                if (!sqlDB.ExecuteReturnDS(sqlStr, ref ds))
                {
                    return false;
                }
                else
                {
                    if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// 獲取物料的生產工藝 如果多個工藝用；來隔開,工藝前面加上*號,則用like 來查詢
        /// </summary>
        /// <param name="sqlDB"></param>
        /// <param name="nMaterialCode"></param>
        /// <param name="WorkflowId"></param>
        /// <param name="WorkflowName"></param>
        /// <param name="nMessage"></param>
        /// <returns></returns>
        public static bool GetWorkFlowByMaterialCode(DataObject sqlDB, string nMaterialCode, ref  string WorkflowId, ref string WorkflowName, ref string nMessage)
        {
            try
            {
                DataSet ds = new DataSet();
                string strsql = string.Empty;
                // All workflows are loaded and matched in memory. Each materialcode cell holds
                // patterns separated by ';'.
                strsql = @"select distinct workflowid,workflowname,materialcode from workflow with(nolock)";
                sqlDB.ExecuteReturnDS(strsql, ref ds);
                if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                {
                    nMessage = "沒有工藝流程，請先配置工藝圖線！";
                    return false;
                }
                // The message is set before the scan and is not cleared on success, so it holds
                // this text whether or not a match is found.
                nMessage = "沒有工藝流程，請先配置工藝圖線！";
                string[] Materials;
                // The first matching row wins. The query has no ORDER BY, so when several
                // workflows could match, the choice depends on the order the rows come back in.
                foreach (DataRow dr in ds.Tables[0].Rows)
                { 

                    strsql = dr["materialcode"].ToString().Trim();
                    Materials = strsql.Split(';');
                    for (int i = 0; i < Materials.Length; i++)
                    {
                        // A '*' anywhere in a pattern makes it a contains test after all stars are
                        // removed: *AB matches XABY. Such a pattern is not trimmed. A lone *
                        // becomes empty, and IndexOf of "" is 0, so it matches every code.
                        if (Materials[i].IndexOf('*') >= 0)
                        {
                            strsql = Materials[i].Replace("*", "");
                            if (nMaterialCode.IndexOf(strsql) >= 0)
                            {
                                WorkflowId =dr["workflowid"].ToString();
                                WorkflowName = dr["workflowname"].ToString();
                                return true;
                            }
                        }
                        else
                        {
                            // A pattern without a star is trimmed and must equal the code exactly,
                            // with case mattering.
                            if (Materials[i].Trim() == nMaterialCode)
                            {
                                WorkflowId = dr["workflowid"].ToString();
                                WorkflowName = dr["workflowname"].ToString();
                                return true;
                            }
                        }

                    }
                }
                // No match leaves the workflow id and name unchanged.
                return false;
            }
            catch (Exception)
            {
                nMessage = "工藝流程數據獲取失敗 ！";
                return false;
            }
        }

    }
}
