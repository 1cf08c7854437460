/*
 * Serves the Units list and department data through DataTableBase's hook methods. BeforeGetData
 * builds the Units query. The insert, update and delete hooks, the duplicate check and the public
 * helpers work on DeptInfo and workuser rows through DeptArgs. Filters come from Args.ValueString,
 * appended verbatim as an extra AND clause, and values placed inside quoted SQL literals have
 * their single quotes doubled. The public helpers return false only when the query or code fails,
 * and they give the answer in Args fields such as OperatorResult and IsEnd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using RenriRo.MES.Server.Pub.DataBase;
using SelmeVel.PublicClass;
using Common.Xml;

namespace RenriRo.MES.Server.Logic.DataBase.BaseData
{
    public class UnitsManager : DataTableBase
    {
        public UnitsManager(Common.DataBase.DataObject SqlDB, ref RenriRo.MES.Server.Pub.Args.ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {

        }
        public UnitsManager()
        {

        }


        #region 自定義方法重寫
        /// <summary>
        /// WHERE 1=1 lets the optional condition be appended with AND without checking whether one
        /// came first. Example: ValueString "UnitType=2" gives ...WHERE 1=1 AND UnitType=2 ORDER BY
        /// UnitType,ID. A blank or whitespace-only ValueString adds nothing.
        /// </summary>
        protected override bool BeforeGetData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {
                SQLStatement = "SELECT ID,UnitName,UnitType FROM Units WITH(NOLOCK) WHERE 1=1";
                if (this.Args.ValueString != null && this.Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, this.Args.ValueString);
                }
                SQLStatement = SQLStatement + " ORDER BY UnitType,ID";

                return true;
            }
            catch (System.Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Leaves SQLStatement as the caller passed it and reports success.
        /// </summary>
        protected override bool BeforeGetOneData(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {

                return true;
            }
            catch (System.Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Accepts the fetched row without any checks.
        /// </summary>
        protected override bool AfterGetOneData(System.Data.DataRow drData, ref string ErrorMsg)
        {
            try
            {

                return true;
            }
            catch (System.Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// The DeptArgs cast is the only work done. If Args is another type, the
        /// InvalidCastException is caught, described in ReturnMsg, and the insert hook returns
        /// false.
        /// </summary>
        protected override bool BeforeNewData(ref ArrayList sqllist)
        {
            try
            {
                Logic.Args.DeptArgs args = (Logic.Args.DeptArgs)this.Args;

                return true;
            }
            catch (System.Exception ex)
            {
                this.Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        /// <summary>
        /// Same cast check as the insert hook, but a failure returns false without setting
        /// ReturnMsg.
        /// </summary>
        protected override bool BeforeUpdateData(ref ArrayList sqllist)
        {
            try
            {
                Logic.Args.DeptArgs args = (Logic.Args.DeptArgs)this.Args;

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Same cast check for deletes, with the exception described in ReturnMsg.
        /// </summary>
        protected override bool BeforeDeleteData(ref ArrayList sqllist)
        {
            try
            {
                Logic.Args.DeptArgs args = (Logic.Args.DeptArgs)this.Args;

                return true;
            }
            catch (System.Exception ex)
            {
                this.Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds the department tree source by joining each DeptInfo row to its parent row through
        /// lastdeptid. A missing parent is reported as parent ID 0, so all top-level departments
        /// share that value.
        /// </summary>
        protected override bool BeforeGetAdvTree(ref string SQLStatement, ref string ErrorMsg)
        {
            try
            {

                SQLStatement = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,case when di.lastdeptid is null then 0 else  di.lastdeptid end 上級部門編號  " +
                                " FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";
                return true;
            }
            catch (System.Exception ex)
            {
                ErrorMsg = ex.Message;
                return false;
            }
        }


        #endregion

        #region 自定義方法

        /*
          判斷是否已存在
        */
        protected override bool CheckIsExists(bool IsInsert)
        {
            // Returns true when another department already uses the same name. On insert, any row
            // with that DeptName counts; on update, the row with the args' own DeptID is ignored,
            // so a record can keep its own name. Example: the name O'Hara becomes 'O''Hara' in the
            // SQL. A failed query or an exception leaves the result false, and an exception's text
            // goes to ReturnMsg.
            bool blnFlag = false;
            DataTable dtTableView = null;
            try
            {
                string deptName = (((Logic.Args.DeptArgs)this.Args).DeptName ?? string.Empty).Replace("'", "''");
                if (IsInsert)
                {
                    if (GetDataTable(out dtTableView, "SELECT TOP 1 DeptID FROM DeptInfo WHERE DeptName='" + deptName + "'"))
                    {
                        if (dtTableView != null && dtTableView.Rows.Count > 0)
                        {
                            blnFlag = true;
                        }
                    }
                }
                else
                {
                    if (GetDataTable(out dtTableView, "SELECT TOP 1 DeptID FROM DeptInfo WHERE DeptName='" + deptName + "' AND DeptID<>" + ((Logic.Args.DeptArgs)this.Args).DeptID))
                    {
                        if (dtTableView != null && dtTableView.Rows.Count > 0)
                        {
                            blnFlag = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Args.ReturnMsg = ex.Message;
            }
            return blnFlag;
        }
        #endregion


        #region 底層Class 重寫方法


        /// <summary>
        /// Lists departments with their parent's name and parent ID (0 when there is none),
        /// optionally filtered by ValueString and ordered by DeptAbbr, and passes the statement to
        /// SetData. On success OperatorResult is set; on failure ReturnMsg takes the database error
        /// description or the exception text.
        /// </summary>
        public bool GetDataList()
        {
            try
            {

                string mySqlWhere = string.Empty;
                string SQLStatement = string.Empty;

                SQLStatement = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,IsNull(di.lastdeptid,0) 上級部門編號  " +
                                " FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";

                if (this.Args.ValueString != null && this.Args.ValueString.Trim() != string.Empty)
                {
                    SQLStatement = string.Format("{0} AND {1}", SQLStatement, this.Args.ValueString);
                }

                SQLStatement = string.Format("{0} ORDER BY di.DeptAbbr", SQLStatement);

                //保存SQL語句,返回數據集
                if (this.SetData(SQLStatement))
                {
                    this.Args.OperatorResult = true;

                    return true;
                }
                else
                {

                    this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                this.Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }

        }

        protected override bool CheckIsInUsing()
        {

            return base.CheckIsInUsing();
        }

        /// <summary>
        /// Message shown when CheckIsExists finds a duplicate, naming the args' department ID and
        /// name.
        /// </summary>
        protected override string OnDataIsExists()
        {
            return string.Format("部門ID:{0} 部門名稱:{1} 已存在!", ((Logic.Args.DeptArgs)this.Args).DeptID, ((Logic.Args.DeptArgs)this.Args).DeptName);

        }

        protected override string OnDataIsUsing()
        {
            return string.Format("此部門正在使用中,不能刪除!");
        }


        /// <summary>
        /// Sets IsEnd to true when no DeptInfo row has LastDeptID equal to the args' LastDeptID,
        /// meaning that ID has no child departments, and to false otherwise. The value is compared
        /// as a quoted Unicode literal. The method returns false only when the query itself fails.
        /// </summary>
        public bool Check_IsEndDept()
        {
            string sqlstr = "SELECT * FROM DeptInfo WHERE LastDeptID=N'{0}'";

            sqlstr = string.Format(sqlstr, (Convert.ToString(((Logic.Args.DeptArgs)this.Args).LastDeptID) ?? string.Empty).Replace("'", "''"));

            DataSet ds = new DataSet();

            if (!SqlDB.ExecuteReturnDS(sqlstr, ref ds))
            {
                this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                return false;
            }

            if (ds == null || ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                //末級部門
                ((Logic.Args.DeptArgs)this.Args).IsEnd = true;
            }
            else
            {
                //有下級
                ((Logic.Args.DeptArgs)this.Args).IsEnd = false;
            }

            return true;

        }

        /// <summary>
        /// Answers through OperatorResult whether any workuser row has the args' DeptID: true for
        /// at least one, false for none. The return value only says whether the check ran; it is
        /// false on a query failure or an exception, with ReturnMsg filled.
        /// </summary>
        public bool CheckUnitIsUser()
        {
            try
            {
                string strSql = string.Empty;
                DataSet ds = new DataSet();
                strSql = "SELECT * FROM workuser WHERE DeptID='{0}'";
                strSql = string.Format(strSql, (Convert.ToString(((Logic.Args.DeptArgs)this.Args).DeptID) ?? string.Empty).Replace("'", "''"));

                if (this.SqlDB.ExecuteReturnDS(strSql, ref ds))
                {
                    if (ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        this.Args.OperatorResult = true;
                        return true;
                    }

                }
                else
                {
                    this.Args.ReturnMsg = this.GetDataBaseExcuteErrorDescription();
                    return false;
                }

                this.Args.OperatorResult = false;
                return true;
            }
            catch (System.Exception ex)
            {
                this.Args.ReturnMsg = GetExceptionDescription(ex);
                return false;
            }
        }

        #endregion
    }
}
