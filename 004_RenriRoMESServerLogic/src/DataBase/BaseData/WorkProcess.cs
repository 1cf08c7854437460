/*
 * Maps the Process table for DataTableBase. The overrides build a listing query with an optional
 * extra filter, a lookup by ID, INSERT, UPDATE and DELETE text added to a statement list, and a
 * parameterized check that a process name is not already taken. Input and output travel through
 * base.Args, cast to WorkProcessArgs wherever an ID or name is needed. The lookup fills m_nID and
 * m_sProcessName from the returned row, and the insert hook stores the ID it assigns. Caught
 * errors end in a false return, with the message in ErrorMsg or Args.ReturnMsg.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Common.DataBase;
using Common.Xml;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Pub.DataBase;

namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class WorkProcess : DataTableBase
    {

        #region 构造函数
        public WorkProcess(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB,ref argsBase )
        {
        }
        public WorkProcess()
        {
        }
        #endregion


        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Only IDs above zero are returned, labelled with display aliases for the client
                // table.
                SQLStatement = "SELECT p.ID 序號,p.ProcessName 名稱 FROM Process p WITH(NOLOCK) WHERE p.ID>0";

                // A non-blank ValueString is appended as-is after AND. For example, "p.ProcessName
                // LIKE 'C%'" gives "WHERE p.ID>0 AND p.ProcessName LIKE 'C%' ORDER BY
                // p.ProcessName".
                if (base.Args.ValueString != null && base.Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, base.Args.ValueString);
                }

                SQLStatement = SQLStatement + " ORDER BY p.ProcessName";

                return true;
            }
            catch (Exception e)
            { 
                ErrorMsg=e.Message ;
                return false ; 
            }
        }

        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                string strSQL = "SELECT ID ,ProcessName  FROM Process WITH(NOLOCK) WHERE ID={0}";
                // The ID is formatted straight into the statement. A failed cast of Args is caught
                // here because the cast sits inside the try.
                SQLStatement = string.Format(strSQL, ((WorkProcessArgs)base.Args).m_nID);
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
                WorkProcessArgs args = ((WorkProcessArgs)base.Args);
                // The (int) unbox fails if ID arrives as any type other than int, and the
                // exception text goes to ErrorMsg.
                args.m_nID = (int)drData["ID"];
                args.m_sProcessName = drData["ProcessName"].ToString();

                return true;
            }
            catch (Exception e)
            {
                ErrorMsg = e.Message;
                return false;
            }
        }


        //数据提交数据新增
        protected override bool BeforeNewData(ref ArrayList sqllist)
        {
            try
            {
                string strInsert = "INSERT INTO Process(ID,ProcessName)VALUES({0},'{1}')";

                WorkProcessArgs args
                    = ((WorkProcessArgs)base.Args);

                // The ID returned by GetTableMaxID is both written into the INSERT and left in
                // args for the caller.
                args.m_nID = base.GetTableMaxID("ID", "Process");
                // Null names become empty strings, and single quotes are doubled to keep the value
                // inside its SQL literal.
                sqllist.Add(string.Format(strInsert,args.m_nID,(args.m_sProcessName ?? string.Empty).Replace("'", "''")));

                return true;
            }
            catch (Exception e)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(e);
                return false;
            }
        }

        //数据提交数据更新
        protected override bool BeforeUpdateData(ref ArrayList sqllist)
        {
            try
            {
                WorkProcessArgs args
                    = ((WorkProcessArgs)base.Args);

                // Here {0} is the name and {1} is the ID, the reverse of the HaltReason update, so
                // the argument order below must match.
                string strUpdate = "UPDATE Process SET ProcessName='{0}' WHERE ID={1}";
                sqllist.Add(string.Format(strUpdate, (args.m_sProcessName ?? string.Empty).Replace("'", "''"), args.m_nID));

                return true;
            }
            catch (Exception) { return false; }
        }

        //数据提交数据删除
        protected override bool BeforeDeleteData(ref ArrayList sqllist)
        {
            try
            {
                WorkProcessArgs args
                    = ((WorkProcessArgs)base.Args);

                string strUpdate = "DELETE FROM Process WHERE ID={0}";
                sqllist.Add(string.Format(strUpdate, args.m_nID));

                return true;
            }
            catch (Exception e)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(e);
                return false;
            }
        }

        //数据检查是否存在
        protected override bool CheckIsExists(bool IsInsert)
        {
            bool bIsExist = false;

            try
            {

                DataRow dr = null;

                string strCheck = "";
                WorkProcessArgs args
                    = ((WorkProcessArgs)base.Args);

                // An insert clashes with any row of the same name. An update ignores its own ID,
                // so keeping the current name passes.
                if (IsInsert)
                {

                    strCheck = "SELECT TOP 1 ID FROM Process WITH(NOLOCK) WHERE ProcessName=@ProcessName";

                    SqlParameter[] dbParameterS = new SqlParameter[1] 
			        {
				        new SqlParameter("@ProcessName",args.m_sProcessName)
			        };


                    if (base.GetDataRowsFirst(out dr, strCheck,dbParameterS) && dr != null)
                    {
                        bIsExist = true;
                    }

                }
                else
                {
                    strCheck = "SELECT TOP 1 ID FROM Process WITH(NOLOCK) WHERE ProcessName=@ProcessName AND ID<>@ID";

                    SqlParameter[] dbParameterS = new SqlParameter[2] 
			        {
				        new SqlParameter("@ProcessName",args.m_sProcessName), 
				        new SqlParameter("@ID",args.m_nID)
			        };

                    if (base.GetDataRowsFirst(out dr, strCheck, dbParameterS) && dr != null)
                    {
                        bIsExist = true;
                    }
                }
            }
            catch (Exception e)
            {
                // If the check itself throws, the message is kept but false is returned, so
                // callers see no duplicate.
                base.Args.ReturnMsg = e.Message;
            }
            return bIsExist;
        }

        //数据检查是否正在使用
        protected override bool CheckIsInUsing()
        {
            return base.CheckIsInUsing();
        }



        #region 错误提示消息

        protected override string OnDataIsExists()
        {
            return string.Format("工藝ID:{0} 工藝名稱:{1} 已存在!",
                ((WorkProcessArgs)base.Args).m_nID, ((WorkProcessArgs)base.Args).m_sProcessName);
        }

        protected override string OnDataIsUsing()
        {
            return "此工藝信息正在使用中,不能刪除!";
        }
        #endregion
    }
}
