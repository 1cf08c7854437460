/*
 * Manages identity records in BaseIdentityInfo and their linked rows in IdentityFunInfo and
 * BaseIdentityRange by overriding hooks of DataTableBase. The hooks read the shared Args object,
 * which most of them cast to IdentityArgs. Each one either hands SQL text back through a ref
 * parameter or appends statements to a caller-supplied ArrayList, and it reports failure by
 * returning false with a message in ErrorMsg or Args.ReturnMsg. AfterGetOneData fills the args' ID
 * lists from range queries, and BeforeNewData and BeforeUpdateData write those same lists back as
 * rows, so a loaded args object can be edited and saved. The public methods pass ready-built
 * queries to SetData.
 */
using System;
using System.Data;
using System.Collections;
using Common.DataBase;
using RenriRo.MES.Server.Pub.Args;
using RenriRo.MES.Server.Logic.Args;
namespace RenriRo.MES.Server.Logic.DataBase
{
/// <summary>
/// Every member that casts Args to IdentityArgs needs Args to be that type. Inside the try blocks,
/// a failed cast ends in the catch and returns false.
/// </summary>
public class IdentityManager : RenriRo.MES.Server.Pub.DataBase.DataTableBase
{
    /// <summary>
    /// Hands the database object and the args, by ref, to the base class.
    /// </summary>
    public IdentityManager ( DataObject SqlDB , ref ArgsBase argsBase )
        :
        base( SqlDB , ref argsBase )
    {
    }

    public IdentityManager ()
    {
    }

    /// <summary>
    /// Doubles each single quote so that a value can sit inside a '...' SQL literal, so O'Brien
    /// becomes O''Brien. Convert.ToString turns a null object into an empty string.
    /// </summary>
    private static string EscapeSql ( object value )
    {
        return Convert.ToString( value ).Replace( "'" , "''" );
    }

    /// <summary>
    /// Chooses the identity-list query by Args.FunID, and for one FunID it filters the list by the
    /// roles that the user already holds.
    /// </summary>
    protected override bool BeforeGetData ( ref string SQLStatement ,
                                           ref string ErrorMsg )
    {
        try
        {
            // The DataSet is only filled in the "001002" branch.
            DataSet ds=new DataSet();
            // FunID "001001" gets the full, unfiltered identity list.
            if(Args.FunID=="001001")
            {
                
                SQLStatement="SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo";
            }
            else if(Args.FunID=="001002")
            {
                /*查找用戶所在的身份*/
                string strSql=string.Format("select bii.identityname from BaseIdentityInfo bii inner join WorkUserIdentity wui on bii.identityid=wui.identityid ");
                strSql=strSql+string.Format(" inner join workuser wu on wu.userid=wui.userid where 1=1");
                // Restricts the lookup to the identities of the user whose userid equals
                // Args.IsUserNameKind.
                strSql=strSql+string.Format(" and wu.userid='{0}'",EscapeSql(Args.IsUserNameKind));
                // The return value is not checked. The null and row-count tests below decide
                // whether any filtering happens.
                SqlDB.ExecuteReturnDS(strSql,ref ds);
                if(ds!=null)
                {
                    // When the user has no identity rows, SQLStatement keeps whatever value the
                    // caller passed in, and the method still returns true.
                    if(ds.Tables.Count>0&&ds.Tables[0].Rows.Count>0)
                    {
                        // The higher role is tested first, so a user who holds both admin
                        // identities gets the unfiltered list, because this branch returns before
                        // the next test.
                        DataRow[] dr=ds.Tables[0].Select("identityname='超級管理員'");
                        if(dr.Length>0)
                        {
                            SQLStatement="SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo";
                            return true;
                        }
                        // A system administrator sees every identity except the
                        // super-administrator one.
                        dr=ds.Tables[0].Select("identityname='系統管理員'");
                        if(dr.Length>0)
                        {
                            SQLStatement="SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo";
                            SQLStatement=SQLStatement+" where identityname not in('超級管理員') ";
                            return true;
                        }
                        // Any other user sees neither admin identity. For example, a user who
                        // holds only an operator identity gets the list minus both admin rows.
                        SQLStatement="SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo";
                        SQLStatement=SQLStatement+" where identityname not in('超級管理員','系統管理員') ";

                    }

                }

            }
            else
            {
                // Any FunID other than the two above falls back to the full list.
                SQLStatement="SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo";
            }
            return true;
        }
        catch ( Exception e )
        {
            ErrorMsg = e.Message;
            return false;
        }
    }

    protected override bool BeforeGetOneData ( ref string SQLStatement , ref string ErrorMsg )
    {
        try
        {
            // IdentityID is formatted straight into the statement as a number, with no quotes.
            SQLStatement = string.Format( "SELECT * FROM BaseIdentityInfo WHERE IdentityID={0}" , ((IdentityArgs)Args).IdentityID );
            return true;
        }
        catch ( Exception e )
        {
            ErrorMsg = e.Message;
            return false;
        }
    }

    /// <summary>
    /// Copies the fetched row into the args, then fills FunInfoList, StockList, DeptList, GroupList
    /// and BillTypeList from five separate queries. Items are appended with Add and the lists are
    /// not cleared here, so entries already present remain.
    /// </summary>
    protected override bool AfterGetOneData ( System.Data.DataRow drData , ref string ErrorMsg )
    {
        try
        {
            IdentityArgs argsIdentity = (IdentityArgs)Args;
            // A non-numeric IdentityId value makes Convert.ToInt32 throw, and the catch turns that
            // into a false result with the message.
            argsIdentity.IdentityID = Convert.ToInt32( drData["IdentityId"].ToString());
            argsIdentity.IdentityName = drData["IdentityName"].ToString();
            argsIdentity.Mnemonic = drData["Mnemonic"].ToString();
            argsIdentity.Remark = drData["Remark"].ToString();

            // IdentityFunInfo
            string strQuery = string.Format( "SELECT fi.FunID,fi.FunName,fi.LastFunctionID FROM IdentityFunInfo ifi,BaseFunInfo fi WHERE ifi.FunID=fi.FunID AND ifi.IdentityID={0}  " , argsIdentity.IdentityID );
            // Each query gets its own DataSet, which is cleared and disposed in the matching
            // finally block even if reading the rows throws.
            DataSet ds = new DataSet();
            try
            {
                // A failed query, or one with no table, leaves that list unchanged and does not
                // fail the method.
                if ( SqlDB.ExecuteReturnDS( strQuery , ref ds ) && ds.Tables.Count > 0 )
                {
                    foreach ( DataRow dr in ds.Tables[0].Rows )
                    {
                        argsIdentity.FunInfoList.Add( dr["FunID"].ToString() );
                    }
                }
            }
            finally
            {
                ds.Clear();
                ds.Dispose();
            }

            //rStockInfo
            strQuery
                =
                string.Format( "SELECT a.StockID AS 倉庫ID,a.Stockname AS 倉庫名稱,a.ShortStockName AS 簡稱,b.deptname AS 部門名稱,a.Property AS 屬性 ,wug.UserName AS 總負責人,wug.UserCardID AS 總負責人卡號,a.DeptID AS 部門ID,a.Finstockid AS 倉庫內碼,a.userid AS 負責人ID FROM rStockInfo a INNER JOIN BaseIdentityRange bir ON a.FInStockID=bir.FInStockID left JOIN DeptInfo b ON a.DeptID=b.DeptID  LEFT JOIN WorkUser wug ON a.userid=wug.UserID WHERE bir.IdentityID={0}" , argsIdentity.IdentityID );
            ds = new DataSet();
            try
            {
                if ( SqlDB.ExecuteReturnDS( strQuery , ref ds ) && ds.Tables.Count > 0 )
                {
                    foreach ( DataRow dr in ds.Tables[0].Rows )
                    {
                        // StockList stores the FInStockID value, aliased as 倉庫內碼, not StockID.
                        // This is the key that BeforeNewData and BeforeUpdateData write back into
                        // BaseIdentityRange.FInStockID.
                        argsIdentity.StockList.Add( dr["倉庫內碼"].ToString() );
                    }
                }
            }
            finally
            {
                ds.Clear();
                ds.Dispose();
            }


            // DeptInfo
            strQuery=
                string.Format( "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,di.LastDeptID 上級部門編號 FROM DeptInfo di INNER JOIN BaseIdentityRange bir ON di.DeptID=bir.DeptID LEFT JOIN DeptInfo dil ON di.LastDeptID=dil.DeptID WHERE bir.IdentityID={0} " , argsIdentity.IdentityID );
            ds = new DataSet();
            try
            {
                if ( SqlDB.ExecuteReturnDS( strQuery , ref ds ) && ds.Tables.Count > 0 )
                {
                    foreach ( DataRow dr in ds.Tables[0].Rows )
                    {
                        // DeptList stores di.DeptID through its alias 部門編號. The parent department
                        // columns are only read, not kept.
                        argsIdentity.DeptList.Add( dr["部門編號"].ToString() );
                    }
                }
            }
            finally
            {
                ds.Clear();
                ds.Dispose();
            }

            // GroupInfo
            strQuery=string.Format( "SELECT a.GroupID,a.GroupName FROM GroupInfo a,BaseIdentityRange b WHERE a.GroupID=b.GroupID AND b.IdentityID={0} " , argsIdentity.IdentityID );
            ds = new DataSet();
            try
            {
                if ( SqlDB.ExecuteReturnDS( strQuery , ref ds ) && ds.Tables.Count > 0 )
                {
                    foreach ( DataRow dr in ds.Tables[0].Rows )
                    {
                        // Only GroupID is kept, and GroupName is ignored.
                        argsIdentity.GroupList.Add( dr["GroupID"].ToString() );
                    }
                }
            }
            finally
            {
                ds.Clear();
                ds.Dispose();
            }

            //rBillType
            strQuery=string.Format( "SELECT a.BillTypeID,a.BillTypeName FROM rBillType a,BaseIdentityRange b WHERE a.BillTypeID=b.BillTypeID AND b.IdentityID={0} " , argsIdentity.IdentityID );
            ds = new DataSet();
            try
            {
                if ( SqlDB.ExecuteReturnDS( strQuery , ref ds ) && ds.Tables.Count > 0 )
                {
                    foreach ( DataRow dr in ds.Tables[0].Rows )
                    {
                        // Only BillTypeID is kept.
                        argsIdentity.BillTypeList.Add( dr["BillTypeID"].ToString() );
                    }
                }
            }
            finally
            {
                ds.Clear();
                ds.Dispose();
            }

            return true;
        }
        catch ( Exception e )
        {
            ErrorMsg = e.Message;
            return false;
        }
    }

    /// <summary>
    /// Queues the statements that create a new identity with a freshly allocated ID, followed by
    /// one row per function and range entry in the args lists.
    /// </summary>
    protected override bool BeforeNewData ( ref ArrayList sqllist )
    {
        try
        {
            IdentityArgs argsIdentity = (IdentityArgs)Args;

            // GetTableMaxID supplies the new ID. A result of -1 is treated as failure and stops
            // the method before anything is queued.
            argsIdentity.IdentityID=GetTableMaxID( "IdentityID" , "BaseIdentityInfo" );
            if ( argsIdentity.IdentityID==-1 )
            {
                Args.ReturnMsg="獲取身份ID失敗!";
                return false;
            }
            // A null or blank IDType is normalised to "0".
            if(argsIdentity.IDType==null||argsIdentity.IDType.Trim()==string.Empty)
            {
                argsIdentity.IDType="0";
            }
            // IDENTITY_INSERT is turned on only around this insert, so SQL Server accepts the
            // explicit IdentityID value in an identity column, and then it is turned off again.
            sqllist.Add( string.Format( "SET IDENTITY_INSERT BaseIdentityInfo ON;INSERT INTO BaseIdentityInfo(IdentityID,IdentityName,Mnemonic,Remark) VALUES({0},'{1}','{2}','{3}');SET IDENTITY_INSERT BaseIdentityInfo OFF;" ,
                                        argsIdentity.IdentityID ,
                                        EscapeSql( argsIdentity.IdentityName ) ,
                                        EscapeSql( argsIdentity.Mnemonic ) ,                                        
                                        EscapeSql( argsIdentity.Remark ) ) );
            // Null or whitespace-only IDs are skipped in this loop and in every list loop below.
            foreach ( string FunID in argsIdentity.FunInfoList )
            {
                if ( FunID == null || FunID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( "INSERT INTO IdentityFunInfo(IdentityID,FunID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,
                    EscapeSql( FunID ) ) );
            }

            foreach ( string DeptID in argsIdentity.DeptList )
            {
                if ( DeptID == null || DeptID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( "INSERT INTO BaseIdentityRange(IdentityID,DeptID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,
                    EscapeSql( DeptID ) ) );
            }
            // Each range kind goes into its own BaseIdentityRange row, which sets only one of
            // DeptID, FInStockID or BillTypeID besides IdentityID.
            foreach (string FInStockID in argsIdentity.StockList)
            {
                if ( FInStockID == null || FInStockID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( "INSERT INTO BaseIdentityRange(IdentityID,FInStockID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,EscapeSql( FInStockID ) ) );
            }
            foreach ( string GroupID in argsIdentity.GroupList )
            {
                if ( GroupID == null || GroupID.Trim() == string.Empty )
                    continue;
                // The group statement comes from the SQLConstant format, with the identity ID as
                // {0} and the escaped group ID as {1}.
                sqllist.Add( string.Format( RenriRo.MES.Server.Pub.SQLConstant.SQL_NewIdentityGroupInfo , argsIdentity.IdentityID , EscapeSql( GroupID ) ) );
            }
            foreach ( string BillTypeID in argsIdentity.BillTypeList )
            {
                // An entry equal to "all" in any letter case, after trimming (for example " ALL
                // "), is skipped along with blank entries.
                if ( BillTypeID == null || BillTypeID.Trim() == string.Empty || BillTypeID.Trim().ToLower()=="all")
                    continue;
                sqllist.Add( string.Format( "INSERT INTO BaseIdentityRange(IdentityID,BillTypeID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,
                    EscapeSql( BillTypeID ) ) );
            }
            return true;
        }
        catch ( Exception e )
        {
            // GetExceptionDescription turns the exception into the message that is returned.
            Args.ReturnMsg = GetExceptionDescription( e );
            return false;
        }
    }

    /// <summary>
    /// Rewrites an identity by updating its header row, then deleting and re-inserting all of its
    /// function and BaseIdentityRange rows from the args lists. The lists therefore have to hold
    /// the complete desired set, not only the changes.
    /// </summary>
    protected override bool BeforeUpdateData ( ref ArrayList sqllist )
    {
        try
        {
            IdentityArgs argsIdentity = (IdentityArgs)Args;
            
            sqllist.Add( string.Format( "UPDATE BaseIdentityInfo SET IdentityName='{0}',Mnemonic='{1}',Remark='{2}' WHERE IdentityID={3}" ,
                EscapeSql( argsIdentity.IdentityName ) ,
                EscapeSql( argsIdentity.Mnemonic ) ,  
                EscapeSql( argsIdentity.Remark ) , argsIdentity.IdentityID,argsIdentity.AllowLendQty ) );

            // This delete is queued before the function inserts below. Without it, the re-inserted
            // rows would be added alongside the old ones.
            sqllist.Add( string.Format( "DELETE IdentityFunInfo WHERE IdentityID={0}" , argsIdentity.IdentityID ) );

            string strDetail  = "修改" + argsIdentity.IdentityName + "身份配置信息！";
            // Logs the change with the acting UserID and a detail text that names the identity.
            // sqllist is passed by ref, so the logging call can add to the same batch.
            RenriRo.MES.Server.Logic.Pub.funPubMethod.AddWorkLog( ( (IdentityArgs)Args ).UserID , "" , strDetail , 1 , ref sqllist );

            foreach ( string FunID in argsIdentity.FunInfoList )
            {
                if ( FunID == null || FunID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( "INSERT INTO IdentityFunInfo(IdentityID,FunID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,
                    EscapeSql( FunID ) ) );
            }


            // One delete clears every BaseIdentityRange row of the identity, whatever the range
            // kind, before the stock, department and bill-type rows are queued again.
            sqllist.Add( string.Format( "DELETE BaseIdentityRange WHERE IdentityID={0}" , argsIdentity.IdentityID ) );
            foreach (string FInStockID in argsIdentity.StockList)
            {
                if ( FInStockID == null || FInStockID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( "INSERT INTO BaseIdentityRange(IdentityID,FInStockID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,EscapeSql( FInStockID ) ) );
            }

            foreach ( string DeptID in argsIdentity.DeptList )
            {
                if ( DeptID == null || DeptID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( "INSERT INTO BaseIdentityRange(IdentityID,DeptID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,
                    EscapeSql( DeptID ) ) );
            }
            foreach ( string GroupID in argsIdentity.GroupList )
            {
                if ( GroupID == null || GroupID.Trim() == string.Empty )
                    continue;
                sqllist.Add( string.Format( RenriRo.MES.Server.Pub.SQLConstant.SQL_NewIdentityGroupInfo , argsIdentity.IdentityID , EscapeSql( GroupID ) ) );
            }
            foreach ( string BillTypeID in argsIdentity.BillTypeList )
            {
                if ( BillTypeID == null || BillTypeID.Trim() == string.Empty || BillTypeID.Trim().ToLower()=="all")
                    continue;
                sqllist.Add( string.Format( "INSERT INTO BaseIdentityRange(IdentityID,BillTypeID) VALUES({0},'{1}')" ,
                    argsIdentity.IdentityID ,
                    EscapeSql( BillTypeID ) ) );
            }
            return true;
        }
        catch ( Exception e )
        {
            Args.ReturnMsg = GetExceptionDescription( e );
            return false;
        }
    }

    /// <summary>
    /// Queues the deletion of the range rows and the function rows before the identity row itself,
    /// followed by a work-log entry.
    /// </summary>
    protected override bool BeforeDeleteData ( ref ArrayList sqllist )
    {
        try
        {
            IdentityArgs argsIdentity = (IdentityArgs)Args;

            sqllist.Add( string.Format( "DELETE BaseIdentityRange WHERE IdentityID={0}" , argsIdentity.IdentityID ) );
            sqllist.Add( string.Format( "DELETE IdentityFunInfo WHERE IdentityID={0}" , argsIdentity.IdentityID ) );
            sqllist.Add( string.Format( "DELETE BaseIdentityInfo WHERE IdentityID={0}" , argsIdentity.IdentityID ) );

            string strDetail  = "刪除" + argsIdentity.IdentityName + "身份配置信息！";
            RenriRo.MES.Server.Logic.Pub.funPubMethod.AddWorkLog( ( (IdentityArgs)Args ).UserID , "" , strDetail , 1 , ref sqllist );

            return true;
        } catch ( Exception e )
        {
            Args.ReturnMsg = GetExceptionDescription( e );
            return false;
        }
    }

    /// <summary>
    /// Only an insert is checked for an existing IdentityID. Updates set IsIgnore to true and leave
    /// SQLStatement untouched.
    /// </summary>
    protected override bool BeforeCheckIsExists ( bool IsInsert ,
                                                 ref string SQLStatement ,
                                                 ref string ErrorMsg ,
                                                 ref bool IsIgnore )
    {
        try
        {
            if ( IsInsert )
            {
                SQLStatement = string.Format( "SELECT IdentityID FROM BaseIdentityInfo WHERE IdentityID={0}" ,
                    ( (IdentityArgs)Args ).IdentityID );
                IsIgnore = false;
            }
            else
            {
                IsIgnore = true;
            }
            return true;
        }
        catch ( Exception e )
        {
            ErrorMsg = e.Message;
            return false;
        }
    }

    protected override bool CheckIsInUsing ()
    {
        // Adds nothing to the base class check.
        return base.CheckIsInUsing();
    }

    protected override string OnDataIsExists ()
    {
        // Builds the duplicate message from the ID and name in the args. This cast sits outside
        // any try.
        return string.Format( "身份ID:{0} 身份名稱:{1} 已存在!" , ( (IdentityArgs)Args ).IdentityID , ( (IdentityArgs)Args ).IdentityName );
    }

    protected override string OnDataIsUsing ()
    {
        return "此身份正在使用中,不能刪除!";
    }
    #region 公用方法
    /// <summary>
    /// 獲取身份列表數據
    /// </summary>
    /// <returns></returns>
    public bool GetDataList()
    {
        // Uses the same columns and aliases as BeforeGetData, with no role filtering.
        return SetData( "SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo" );
    }

    /// <summary>
    /// 根據身份編號獲取用戶相關信息
    /// </summary>
    /// <returns></returns>
    public bool GetUserInfoByIdentityID()
    {
        try
        {
            string strQuey = string.Empty;
            // Degree codes '0' to '3' map to labels. Any other value gives NULL, because the CASE
            // has no ELSE. Users are listed by card number.
            strQuey = 
"Select wu.UserCardID 工卡號,wu.UserName 用戶名稱,di.DeptName 所屬部門" +
"  ,wu.Email 電郵,wu.UserID 用戶ID,wu.DeptID 部門ID," +
"  Case (wu.Degree) when '0' then '未授權' when '1' then '超級管理員' when '2' then '系統管理員' when '3' then '操作員' END as 等級 "+
" FROM WorkUser wu,DeptInfo di,WorkUserIdentity wui,BaseIdentityInfo bii "+
" WHERE wu.DeptID=di.DeptID AND wu.userid=wui.userid AND wui.identityid=bii.identityid "+
" AND wui.identityid={0} ORDER BY wu.UserCardID";


            // The identity ID fills the single {0} placeholder as a bare number.
            strQuey = string.Format( strQuey ,
                ( (IdentityArgs)Args ).IdentityID 
                );

            return SetData( strQuey );
        }
        catch ( Exception e )
        {
            Args.ReturnMsg = GetExceptionDescription( e );
            return false;
        }
    }

    /// <summary>
    /// 根據卡號和用戶ID獲取用戶所在的身份
    /// </summary>
    /// <returns></returns>
    public bool GetUserIdentityData()
    {
        try
        {
            // Combines two lookups with UNION ALL. Rows found by UserCardID fill the "1" columns,
            // and rows found by userid = ValueString fill the "2" columns, with the other half
            // left NULL. A caller can therefore tell which lookup produced a row. For example, a
            // card match has identityid1 set and identityid2 NULL. The result takes its column
            // names from the first SELECT.
            string strQuey = string.Format(
                "select bii.identityid as identityid1,bii.identityname as identityname1,wu.userid as userid1 "+
                ",null as  identityid2,null as identityname2,null as userid2"+
                " from BaseIdentityInfo bii "+
                " inner join WorkUserIdentity wui on bii.identityid=wui.identityid "+
                " inner join workuser wu on wu.userid=wui.userid "+
                " where wu.usercardid='{0}'"+
                " union all"+
                " select null,null,null,bii.identityid as iid2,bii.identityname as iname2,wu.userid as uid1"+
                " from BaseIdentityInfo bii"+
                " inner join WorkUserIdentity wui on bii.identityid=wui.identityid "+
                " inner join workuser wu on wu.userid=wui.userid"+
                " where wu.userid='{1}'"
  , EscapeSql( ( (IdentityArgs)Args ).UserCardID ), EscapeSql( ( (IdentityArgs)Args ).ValueString ));


            return SetData( strQuey );
        }
        catch ( Exception e )
        {
            Args.ReturnMsg = GetExceptionDescription( e );
            return false;
        }
    }
    #endregion
}
}
