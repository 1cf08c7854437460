/*
 * Supplies the SQL and row mapping for the HaltReason table by overriding DataTableBase hooks: a
 * filtered list query, a single-row query by ID, INSERT/UPDATE/DELETE statements appended to a
 * caller's list, a duplicate-name check and user-facing messages. Each hook reads its input from
 * base.Args, which is cast to HaltReasonArgs in all but the list query. AfterGetOneData and
 * BeforeNewData write their results back into that same object. Caught failures end in a false
 * return, with the message in ErrorMsg or Args.ReturnMsg.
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
    public class HaltReason : DataTableBase
    {
        public HaltReason(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB,ref argsBase )
        {
        }
        public HaltReason()
        {
        }

        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                // Rows with an ID of 0 or less are never listed, and the column aliases become the
                // headers of the returned table.
                SQLStatement = "SELECT m.ID 序號,m.HaltReason 停機原因 FROM HaltReason m WITH(NOLOCK) WHERE m.ID>0 ";

                // Any non-blank ValueString is spliced in unchanged as an extra AND condition. For
                // example, "m.ID<10" gives "... WHERE m.ID>0 AND m.ID<10 ORDER BY m.HaltReason".
                if (base.Args.ValueString != null && base.Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, base.Args.ValueString);
                }

                // ORDER BY is added last so that the optional condition above stays inside the
                // WHERE clause.
                SQLStatement = SQLStatement + " ORDER BY m.HaltReason";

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
            // The cast sits outside the try, so Args of another type throws to the caller instead
            // of returning false.
            HaltReasonArgs args = (HaltReasonArgs)base.Args;
            try
            {
                SQLStatement = string.Format("SELECT ID ,HaltReason  FROM HaltReason WITH(NOLOCK) WHERE ID={0}", args.m_nID);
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
                HaltReasonArgs args = (HaltReasonArgs)base.Args;
                // The direct (int) unbox needs the ID column to come back as an int; any other
                // type throws and is reported through ErrorMsg.
                args.m_nID = (int)drData["ID"];
                args.m_sHaltReason = drData["HaltReason"].ToString();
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
                HaltReasonArgs args
                    = (HaltReasonArgs)base.Args;

                string strInsert = "INSERT INTO HaltReason(ID,HaltReason)VALUES({0},'{1}')";
                // The value from GetTableMaxID becomes the new row's ID and is kept in args, so
                // the caller can read the assigned ID after the insert.
                args.m_nID = base.GetTableMaxID("ID", "HaltReason");
                // A null name is inserted as an empty string, and single quotes are doubled, so a
                // name like O'Ring is written as 'O''Ring'.
                sqllist.Add(string.Format(strInsert,args.m_nID,(args.m_sHaltReason ?? string.Empty).Replace("'", "''")));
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
                HaltReasonArgs args
                    = (HaltReasonArgs)base.Args;

                // Placeholder {0} is the ID and {1} is the name, which matches the argument order
                // below.
                string strUpdate = "UPDATE HaltReason SET HaltReason='{1}' WHERE ID={0}";

                sqllist.Add(string.Format(strUpdate, args.m_nID, (args.m_sHaltReason ?? string.Empty).Replace("'", "''")));

                return true;
            }
            catch (Exception)
            { return false; }
        }

        //数据提交数据删除
        protected override bool BeforeDeleteData(ref ArrayList sqllist)
        {
            try
            {
                HaltReasonArgs args
                    = (HaltReasonArgs)base.Args;

                string strUpdate = "DELETE FROM HaltReason WHERE ID={0}";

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

                string strCheck = "";
                DataRow dr = null;

                HaltReasonArgs args
                    = (HaltReasonArgs)base.Args;

                // On insert, any row with the same name counts as a duplicate. On update, the
                // row's own ID is excluded, so saving a record without renaming it does not trip
                // the check.
                if (IsInsert)
                {

                    strCheck = "SELECT TOP 1 ID FROM HaltReason WITH(NOLOCK) WHERE HaltReason=@HaltReason";

                    SqlParameter[] dbParameterS = new SqlParameter[1] 
			        {
				        new SqlParameter("@HaltReason",args.m_sHaltReason)
			        };

                    if (base.GetDataRowsFirst(out dr, strCheck, dbParameterS) && dr != null)
                    {
                        bIsExist = true;
                    }

                }
                else
                {
                    strCheck = "SELECT TOP 1 ID FROM HaltReason WITH(NOLOCK) WHERE HaltReason=@HaltReason AND ID<>@ID";

                    SqlParameter[] dbParameterS = new SqlParameter[2] 
			        {
				        new SqlParameter("@HaltReason",args.m_sHaltReason), 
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
                // A query error is recorded in ReturnMsg, but the method still returns false,
                // meaning no duplicate was found.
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

            return string.Format("停機原因ID:{0} 停機原因:{1} 已存在!",
                ((HaltReasonArgs)base.Args).m_nID, ((HaltReasonArgs)base.Args).m_sHaltReason);
        }

        protected override string OnDataIsUsing()
        {
            return "此停機原因正在使用中,不能刪除!";
        }
        #endregion
    }
}
