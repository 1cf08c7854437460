/*
 * Runs the head/body (master/detail) read, append, modify, delete and confirm operations on top of
 * FunctionBase, with each public operation calling overridable hooks in a fixed order. A Before
 * hook supplies the SQL and can veto the operation. The public method runs that SQL, inside a
 * SqlDB transaction for writes. On success it sets Args.OperatorResult and then calls the After
 * hook. Every outcome is reported through the shared Args object: failures return false with text
 * in Args.ReturnMsg rather than throwing. Existence and in-use checks run before any transaction
 * is opened.
 */
using System;
using System.Data;
using System.Collections;
using Common.DataBase;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Pub.DataBase
{
    /// <summary>
    /// 頭身結構數據處理對象模型基類
    /// </summary>
    public class HeadBodyBase : FunctionBase
    {
        /// <summary>
        /// 帶參數構造函數.
        /// </summary>
        /// <param name="SqlDB">Sql數據服務層處理對象</param>
        /// <param name="argsBase">用於在服務器与客戶端数據傳遞的對象</param>
        public HeadBodyBase(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {
        }

        /// <summary>
        /// 不帶參數構造函數.
        /// </summary>
        public HeadBodyBase()
        {
        }                

        /// <summary>
        /// 生成獲取頭資訊的SQL語句前調用
        /// </summary>
        /// <param name="SQLString">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeGetHeadData(ref string SQLString, ref string ErrorMsg)
        {
            // The default supplies no SQL and passes, so GetHeadData then calls SetData with an
            // empty string; a subclass fills SQLString, or returns false with ErrorMsg set to stop
            // the read before any query runs.
            return true;
        }
        
        /// <summary>
        /// 獲取頭資訊後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterGetHeadData()
        {
            // GetHeadData ignores this return value, so returning false here does not turn an
            // already successful read into a failure.
            return true;
        }
        
        /// <summary>
        /// 獲取頭資訊
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool GetHeadData()
        {
            // This one try covers the hook, the query and the After hook, so an exception from any
            // override becomes a ReturnMsg built by GetExceptionDescription and a false result.
            try
            {
                string SqlString = string.Empty;
                string ErrorMsg = string.Empty;
                // The hook must run first because it produces the SQL text; both locals are passed
                // by ref and start empty.
                if (BeforeGetHeadData(ref SqlString, ref ErrorMsg))
                {
                    // SetData runs the query with Args.Page and Args.ShowRecord and hands the
                    // resulting DataSet to Args.PutData; on failure it has already written its own
                    // ReturnMsg, which the else branch replaces.
                    if (base.SetData(SqlString))
                    {
                        // OperatorResult is only ever set to true here; no path in this method
                        // sets it back to false.
                        base.Args.OperatorResult = true;
                        // The After hook runs only after the data has reached Args, so it can
                        // post-process what PutData received.
                        AfterGetHeadData();
                        return true;                        
                    }
                    else
                    {
                        // Overwrites the message SetData wrote with the ErrorSQL and
                        // NativeErrorMessage text held by SqlDB.
                        base.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                        return false;
                    }
                }
                else
                {
                    // A hook rejection is reported with the hook's own ErrorMsg appended, and no
                    // query is run.
                    base.Args.ReturnMsg = string.Format("組織獲取SQL語句錯誤!\r\n{0}", ErrorMsg);
                    return false;
                }
            }
            catch(Exception error)
            {
                base.Args.ReturnMsg = GetExceptionDescription(error);
                return false;
            }            
        }
        
        /// <summary>
        /// 生成獲取身資訊的SQL語句前調用
        /// </summary>
        /// <param name="SQLString">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeGetBodyData(ref string SQLString, ref string ErrorMsg)
        {
            // Same contract as BeforeGetHeadData, but for the body query that GetBodyData runs.
            return true;
        }
        
        /// <summary>
        /// 獲取身資訊後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterGetBodyData()
        {
            // GetBodyData ignores this return value as well.
            return true;
        }
        
        /// <summary>
        /// 獲取身資訊
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool GetBodyData()
        {
            // Follows the same sequence as GetHeadData, using the body hooks in place of the head
            // hooks.
            try
            {
                string SqlString = string.Empty;
                string ErrorMsg = string.Empty;
                if (BeforeGetBodyData(ref SqlString, ref ErrorMsg))
                {
                    // The body result goes through the same SetData path, so it lands in Args
                    // through PutData just as head data does.
                    if (base.SetData(SqlString))
                    {
                        base.Args.OperatorResult = true;
                        AfterGetBodyData();
                        return true;                        
                    }
                    else
                    {
                        // Replaces SetData's message with the SqlDB error text.
                        base.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                        return false;
                    }
                }
                else
                {
                    // Reports the body hook's rejection together with its ErrorMsg.
                    base.Args.ReturnMsg = string.Format("組織獲取SQL語句錯誤!\r\n{0}", ErrorMsg);
                    return false;
                }
            }
            catch(Exception error)
            {
                // Converts any exception from the hooks or the query into a false result.
                base.Args.ReturnMsg = GetExceptionDescription(error);
                return false;
            }            
        }
        
        /// <summary>
        /// 生成新增頭數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeHeadAppend(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // The default adds no statements and passes, so the batch handed to ExecuteBatch is
            // empty unless a subclass fills sqlList.
            return true;
        }
        
        /// <summary>
        /// 新增頭數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterHeadAppend()
        {
            // This hook runs after the commit, so any database work it does is outside the
            // transaction that held the insert.
            return true;
        }
        
        /// <summary>
        /// 新增頭數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool HeadAppend()
        {
            // The outer catch handles failures before the transaction starts, such as in
            // CheckIsExists or BeginTransaction; the inner catch handles failures once a
            // transaction is open.
            try
            {
                // Every statement the hook adds is executed as one batch inside a single
                // transaction.
                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;

                // Passing true marks this as an insert; a true result means a matching row was
                // found or the existence query failed, and in both cases CheckIsExists has already
                // set ReturnMsg; no transaction is open yet, so there is nothing to roll back.
                if (CheckIsExists(true))
                    return false;

                // The return value of BeginTransaction is not checked here.
                base.SqlDB.BeginTransaction();
                try
                {
                    // The hook runs after the transaction is open, so any reads it makes through
                    // SqlDB happen on the same connection.
                    if (BeforeHeadAppend(ref SqlList, ref ErrorMsg))
                    {
                        // If any statement in the batch fails, the whole batch is rolled back
                        // rather than kept in part.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            // The commit comes before OperatorResult is set and before the After
                            // hook runs.
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterHeadAppend();
                            return true;
                        }
                        else
                        {
                            // The rollback happens first, and the message then reads ErrorSQL and
                            // NativeErrorMessage from SqlDB.
                            base.SqlDB.RollBackTransaction();
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            return false;
                        }
                    }
                    else
                    {
                        // A rejection still has to roll back the transaction that was opened, even
                        // though no statement was executed.
                        base.SqlDB.RollBackTransaction();
                        base.Args.ReturnMsg = string.Format("組織新增SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Any exception inside the transaction, including one thrown by
                    // AfterHeadAppend after the commit, leads to this message and a rollback call.
                    base.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
                    base.SqlDB.RollBackTransaction();
                    return false;
                }
            }
            catch(Exception error)
            {
                // The message is the bare exception text, with no prefix.
                base.Args.ReturnMsg = error.Message;
                return false;
            }            
        }
        
        /// <summary>
        /// 生成新增身數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeBodyAppend(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // Same contract as BeforeHeadAppend, but supplying the body insert statements.
            return true;
        }
        
        /// <summary>
        /// 新增身數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterBodyAppend()
        {
            // Runs after the body insert has been committed.
            return true;
        }
        
        /// <summary>
        /// 新增身數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool BodyAppend()
        {
            // Same transactional sequence as HeadAppend, including the duplicate check made with
            // the insert flag.
            try
            {
                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;

                // Runs the same insert-mode existence check as HeadAppend; on true the message set
                // inside CheckIsExists is kept.
                if (CheckIsExists(true))
                    return false;

                base.SqlDB.BeginTransaction();
                try
                {
                    if (BeforeBodyAppend(ref SqlList, ref ErrorMsg))
                    {
                        // All body insert statements commit together or roll back together.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterBodyAppend();
                            return true;
                        }
                        else
                        {
                            // Rolls back and then reports the failing SQL from SqlDB.
                            base.SqlDB.RollBackTransaction();
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            return false;
                        }
                    }
                    else
                    {
                        base.SqlDB.RollBackTransaction();
                        // Reports the body hook's rejection after rolling back.
                        base.Args.ReturnMsg = string.Format("組織新增SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Exceptions inside the transaction roll it back.
                    base.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
                    base.SqlDB.RollBackTransaction();
                    return false;
                }
            }
            catch(Exception error)
            {
                // Exceptions before the transaction return the plain message.
                base.Args.ReturnMsg = error.Message;
                return false;
            }            
        }

        /// <summary>
        /// 生成修改頭數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns> 
        protected virtual bool BeforeHeadModify(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // The default adds no update statements and passes.
            return true;
        }
        
        /// <summary>
        /// 修改頭數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterHeadModify()
        {
            // Runs after the update has been committed.
            return true;
        }
        
        /// <summary>
        /// 修改頭數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool HeadModify()
        {
            // Same structure as HeadAppend, except that the existence check is made in modify
            // mode.
            try
            {
                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;

                // Passing false lets an override of BeforeCheckIsExists build a query for the
                // modify case. Example: when the existence query itself fails, CheckIsExists
                // stores the database error and returns true, and the next line replaces that text
                // with OnDataIsExists(), which returns an empty string by default.
                if (CheckIsExists(false))
                {
                    base.Args.ReturnMsg = OnDataIsExists();
                    return false;
                }

                // The transaction is opened only after the existence check has passed.
                base.SqlDB.BeginTransaction();
                try
                {
                    if (BeforeHeadModify(ref SqlList, ref ErrorMsg))
                    {
                        // All update statements run as one batch.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterHeadModify();
                            return true;
                        }
                        else
                        {
                            // Rolls back and then reports the SqlDB error text.
                            base.SqlDB.RollBackTransaction();
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            return false;
                        }
                    }
                    else
                    {
                        base.SqlDB.RollBackTransaction();
                        // The modify wording differs from the append wording only in the verb.
                        base.Args.ReturnMsg = string.Format("組織修改SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Exceptions inside the transaction roll it back.
                    base.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
                    base.SqlDB.RollBackTransaction();
                    return false;
                }
            }
            catch(Exception error)
            {
                // Exceptions before the transaction return the plain message.
                base.Args.ReturnMsg = error.Message;
                return false;
            }            
        }
        
        /// <summary>
        /// 生成修改身數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeBodyModify(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // Same contract as BeforeHeadModify, but supplying the body update statements.
            return true;
        }
        
        /// <summary>
        /// 修改身數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterBodyModify()
        {
            // Runs after the body update has been committed.
            return true;
        }
        
        /// <summary>
        /// 修改身數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool BodyModify()
        {
            try
            {
                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;

                // Same modify-mode existence check as HeadModify, with the same overwrite of
                // ReturnMsg by OnDataIsExists.
                if (CheckIsExists(false))
                {
                    base.Args.ReturnMsg = OnDataIsExists();
                    return false;
                }

                base.SqlDB.BeginTransaction();
                try
                {
                    if (BeforeBodyModify(ref SqlList, ref ErrorMsg))
                    {
                        // The body update statements are executed as one batch.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterBodyModify();
                            return true;
                        }
                        else
                        {
                            // Rolls back before building the message.
                            base.SqlDB.RollBackTransaction();
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            return false;
                        }
                    }
                    else
                    {
                        base.SqlDB.RollBackTransaction();
                        base.Args.ReturnMsg = string.Format("組織修改SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Exceptions inside the transaction roll it back.
                    base.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
                    base.SqlDB.RollBackTransaction();
                    return false;
                }
            }
            catch(Exception error)
            {
                // Exceptions before the transaction return the plain message.
                base.Args.ReturnMsg = error.Message;
                return false;
            }            
        }
        
        /// <summary>
        /// 生成刪除頭數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeHeadDelete(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // The default adds no delete statements and passes.
            return true;
        }
        
        /// <summary>
        /// 刪除頭數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterHeadDelete()
        {
            // Runs after the delete has been committed.
            return true;
        }
        
        /// <summary>
        /// 刪除頭數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool HeadDelete()
        {
            // Deletes skip CheckIsExists and are gated only by CheckIsInUsing.
            try
            {
                // The in-use check runs before the list and the transaction are created; with the
                // default CheckIsInUsing, which returns false, deletes are never blocked.
                if (CheckIsInUsing())
                {
                    // The message comes from OnDataIsUsing, which returns an empty string by
                    // default.
                    base.Args.ReturnMsg = OnDataIsUsing();
                    return false;
                }

                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;
                base.SqlDB.BeginTransaction();
                try
                {
                    // The hook builds the delete statements inside the open transaction.
                    if (BeforeHeadDelete(ref SqlList, ref ErrorMsg))
                    {
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterHeadDelete();
                            return true;
                        }
                        else
                        {
                            // Here the message is built before the rollback, which is the reverse
                            // of the order used in the append and modify paths.
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            base.SqlDB.RollBackTransaction();
                            return false;
                        }
                    }
                    else
                    {
                        // A rejected delete rolls back the unused transaction.
                        base.SqlDB.RollBackTransaction();
                        base.Args.ReturnMsg = string.Format("組織刪除SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Exceptions inside the transaction roll it back.
                    base.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
                    base.SqlDB.RollBackTransaction();
                    return false;
                }
            }
            catch(Exception error)
            {
                // Exceptions before the transaction return the plain message.
                base.Args.ReturnMsg = error.Message;
                return false;
            }
        }
        
        /// <summary>
        /// 生成刪除身數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeBodyDelete(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // Same contract as BeforeHeadDelete, but supplying the body delete statements.
            return true;
        }
        
        /// <summary>
        /// 刪除身數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterBodyDelete()
        {
            // Runs after the body delete has been committed.
            return true;
        }
        
        /// <summary>
        /// 刪除身數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool BodyDelete()
        {
            try
            {
                // The body delete uses the same in-use gate as HeadDelete.
                if (CheckIsInUsing())
                {
                    base.Args.ReturnMsg = OnDataIsUsing();
                    return false;
                }

                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;
                base.SqlDB.BeginTransaction();
                try
                {
                    if (BeforeBodyDelete(ref SqlList, ref ErrorMsg))
                    {
                        // The body delete statements are executed as one batch.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterBodyDelete();
                            return true;
                        }
                        else
                        {
                            // Reads the SqlDB error details before rolling back.
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            base.SqlDB.RollBackTransaction();
                            return false;
                        }
                    }
                    else
                    {
                        base.SqlDB.RollBackTransaction();
                        base.Args.ReturnMsg = string.Format("組織刪除SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Exceptions inside the transaction roll it back.
                    base.Args.ReturnMsg = string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
                    base.SqlDB.RollBackTransaction();
                    return false;
                }
            }
            catch(Exception error)
            {
                // Exceptions before the transaction return the plain message.
                base.Args.ReturnMsg = error.Message;
                return false;
            }
        }
        
        /// <summary>
        /// 檢測頭數據是否可以用於確認
        /// </summary>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool CheckHeadConfirmData(ref string ErrorMsg)
        {
            // This validation runs before the transaction is opened; returning false stops the
            // confirm with ErrorMsg in the reply.
            return true;
        }

        /// <summary>
        /// 生成確認頭數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeHeadConfirm(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // This hook receives the same ErrorMsg variable that CheckHeadConfirmData wrote to, so
            // any text left there by a passing check is still present when this hook runs.
            return true;
        }
        
        /// <summary>
        /// 確認頭數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterHeadConfirm()
        {
            // Runs after the confirm has been committed.
            return true;
        }
        
        /// <summary>
        /// 確認頭數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool HeadConfirm()
        {
            // Confirm replaces the existence check with the CheckHeadConfirmData validation, and
            // otherwise follows the append sequence.
            try
            {
                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;

                // Validation failure returns before BeginTransaction, so no rollback is needed.
                if (!CheckHeadConfirmData(ref ErrorMsg))
                {
                    base.Args.ReturnMsg = string.Format("確認前檢驗數據不通過!\r\n{0}", ErrorMsg);
                    return false;
                }
                
                base.SqlDB.BeginTransaction();
                try
                {
                    if (BeforeHeadConfirm(ref SqlList, ref ErrorMsg))
                    {
                        // The confirm statements are executed as one batch.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterHeadConfirm();
                            return true;
                        }
                        else
                        {
                            base.SqlDB.RollBackTransaction();
                            // Uses the shared helper, which produces the same text that the inline
                            // messages in the other write methods build.
                            base.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                            return false;
                        }
                    }
                    else
                    {
                        base.SqlDB.RollBackTransaction();
                        base.Args.ReturnMsg = string.Format("組織確認SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Rolls back first; any exception is then reported with the SQL-building
                    // wording, whatever actually caused it.
                    base.SqlDB.RollBackTransaction();
                    base.Args.ReturnMsg = string.Format("組織確認SQL語句錯誤!\r\n{0}", error.Message);
                    return false;
                }
            }
            catch(Exception error)
            {
                // Exceptions before the transaction get the GetExceptionDescription prefix, unlike
                // the delete and append paths.
                base.Args.ReturnMsg = GetExceptionDescription(error);
                return false;
            }
        }
        
        /// <summary>
        /// 檢測身數據是否可以用於確認
        /// </summary>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool CheckBodyConfirmData(ref string ErrorMsg)
        {
            // Validation for the body confirm, called before the transaction is opened.
            return true;
        }

        /// <summary>
        /// 生成確認身數據的SQL語句前調用
        /// </summary>
        /// <param name="sqlList">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeBodyConfirm(ref ArrayList sqlList, ref string ErrorMsg)
        {
            // Shares the ErrorMsg variable with CheckBodyConfirmData, in the same way as the head
            // confirm.
            return true;
        }
        
        /// <summary>
        /// 確認身數據之後調用
        /// </summary>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterBodyConfirm()
        {
            // Runs after the body confirm has been committed.
            return true;
        }
        
        /// <summary>
        /// 確認身數據
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool BodyConfirm()
        {
            try
            {
                ArrayList SqlList = new ArrayList();
                string ErrorMsg = string.Empty;
                // Validation failure returns before any transaction is opened.
                if (!CheckBodyConfirmData(ref ErrorMsg))
                {
                    base.Args.ReturnMsg = string.Format("確認前檢驗數據不通過!\r\n{0}", ErrorMsg);
                    return false;
                }
                base.SqlDB.BeginTransaction();
                try
                {
                    if (BeforeBodyConfirm(ref SqlList, ref ErrorMsg))
                    {
                        // The body confirm statements are executed as one batch.
                        if (base.SqlDB.ExecuteBatch(SqlList))
                        {
                            base.SqlDB.CommitTransaction();
                            base.Args.OperatorResult = true;
                            AfterBodyConfirm();
                            return true;
                        }
                        else
                        {
                            base.SqlDB.RollBackTransaction();
                            // Reports the database error through the shared helper.
                            base.Args.ReturnMsg = GetDataBaseExcuteErrorDescription();
                            return false;
                        }
                    }
                    else
                    {
                        base.SqlDB.RollBackTransaction();
                        base.Args.ReturnMsg = string.Format("組織確認SQL語句錯誤!\r\n{0}", ErrorMsg);
                        return false;
                    }
                }
                catch(Exception error)
                {
                    // Rolls back before reporting the exception.
                    base.SqlDB.RollBackTransaction();
                    base.Args.ReturnMsg = string.Format("組織確認SQL語句錯誤!\r\n{0}", error.Message);
                    return false;
                }               
            }
            catch(Exception error)
            {
                // Exceptions before the transaction are prefixed by GetExceptionDescription.
                base.Args.ReturnMsg = GetExceptionDescription(error);
                return false;
            }
        }
        
        /// <summary>
        /// 生成獲取一個數據對象的SQL語句前調用
        /// </summary>
        /// <param name="SQLStatement">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>        
        protected virtual bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            // The default supplies no SQL and passes, so GetOneData then queries with an empty
            // statement.
            return true;
        }
        
        /// <summary>
        /// 獲取到數據對象之後調用
        /// </summary>
        /// <param name="drData">返回數據行</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool AfterGetOneData(DataRow drData, ref string ErrorMsg)
        {
            // Unlike the other After hooks, this one decides the result: returning false makes
            // GetOneData fail with ErrorMsg.
            return true;
        }
        
        /// <summary>
        /// 獲取一個數據對象
        /// </summary>
        /// <returns>返回True表示成功；返回False表示失敗</returns>
        public bool GetOneData()
        {
            // Reads a single row and hands it to AfterGetOneData, without going through SetData or
            // Args.PutData and without opening a transaction.
            try
            {
                string SQLStatement = string.Empty;
                string ErrorMsg = string.Empty;
                if (BeforeGetOneData(ref SQLStatement, ref ErrorMsg))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        // Success needs both a true return from ExecuteReturnDS and at least one
                        // table; a successful call that returns no tables is reported as a
                        // database error.
                        if (base.SqlDB.ExecuteReturnDS(SQLStatement, ref ds) && ds.Tables.Count > 0)
                        {
                            // An empty first table is reported as data not found rather than as an
                            // error from the hook.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the first row of the first table is passed on. Example: a
                                // query that returns three rows gives Rows[0] to the hook, and the
                                // other two rows are discarded.
                                if (AfterGetOneData(ds.Tables[0].Rows[0], ref ErrorMsg))
                                {
                                    // OperatorResult is set only after the hook has accepted the
                                    // row.
                                    base.Args.OperatorResult = true;
                                    return true;
                                }
                                else
                                {
                                    base.Args.ReturnMsg = string.Format("組裝數據對象時錯誤!\r\n{0}", ErrorMsg);
                                    return false;
                                }
                            }
                            else
                            {
                                base.Args.ReturnMsg = "沒有找到數據!";
                                return false;
                            }
                        }
                        else
                        {
                            // Covers both a failed query and an empty table list, using the SqlDB
                            // error fields.
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            return false;
                        }
                    }
                    finally
                    {
                        // Runs on every exit from the inner try, including an exception thrown by
                        // AfterGetOneData, and disposes whatever DataSet ds refers to after the
                        // by-ref call.
                        ds.Clear();
                        ds.Dispose();
                    }
                }
                else
                {
                    base.Args.ReturnMsg = string.Format("組織獲取SQL語句錯誤!\r\n{0}", ErrorMsg);
                    return false;
                }
            }
            catch (Exception error)
            {
                // Exceptions from the hooks or the query are returned as the bare message.
                base.Args.ReturnMsg = error.Message; 
                return false;
            }
        }
        
        /// <summary>
        /// 驗證數據是否正在使用
        /// </summary>
        /// <returns>正在使用返回True</returns>
        protected virtual bool CheckIsInUsing()
        {
            // A true result here makes HeadDelete and BodyDelete refuse to run, with OnDataIsUsing
            // as the message.
            return false;
        }
        
        /// <summary>
        /// 如果數據正在使用調用
        /// </summary>
        /// <returns>提示用戶的錯誤訊息</returns>
        protected virtual string OnDataIsUsing()
        {
            // The default text is empty, so a blocked delete would return false with an empty
            // ReturnMsg.
            return string.Empty;
        }
        
        
        /// <summary>
        /// 生成檢測數據是否存在的SQL語句前調用
        /// </summary>
        /// <param name="IsInsert">知名是新增還是修改調用本方法</param>
        /// <param name="SQLStatement">用於返回SQL語句</param>
        /// <param name="ErrorMsg">用於返回錯誤訊息</param>
        /// <param name="IsIgnore">表名自己處理這個事件，不是用默認的方法</param>
        /// <returns>返回True表示通過；返回False表示拒絕本次操作</returns>
        protected virtual bool BeforeCheckIsExists(bool IsInsert, ref string SQLStatement, ref string ErrorMsg, ref bool IsIgnore)
        {
            // With this default of false, CheckIsExists takes its else branch: it writes the
            // SQL-building error text into ReturnMsg but returns false, so the append or modify
            // still goes ahead and that text stays in ReturnMsg unless something later overwrites
            // it. To perform a real check, an override returns true and supplies SQLStatement, or
            // sets IsIgnore.
            return false;
        }
        
        /// <summary>
        /// 檢測數據是否存在
        /// </summary>
        /// <param name="IsInsert">知名是新增還是修改調用本方法</param>
        /// <returns>返回True表示數據已存在；否則返回False</returns>
        private bool CheckIsExists(bool IsInsert)
        {
            // Returns true to block the caller, either because a row was found or because the
            // query failed, and false to let it continue, which includes the case of a thrown
            // exception.
            try
            {
                string SQLStatement = string.Empty;
                string ErrorMsg = string.Empty;
                bool IsIgnore = false;
                if (BeforeCheckIsExists(IsInsert, ref SQLStatement, ref ErrorMsg, ref IsIgnore))
                {
                    // IsIgnore lets an override accept the hook without running a query; the data
                    // is then treated as not existing.
                    if (IsIgnore)
                        return false;

                    DataSet ds = new DataSet();
                    try
                    {
                        // ds is passed by ref, so the finally block disposes whatever DataSet the
                        // call leaves in it.
                        if (base.SqlDB.ExecuteReturnDS(SQLStatement, ref ds))
                        {
                            // Any row in the first table counts as a duplicate, whatever the row
                            // contains.
                            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            {
                                // For inserts this text is the final message; the modify callers
                                // assign OnDataIsExists again themselves.
                                base.Args.ReturnMsg = OnDataIsExists();
                                return true;
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // A failed existence query returns true with the error in ReturnMsg,
                            // so the caller stops before the transaction.
                            base.Args.ReturnMsg = string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
                            return true;
                        }
                    }
                    finally
                    {
                        ds.Clear();
                        ds.Dispose();
                    }
                }
                else
                {
                    // Reached when the hook returns false; the caller still proceeds, because
                    // false here means not existing.
                    base.Args.ReturnMsg = string.Format("組織刪除SQL語句錯誤!\r\n{0}", ErrorMsg);
                    return false;
                }
            }
            catch (Exception error)
            {
                // An exception returns false, so the calling operation continues with the
                // exception text left in ReturnMsg.
                base.Args.ReturnMsg = error.Message;
                return false;
            }
        }
        
        /// <summary>
        /// 如果發現數據存在調用
        /// </summary>
        /// <returns>提示用戶的錯誤訊息</returns>
        protected virtual string OnDataIsExists()
        {
            // The default is an empty string, so a duplicate found without an override is reported
            // with empty text.
            return string.Empty;
        }
        
        /// <summary>
        /// 獲取返回的DataTable
        /// </summary>
        /// <returns>返回的一個DataTable</returns>
        protected DataTable GetReturnDT()
        {
            // Builds a new, empty table on each call, with ActualQty and Result as Int32 columns
            // and ItemID, CBPsn and BCType as String columns; nothing in this class fills it or
            // attaches it to Args.
            DataTable dtReturn = new DataTable();
            dtReturn.TableName = "ReturnDT";
            dtReturn.Columns.Add("ActualQty", System.Type.GetType("System.Int32"));
            dtReturn.Columns.Add("ItemID", System.Type.GetType("System.String"));
            dtReturn.Columns.Add("CBPsn", System.Type.GetType("System.String"));
            dtReturn.Columns.Add("BCType", System.Type.GetType("System.String"));
            dtReturn.Columns.Add("Result", System.Type.GetType("System.Int32"));
            return dtReturn;
        }
        
        /// <summary>
        /// 獲取.Net的錯誤訊息方法
        /// </summary>
        /// <param name="error">異常</param>
        /// <returns>錯誤訊息</returns>
        protected string GetExceptionDescription(Exception error)
        {
            // Prefixes the exception message with the program-error heading that GetHeadData,
            // GetBodyData and the confirm paths use.
            return string.Format("程序執行錯誤!\r\n錯誤信息:{0}", error.Message);
        }        
        
        /// <summary>
        /// 獲取事務狀態下的異常處理方法
        /// </summary>
        /// <param name="error">異常</param>
        /// <returns>錯誤訊息</returns>
        protected string GetTranscationExceptionDescription(Exception error)
        {
            // Produces the same text that the append, modify and delete catch blocks build inline.
            return string.Format("在事務生命周期內程序出現錯誤!事務已回滾!\r\n錯誤信息:{0}", error.Message);
        }
        
        /// <summary>
        /// 獲取數據庫執行錯誤的錯誤訊息方法
        /// </summary>
        /// <returns>錯誤訊息</returns>
        protected string GetDataBaseExcuteErrorDescription()
        {
            // Reads the error fields through the SqlDB property, so the call may reopen the
            // connection first.
            return string.Format("數據庫執行錯誤!\r\nSQL語句:{0}\r\n錯誤信息:{1}", base.SqlDB.ErrorSQL, base.SqlDB.NativeErrorMessage);
        }
        
        /// <summary>
        /// 獲取生成單號錯誤訊息資訊
        /// </summary>
        /// <returns>錯誤訊息</returns>
        protected string GetGenerateFormCodeErrorDescription()
        {
            // Reports only NativeErrorMessage, without the failing SQL.
            return string.Format("獲取ID號錯誤!\r\n錯誤信息:{0}", base.SqlDB.NativeErrorMessage);
        }                
    }
}
