/*
 * Answers search requests by reading search metadata and then running the query it describes.
 * GetSearchFields loads the SearchField rows for a SQL item, with any linked source IDs, into a
 * table named SearchFields. The other two methods read one SearchFiledsSource definition (its
 * tables, display, value and extra fields, and condition) and assemble a SELECT from it. Every
 * method returns true. The real outcome is Args.OperatorResult, set only on success, and
 * Args.ReturnMsg, set on each failure path.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Common.DataBase;
using Common.Xml;
using RenriRo.MES.Server.Pub.DataBase;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Logic.Args;
using RenriRo.MES.Server.Logic.Pub;

namespace RenriRo.MES.Server.Logic.DataBase
{
    public class SearchManager : DataTableBase
    {
        public SearchManager(DataObject SqlDB, ref ArgsBase argsBase)
            : base(SqlDB, ref argsBase)
        {
        }

        public SearchManager()
        {
        }

        #region override 函数
        //取得搜索的字段对应关系
        public bool GetSearchFields()
        {
            try
            {
                // The left join keeps search fields that have no BaseInfoSearchSource row, with
                // SourceID null. SQLItemID is formatted directly into the text.
                string strSQL = string.Format("SELECT sf.*,bss.SourceID FROM SearchField sf Left Join BaseInfoSearchSource bss On sf.SearchFieldID=bss.SearchFieldID WHERE  sf.SQLItemID={0} order by sf.Searchfieldid",
                                               ((SearchArgs)base.Args).SQLItemID);
                if (this.SetData(strSQL, "SearchFields"))
                {
                    base.Args.OperatorResult = true;
                }
                else
                {
                    base.Args.ReturnMsg = base.GetDataBaseExcuteErrorDescription();
                }
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
            }
            // Because the method returns true regardless, callers must check OperatorResult or
            // ReturnMsg to learn whether the load worked.
            return true;
        }

        public bool GetBaseInfoForSearch()
        {
            try
            {
                string strSQL = string.Format("SELECT bss.SearchFieldID,sfs.Tables,sfs.DisplayField,sfs.ValueField," +
                                              " sfs.OtherFields,sfs.Conditions FROM BaseInfoSearchSource bss Left Join SearchFiledsSource sfs " +
                                              " On bss.SourceID=sfs.SourceID WHERE bss.searchfieldid={0}",
                                               ((SearchArgs)base.Args).SearchFieldID);
                DataSet ds = new DataSet();
                if (base.SqlDB.ExecuteReturnDS(strSQL, ref ds))
                {
                    // Only the first matching source row is used. An empty result sets the
                    // not-found message instead of running a query.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        string tables = string.Empty;
                        string fields = string.Empty;
                        string conditions = string.Empty;
                        tables = dr["Tables"].ToString();
                        // DisplayField comes first and ValueField second, with OtherFields
                        // appended only when it is not NULL.
                        fields = dr["DisplayField"].ToString() + "," + dr["ValueField"].ToString();
                        if (!dr.IsNull("OtherFields"))  //如果不为空，则加上这个栏位
                            fields += "," + dr["OtherFields"].ToString();
                        // A NULL or empty Conditions value adds nothing, so the query then has no
                        // filter beyond 1=1.
                        if (!dr.IsNull("Conditions") && !dr["Conditions"].ToString().Equals(""))
                            conditions = " AND " + dr["Conditions"].ToString();
                        // WHERE 1=1 lets the stored condition be added with a leading AND or left
                        // out. For example, Tables Dept, DisplayField Name, ValueField ID,
                        // OtherFields Code and Conditions Active=1 give "SELECT Name,ID,Code FROM
                        // Dept WHERE 1=1  AND Active=1".
                        strSQL = string.Format("SELECT {0} FROM {1} WHERE 1=1 {2}", fields, tables, conditions);
                        // The stored table, field and condition text is placed into the SQL
                        // unchanged, so it must already be valid SQL for the target tables.
                        if (this.SetData(strSQL))
                        {
                            base.Args.OperatorResult = true;
                        }
                        else
                            base.Args.ReturnMsg = base.GetDataBaseExcuteErrorDescription();
                    }
                    else
                        base.Args.ReturnMsg = "沒有找到基礎數據!";
                }
                else
                    base.Args.ReturnMsg = base.GetDataBaseExcuteErrorDescription();
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
            }
            return true;
        }

        public bool GetOneFieldListData()
        {
            try
            {
                // This works like GetBaseInfoForSearch, except that the SearchFieldID value from
                // Args is matched directly against SearchFiledsSource.sourceid, with no
                // BaseInfoSearchSource lookup.
                string strSQL = string.Format("SELECT sfs.Tables,sfs.DisplayField,sfs.ValueField," +
                                              " sfs.OtherFields,sfs.Conditions FROM " +
                                              "  SearchFiledsSource sfs   WHERE sfs.sourceid={0}",
                                               ((SearchArgs)base.Args).SearchFieldID);
                DataSet ds = new DataSet();
                if (base.SqlDB.ExecuteReturnDS(strSQL, ref ds))
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables[0].Rows[0];
                        string tables = string.Empty;
                        string fields = string.Empty;
                        string conditions = string.Empty;
                        tables = dr["Tables"].ToString();
                        fields = dr["DisplayField"].ToString() + "," + dr["ValueField"].ToString();
                        if (!dr.IsNull("OtherFields"))  //如果不为空，则加上这个栏位
                            fields += "," + dr["OtherFields"].ToString();
                        if (!dr.IsNull("Conditions") && !dr["Conditions"].ToString().Equals(""))
                            conditions = " AND " + dr["Conditions"].ToString();
                        strSQL = string.Format("SELECT {0} FROM {1} WHERE 1=1 {2}",
                                                fields, tables, conditions);
                        // Unlike in GetSearchFields, SetData is called here without a table name
                        // and receives the assembled query.
                        if (this.SetData(strSQL))
                        {
                            base.Args.OperatorResult = true;
                        }
                        else
                            base.Args.ReturnMsg = base.GetDataBaseExcuteErrorDescription();
                    }
                    else
                        base.Args.ReturnMsg = "沒有找到基礎數據!";
                }
                else
                    base.Args.ReturnMsg = base.GetDataBaseExcuteErrorDescription();
            }
            catch (Exception ex)
            {
                base.Args.ReturnMsg = base.GetExceptionDescription(ex);
            }
            return true;
        }
        #endregion
    }
}
