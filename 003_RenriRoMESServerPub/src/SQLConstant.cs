/*
 * Holds the server's SQL text as string constants, grouped into regions covering login and
 * identities, functions, users, departments, stock, quality and stock reports, stock counts,
 * material data and equipment. Nothing here opens a connection or runs a query; callers take a
 * constant, fill it in and execute it themselves. Most statements carry composite-format
 * placeholders such as {0}, filled for example with string.Format, while the login checks use
 * named parameters such as @UserCardID that must be bound on the command instead. Many list
 * queries end in WHERE 1=1 so further AND conditions can be appended. The only mutable shared
 * state is three static strings at the top, and their initialization order matters.
 */
using System;

namespace RenriRo.MES.Server.Pub
{
    /// <summary>
    /// Static holder for SQL text; every member except the three link fields is a const. C# copies
    /// a const's value into each compiled caller, so editing a statement here reaches other
    /// assemblies only after they are rebuilt. The placeholder numbering of each string is part of
    /// its contract with callers: the numbers are positions in the argument list, not names.
    /// Reordering or renumbering them silently swaps values between columns without any compile
    /// error, so any edit must be matched in every caller that formats that constant.
    /// </summary>
    public class SQLConstant
    {
        /// <summary>
        /// Public instance constructor with an empty body. Every member of the class is static or
        /// const, so an instance carries no state of its own and all values are reached through the
        /// type name, for example SQLConstant.CON_SQL_TimeOut. Constructing one has no effect
        /// beyond allocating an object. Removing this constructor would still leave the
        /// compiler-supplied parameterless one, so existing callers that instantiate the class
        /// would keep compiling either way.
        /// </summary>
        public SQLConstant()
        {
        }

        /// <summary>
        /// Static, non-readonly field, so any code in the program may assign it at run time, unlike
        /// the consts below. It feeds the initializer of CON_SQL_K3DataLink_DBO, which reads it
        /// only once, during static initialization of the class. A value assigned here later is
        /// seen by code that reads this field directly, but it does not flow into the combined
        /// field, which keeps whatever it was built from.
        /// </summary>
        public static string CON_SQL_K3DataLink = "";
        /// <summary>
        /// Mutable static like the field above, holding the database-name part that is joined into
        /// CON_SQL_K3DataLink_DBO. Because that combined value is computed once when the type is
        /// initialized, changing this field afterwards alters only direct readers of this field.
        /// Any code that depends on the combined name must either rebuild it from both fields or
        /// assign CON_SQL_K3DataLink_DBO explicitly after updating the two parts.
        /// </summary>
        public static string CON_SQL_K3DataLink_DataBaseName = "";
        /// <summary>
        /// Built once, when the class's static fields are initialized, as link + "." + database +
        /// ".dbo", giving a prefix to which a table name would be joined after another dot. With
        /// parts L and D it reads L.D.dbo. Static field initializers run in textual order, so the
        /// two fields above already hold their initial values when this line reads them; moving
        /// this declaration above them would make it read them before they are set. Later
        /// assignments to the two parts do not update it.
        /// </summary>
        public static string CON_SQL_K3DataLink_DBO = CON_SQL_K3DataLink + "." + CON_SQL_K3DataLink_DataBaseName + ".dbo";

        #region 通用

        /// <summary>
        /// Int32 const named as a timeout. Being const, its value of 60 is compiled into each
        /// caller that reads it, so changing it requires rebuilding those callers. Nothing in this
        /// class applies it to a command or connection; the unit it is measured in depends on
        /// whatever property a caller assigns it to.
        /// </summary>
        public const Int32 CON_SQL_TimeOut = 60;

        /// <summary>
        /// Fills {0} with a card number inside quotes and returns identity, credentials,
        /// department, forbid flag and degree for that card. The LEFT JOIN keeps a user whose
        /// DeptID has no DeptInfo row, returning DeptName as NULL instead of dropping the user;
        /// contrast SQL_GetUserInfo further down, which uses an inner join. No match yields zero
        /// rows, and if two users shared a card number both rows would come back, so callers
        /// reading only the first row depend on card numbers being unique.
        /// </summary>
        public const string CON_SQL_GetUserInfo = "SELECT a.userid,a.usercardid,a.username,a.password,a.deptid,a.forbid,b.DeptName,a.degree FROM WorkUser a left join DeptInfo b on a.DeptID = b.DeptID where a.UserCardID = '{0}'";

        #endregion  
         
        #region 圖片

        //修改此單頭的物項照片
        public const string CON_SQL_UpdateImages = "UPDATE rimages SET images=@Photo,remark = '{2}' WHERE imageid='{0}' and typeName='{1}' ";

        //添加此單頭的物項照片
        public const string CON_SQL_InsertImages = "insert into rimages (imageid,images,typename,remark) values ('{0}',@Photo,'{1}','{2}')";


        #endregion

        #region 身分管理

        //添加身分
        public const string CON_SQL_AddDegree = "INSERT INTO BaseIdentityInfo(IdentityID, IdentityName, Mnemonic, Remark) VALUES ({0}, '{1}', '{2}', '{3}')";

        //刪除身分
        public const string CON_SQL_DelDegree = "DELETE FROM BaseIdentityInfo WHERE IdentityID = {0}";

        //修改身分
        public const string CON_SQL_EditDegree = "UPDATE BaseIdentityInfo SET IdentityName = '{1}', Mnemonic = '{2}', Remark = '{3}' WHERE IdentityID = {0}";

        //獲得所有身分
        public const string CON_SQL_GetAllDegree = "SELECT * FROM BaseIdentityInfo";

        //獲得該身分的權限
        public const string CON_SQL_GetFunctionForDegree = "SELECT a.IdentityID, b.* FROM IdentityFunInfo a, BaseFunInfo b WHERE a.FunID = b.FunID AND a.IdentityID = {0}";

        //獲得該員工的身分
        public const string CON_SQL_GetUserDegree = "SELECT b.IdentityID, b.IdentityName FROM WorkUserIdentity a, BaseIdentityInfo b WHERE a.IdentityID = b.IdentityID AND a.UserID = '{0}'";

        //為身分設置權限
        public const string CON_SQL_SetFunction = "INSERT INTO IdentityFunInfo(IdentityID, FunID) VALUES ({0}, '{1}')";

        //刪除該身分的所有權限
        public const string CON_SQL_DelFunction = "DELETE FROM IdentityFunInfo WHERE IdentityID = {0}";

        #endregion

        #region 權限管理

        //獲得所有功能
        public const string CON_SQL_GetAllFunction = "SELECT a.*, CASE (a.FunKind) WHEN '1' THEN '正常' WHEN '2' THEN '確認送檢' WHEN '3' THEN '抽檢' END FunKindName, b.GroupName, b.IsOpration FROM BaseFunInfo a LEFT JOIN GroupFunInfo b ON a.GroupID = b.GroupID";

        //添加權限
        public const string CON_SQL_AddFunction = "INSERT INTO BaseFunInfo(FunID, FunName, Mnemonic, LastFunctionID, Remark, IsInterFace, DoubleScan, GroupID, FunKind) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', {6}, '{7}', '{8}')";

        //找出權限前綴為{0}的單號最大值
        public const string CON_SQL_MaxFunID = "SELECT Top 1 FunID FROM BaseFunInfo WHERE FunID LIKE '{0}%' ORDER BY FunID DESC";

        //修改權限
        public const string CON_SQL_EditFunction = "UPDATE BaseFunInfo SET FunName = '{1}', Mnemonic = '{2}', LastFunctionID = '{3}', Remark = '{4}', IsInterFace = '{5}', DoubleScan = {6}, GroupID = '{7}', FunKind = '{8}' WHERE FunID = '{0}'";

        //刪除權限
        public const string CON_SQL_DelFunction1 = "DELETE FROM BaseFunInfo WHERE FunID = '{0}'";

        //獲得功能組的功能類型
        public const string CON_SQL_GetFunctionKind = "SELECT FunKind, CASE (FunKind) WHEN '1' THEN '正常' WHEN '2' THEN '確認送檢' WHEN '3' THEN '抽檢' END FunKindName FROM GroupFunInfo WHERE GroupID = '{0}'";

        #endregion

        #region 操作日誌

        //添加操作日誌
        public const string CON_SQL_AddOprateLog = "INSERT INTO UserWorkHis(UserWorkHisID, UserID, ActKind, FunID, ActDate, ComputerIP) VALUES ({0}, '{1}', '{2}', '{3}', getdate(), {4})";

        //查看操作日誌
        public const string CON_SQL_ViewOprateLog = "SELECT * FROM UserWorkHis";
        #endregion

        #region Timer

        //獲得數據庫時間當系統時間
        public const string CON_SQL_GetSQLSystemTime = "SELECT Getdate()";

        #endregion

        #region 身份管理

        //獲取身份信息
        public const string SQL_GetIdentityInfo = @"SELECT IdentityID 身份ID,IdentityName 身份名稱,MneMonic 助記符,Remark 備注 FROM BaseIdentityInfo";

        //獲取身份部門信息
        public const string SQL_GetIdentityDeptInfo =
            @"SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,di.LastDeptID 上級部門編號 FROM DeptInfo di
INNER JOIN BaseIdentityRange bir ON di.DeptID=bir.DeptID
LEFT JOIN DeptInfo dil ON di.LastDeptID=dil.DeptID
WHERE bir.IdentityID={0} ";

        //獲取一個身份信息
        public const string SQL_GetOneIdentityInfo = @"SELECT * FROM BaseIdentityInfo WHERE IdentityID={0}";

        //獲取指定身份的員工列表
        public const string SQL_Get_UserDetail = @"
Select wu.UserCardID 工卡號,wu.UserName 用戶名稱,di.deptname 所屬部門,wu.Email 電郵,Phone 固定電話,Mobile 手機,wu.UserID 用戶ID,wu.DeptID 部門ID
FROM WorkUser wu
inner join WorkUserIdentity wui on wu.userid=wui.userid
inner join BaseIdentityInfo bii on wui.identityid=bii.identityid
left join DeptInfo di on wu.DeptID=di.DeptID
WHERE wui.identityid='{0}' ORDER BY wu.UserCardID";

        //獲取身份單據類型
         public const string SQL_GetIdentityBillType = @"
SELECT a.BillTypeID,a.BillTypeName FROM rBillType a,BaseIdentityRange b
WHERE a.BillTypeID=b.BillTypeID AND b.IdentityID={0} ";


        //新增身份信息
        public const string SQL_NewIdentity = @"
SET IDENTITY_INSERT BaseIdentityInfo ON;INSERT INTO BaseIdentityInfo(IdentityID,IdentityName,Mnemonic,Remark) VALUES({0},'{1}','{2}','{3}');SET IDENTITY_INSERT BaseIdentityInfo OFF;";

        //修改身份信息
        public const string SQL_UpdateIdentity = @"UPDATE BaseIdentityInfo SET IdentityName='{0}',Mnemonic='{1}',Remark='{2}' WHERE IdentityID={3}";

        //刪除身份信息
        public const string SQL_DeleteIdentity = @"DELETE BaseIdentityInfo WHERE IdentityID={0}";

        //检查身份信息是否存在
        public const string SQL_CheckIdentityIsExists = @"SELECT IdentityID FROM BaseIdentityInfo WHERE IdentityID={0}";
        
        //身份ID取得功能管理信息
        public const string SQL_GetIdentityFunInfo = @"SELECT fi.FunID,fi.FunName,fi.LastFunctionID FROM IdentityFunInfo ifi,BaseFunInfo fi WHERE ifi.FunID=fi.FunID AND ifi.IdentityID={0}  ";

        //删除该身份下的角色功能
        public const string SQL_DeleteIdentityFunInfo = @"DELETE IdentityFunInfo WHERE IdentityID={0}";

        //新建身份的角色功能信息
        public const string SQL_NewIdentityFunInfo = @"INSERT INTO IdentityFunInfo(IdentityID,FunID) VALUES({0},'{1}')";

        //取得所有角色功能信息
        public const string SQL_GetFunInfo = @"SELECT FunID ,FunName,LastFunctionID FROM BaseFunInfo WHERE 1=1";

        //取得身份对应的倉庫信息
        public const string SQL_GetIdentityStockInfo = @"SELECT a.StockID AS 倉庫ID,a.Stockname AS 倉庫名稱,a.ShortStockName AS 簡稱,b.deptname AS 部門名稱,a.Property AS 屬性 ,wug.UserName AS 總負責人,wug.UserCardID AS 總負責人卡號,a.DeptID AS 部門ID,a.Finstockid AS 倉庫內碼,a.userid AS 負責人ID FROM rStockInfo a INNER JOIN BaseIdentityRange bir ON a.FInStockID=bir.FInStockID left JOIN DeptInfo b ON a.DeptID=b.DeptID  LEFT JOIN WorkUser wug ON a.userid=wug.UserID WHERE bir.IdentityID={0}";

        //插入新的身份倉庫信息
        public const string SQL_NewIdentityStockInfo = @"INSERT INTO BaseIdentityRange(IdentityID,FInStockID) VALUES({0},{1})";

        //删除身份的倉庫信息
        public const string SQL_DeleteIdentityStockInfo = @"DELETE BaseIdentityRange WHERE IdentityID={0}";

        //插入新的身份部門信息
        public const string SQL_NewIdentityDeptInfo = @"INSERT INTO BaseIdentityRange(IdentityID,DeptID) VALUES({0},'{1}')";

        
        //獲貨所有的組別
        public const string SQL_GetAllGroupInfo = @"SELECT GroupID,GroupName FROM GroupInfo";

        //獲貨該身份的組別
        public const string SQL_GetIdentityGroupInfo = @"SELECT a.GroupID,a.GroupName FROM GroupInfo a,BaseIdentityRange b WHERE a.GroupID=b.GroupID AND b.IdentityID={0} ";

        //插入該標識身份的群組
        public const string SQL_NewIdentityGroupInfo = @"INSERT INTO BaseIdentityRange(IdentityID,GroupID) VALUES({0},'{1}')";

        //獲貨所有的單據類型
        public const string SQL_GetAllBillType = @"SELECT BillTypeID,BillTypeName FROM rBillType";

        //插入該身份的單據類型
        public const string SQL_NewIdentityBillType = @"INSERT INTO BaseIdentityRange(IdentityID,BillTypeID) VALUES({0},{1})";


        #endregion



        //驗證用戶登陸
         public const string SQL_Check_Forbid = @"SELECT UserID FROM WorkUser WHERE Forbid = '1' AND (UserName=@UserCardID OR UserCardID=@UserCardID)";

        //驗證用戶登陸
         public const string SQL_Check_Black = @"SELECT di.DeptID FROM DeptInfo di,WorkUser wu WHERE di.DeptID=wu.DeptID AND (wu.UserName=@UserCardID OR wu.UserCardID=@UserCardID) AND di.DeptName LIKE '%黑名單%'";

        //驗證用戶登陸
         public const string SQL_Check_Incumbent = @"SELECT di.DeptID FROM DeptInfo di,WorkUser wu WHERE di.DeptID=wu.DeptID AND  (wu.UserName=@UserCardID OR wu.UserCardID=@UserCardID)  AND di.DeptName LIKE '%離崗%'";

        //驗證用戶登陸
         public const string SQL_ValidateUser = @"SELECT UserID FROM WorkUser WHERE UserCardID=@UserCardID AND PassWord=@PassWord";

        //獲得用戶權限列表與信息
        public const string SQL_GetUserPropedomAndInfo =
@"SELECT distinct d.funid,e.funname,e.LastFunctionID, e.IsInterface,a.userCardID,e.MenuSeq,e.funkind,e.remark,a.UserID
FROM WorkUser a, WorkUserIdentity b, BaseIdentityInfo c, IdentityFunInfo d, BaseFunInfo e
     WHERE a.UserID = b.UserID AND b.IdentityID = c.IdentityID AND c.IdentityID = d.IdentityID AND d.FunID = e.FunID AND a.UserCardID = '{0}' AND IsInterface='1'Order by e.MenuSeq,d.funid ";

        //獲得功能模塊窗體列表
        public const string SQL_GetUserFunFormInfo =
            @"SELECT FunID,FormName,ControlName FROM funforminfo WHERE funid IN ( 
SELECT distinct ifi.funid FROM WorkUserIdentity ui,identityfuninfo ifi WHERE ui.identityid=ifi.identityid AND ui.UserID='{0}') ORDER BY FunID";

        /// <summary>
        /// Complete statement with no placeholders. It returns ID, card number and password of
        /// users whose Forbid is 0 and who hold at least one identity granted FunID '007018'. The
        /// derived table lists one UserID per qualifying WorkUserIdentity row, so a user holding
        /// two identities that both grant that function appears twice in the result. Users with
        /// Forbid NULL are excluded, because NULL = 0 is not true in SQL.
        /// </summary>
        public const string SQL_GetAssetUserInfo =
            @"Select Wu.UserID,Wu.UserCardID,Wu.Password from WorkUser wu Inner join (
 Select UserID from WorkUserIdentity where IdentityID in(Select IdentityID from dbo.IdentityFunInfo 
 where FunID='007018')) a on a.UserID=Wu.UserID where Wu.Forbid=0 ";


         /// <summary>
         /// Sums rMaterielStorage per materielid in a derived table, then keeps materials whose
         /// safetystock is above zero and at or above that sum. Example: safety stock 10 with
         /// storage rows 4 and 6 sums to 10 and is listed; a sum of 11 is not. The comma join is an
         /// inner join, so a material with no storage rows at all is never reported, however high
         /// its safety stock. A safety stock of zero or NULL switches the warning off for that
         /// material.
         /// </summary>
         public const string SQL_StockWarnning = "select mi.materielcode 料號,mi.materielname 名稱,ms.storagenum 當前庫存,mi.safetystock 安全庫存,mi.packnum 最少包裝數,mi.materielid 物料ID,mi.materieltype 類型 from rmaterielinfo mi, (select sum(storagenum) storagenum,materielid from rMaterielStorage group by materielid) ms where mi.materielid=ms.materielid and mi.safetystock>0 and mi.safetystock>=ms.storagenum";


        #region 條碼查詢
         /// <summary>
         /// Lists barcodes with material, batch, date, unit, kind, group and provider. The inner
         /// join to rmaterialinfo drops barcodes whose material code has no material row, while the
         /// LEFT JOINs keep rows whose group or kind is missing, returning NULL there.
         /// convert(varchar(10), date, 21) truncates style 21 text (yyyy-mm-dd hh:mi:ss.mmm) to its
         /// first ten characters, leaving just yyyy-mm-dd. IsSN codes '0' to '2' map to three
         /// labels and anything else to a fallback label. The department column is a constant empty
         /// string, and with no WHERE clause every barcode row is returned.
         /// </summary>
         public const string SQL_GetAllBarcode =
     @"select mi.materialcode 物料號,mi.materialname 物料名稱,mp.batchsn 批次,convert(varchar(10),mp.instoragedate,21) 入庫時間,mi.unitname 基本單位,'' 所屬部門,mki.materialkindname 類別名稱,mg.materialgroup 物料組,mp.providersn 供應商代碼,
CASE mi.IsSN 
WHEN '0' THEN '序列號管理' 
WHEN '1' THEN '批次管理' 
WHEN '2' THEN '料號管理' 
ELSE '其它管理' END 條碼管理方式 from rmaterialbarcode mp inner join rmaterialinfo mi on mp.materialcode=mi.materialcode left join rmaterialgroupinfo mg
 on mi.materialgroupid = mg.materialgroupid left join rmaterialkindinfo mki on mi.materialkind = mki.materialkind ";
     #endregion

         #region 庫存查詢
         /// <summary>
         /// Starts from rmaterielposition and LEFT JOINs everything else, so each position row
         /// survives even when its material, stock, group, kind or storage position is missing;
         /// those columns then come back NULL. The result returns both storage quantity and
         /// reserved (picking) quantity side by side, without subtracting one from the other. The
         /// statement ends in WHERE 1=1, which is always true and filters nothing by itself, so it
         /// returns all rows unless the caller appends AND conditions.
         /// </summary>
         public const string SQL_GetBarcodeStorage =@"
select mi.materielcode 備件號,mg.materielgroup 備件組,mi.materielname 物料名稱,mp.materielcodeid 條碼,si.stockname 倉庫名稱,mp.stockpositionid 儲位,sp.stockpositionname 儲位名稱,mp.storagenum 庫存數量,mp.pickingnum 占用數,mi.materielunit 單位,mi.deptid 所屬部門,mg.materielgroupid 備件組ID,mki.materielkind 類別ID,mki.materielkindname 類別名稱
from rmaterielposition mp left join rmaterielinfo mi on mp.materielid=mi.materielid 
left join rstockinfo si on mp.finstockid=si.finstockid left join rmaterielgroup mg on mi.materielgroup=mg.materielgroupid
left join rmaterielkindinfo mki on mi.materielkind = mki.materielkind left join rstockposition sp on mp.stockpositionid = sp.stockpositionid
where 1=1 ";

         #endregion

        #region 工卡管理
        /// <summary>
        /// The N prefix makes the card-number literal nvarchar, so card numbers with non-ASCII
        /// characters compare as Unicode text rather than being converted through the database's
        /// code page. SELECT * returns every WorkUser column, so the shape of the result changes
        /// whenever columns are added to or removed from that table, and callers reading by column
        /// position would shift. Zero rows means no user has that card number.
        /// </summary>
        public const string SQL_GetUserByUserCardID = @"SELECT * FROM WorkUser WHERE UserCardID=N'{0}'";


        /// <summary>
        /// Unlike CON_SQL_GetUserInfo, this uses an inner join to deptinfo, so users whose DeptID
        /// matches no department do not appear at all. The CASE maps Degree '0' to '3' to four
        /// level labels and has no ELSE branch, so any other value, including NULL, yields a NULL
        /// label. The statement ends in WHERE 1=1 with a trailing space, ready for AND filters to
        /// be appended to it.
        /// </summary>
        public const string SQL_GetUserInfo = @"select wu.UserID 用戶編號,wu.UserCardID 工卡號, wu.UserName 姓名,di.deptname 部門,wu.Tel 電話,wu.Email Email, Case (wu.Degree) when '0' then '未授權' when '1' then '超級管理員' when '2' then '系統管理員' when '3' then '操作員' END as 等級
from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 ";
        
        //獲取一個用戶信息
        public const string SQL_GetOneUserInfo =     
        @"select wu.UserID,wu.UserCardID,wu.UserName,wu.Password,wu.DeptID,di.deptname,wu.Tel,wu.email,wu.forbid from WorkUser wu inner join deptinfo di on wu.deptid=di.deptid WHERE 1=1 and UserID=N'{0}'";

        //新建用戶
        public const string SQL_NewUser = @"INSERT INTO WorkUser(UserID,Usercardid,Username,Password,DeptID,Tel,Email,forbid) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')";

        //修改用戶信息
        public const string SQL_UpdateUser = @"Update WorkUser Set UserCardID='{1}',UserName='{2}',DeptID='{3}',Tel='{4}',Email='{5}',forbid='{6}' WHERE UserID='{0}'";

        //獲取用戶身份信息
        public const string SQL_GetUserIdentityInfo = @"SELECT IdentityID FROM WorkUserIdentity WHERE UserID='{0}'";

        //刪除用戶身份信息
        public const string SQL_DeleteUserIdentityInfo = @"DELETE WorkUserIdentity WHERE UserID='{0}'";

        //刪除用戶
        public const string SQL_DeleteUser = @"DELETE WorkUser WHERE UserID='{0}'";


        /// <summary>
        /// Unions departments and users into one four-column shape: id, name, parent id and a type
        /// flag. Department rows carry '1' with lastdeptid as parent; user rows carry '2' with
        /// their DeptID as parent, so a tree builder can hang users under their departments. Only
        /// users whose degree equals {0} are included. UNION, rather than UNION ALL, removes exact
        /// duplicate rows, and the matching columns of both branches must have compatible types for
        /// the server to combine them.
        /// </summary>
        public const string SQL_GetDeptUserAdvTree = @"select di.deptid 部門ID,di.deptname 部門名稱,di.lastdeptid 上級部門ID,'1' 類型 
from deptinfo di 
union 
select wu.userid 部門ID,wu.username 部門名稱,wu.deptid 上級部門ID ,'2' 類型 from workuser wu  where wu.degree='{0}' ";


        /// <summary>
        /// Despite its name, this changes WorkUser.Degree, not the WorkUserIdentity table. Its
        /// placeholder order is the reverse of most update strings here: {0} is the new degree and
        /// {1} is the userID that selects the row. Passing arguments in the usual key-first order
        /// would write the user ID into Degree and look up a user by the degree value; if no user
        /// matches, the update simply affects zero rows.
        /// </summary>
        public const string SQL_UpdateUserIdentityInfo = @"Update WorkUser Set Degree='{0}' where userID='{1}' ";



        /// <summary>
        /// Lists users at one degree, supplied as {0}, together with their department names. The
        /// inner join drops users without a matching department. The 1=1 placed before the degree
        /// filter means further AND conditions can be appended after the quoted placeholder without
        /// reworking the WHERE clause. Degree is compared as quoted text, matching how the other
        /// user queries here treat that column.
        /// </summary>
        public const string SQL_GetUserPropedomInfo =
            @"select wu.userid,wu.username,wu.degree,di.DeptName from workuser wu inner join deptinfo di on wu.deptid=di.deptid where 1=1 and wu.degree='{0}' ";


        /// <summary>
        /// Existence probe for a user ID: any returned row means the ID is taken, and an empty
        /// result means it is free. Only UserID is selected, so the query reads no more of the row
        /// than it needs for that test. Callers test for the presence of rows, not for a particular
        /// value in them.
        /// </summary>
        public const string SQL_CheckUserIsExists = @"SELECT UserID FROM WorkUser WHERE UserID='{0}' ";

        /// <summary>
        /// Links one user to one identity by inserting a row into WorkUserIdentity. Both values are
        /// quoted, including IdentityID, which SQL_NewIdentityFunInfo and the other identity
        /// inserts write unquoted; the server converts the quoted text to the column's type. The
        /// insert itself does not check for an existing pair, so whether a duplicate link is
        /// refused depends on the table's own constraints.
        /// </summary>
        public const string SQL_AddWorkUserIdentity = @"INSERT INTO WorkUserIdentity(UserID,IdentityID) VALUES('{0}','{1}')";

        /// <summary>
        /// Combines two users' identities into one six-column result. The first branch fills
        /// columns 1 to 3 for the user whose card number is {0} and leaves 4 to 6 NULL; the second
        /// fills 4 to 6 for the user whose ID is {1}. Column names come from the first SELECT, so
        /// the second branch's aliases are ignored. Example: two identities for the first user and
        /// three for the second give five rows, two filled on the left and three on the right.
        /// UNION ALL keeps duplicate rows.
        /// </summary>
        public const string SQL_GetUserIdentityData = @"select bii.identityid as identityid1,bii.identityname as identityname1,wu.userid as userid1,
null as  identityid2,null as identityname2,null as userid2
from BaseIdentityInfo bii 
 inner join WorkUserIdentity wui on bii.identityid=wui.identityid 
 inner join workuser wu on wu.userid=wui.userid 
 where wu.usercardid='{0}' 
union all 
select null,null,null,bii.identityid as iid2,bii.identityname  as iname2,wu.userid as uid1
from BaseIdentityInfo bii
inner join WorkUserIdentity wui on bii.identityid=wui.identityid 
 inner join workuser wu on wu.userid=wui.userid
 where wu.userid='{1}'";

        #endregion

        #region 終端用戶身份驗證

        //手持終端用戶登錄
        public const string SQL_TerminalUserLogin = @"SELECT wu.userid,wu.username,si.KeyValue ShiftList FROM workuser wu,workuseridentity ui,identityfuninfo ifi ,SettingInfo si WHERE wu.userid=ui.userid AND ui.identityid=ifi.identityid AND ifi.funid=@FunID AND usercardid=@UserCardID AND si.KeyID=3628 ";

        //MC3000窗體登錄
        public const string SQL_MC3000UserLogin =
            @"SELECT a.userid,a.usercardid,a.username,a.degree, b.DeptName FROM WorkUser a left join DeptInfo b on a.DeptID = b.DeptID where (a.UserCardID = @UserCardID or a.username= @UserCardID) AND password=@PassWord";
        //MC3000窗體登錄2
        public const string SQL_MC3000UserLogin_GetFunIDs =
            @"SELECT bfi.funid,bfi.funname,bfi.FunKind, bfi.IsInterface,bfi.remark 
 FROM BaseFunInfo bfi, workuseridentity wui,identityfuninfo ifi
 WHERE bfi.FunID=ifi.FunID AND  wui.identityid=ifi.identityid AND wui.userid='{0}' AND bfi.funkind=3 and bfi.isinterface>0";

        //修改登錄密碼
        public const string SQL_UpdatePassword = @"UPDATE WorkUser SET PassWord=N'{0}' WHERE UserCardID=N'{1}'";

        //檢測用戶是否有登陸手持終端權限
        public const string SQL_CheckUserHaveRight = @"SELECT * FROM workuseridentity wui,identityfuninfo ifi WHERE wui.identityid=ifi.identityid AND ifi.funid='{0}' AND wui.userid='{1}'";
        
        /// <summary>
        /// Looks up ID and name by card number. The literal has no N prefix, unlike
        /// SQL_GetUserByUserCardID, so the card number is sent as non-Unicode text and characters
        /// outside the database's code page may not match. No match returns zero rows, and
        /// duplicate card numbers would return several rows.
        /// </summary>
        public const string SQL_GetUserIDByUserCardID = @"SELECT UserID,UserName FROM WorkUser WHERE UserCardID='{0}'";

        //根據業務類型Id獲取相關操作人
        public const string SQL_GetUserByWorkStationKindID =
            @"SELECT UserID 用戶ID,UserCardID 工卡號,UserName 用戶名稱  FROM WorkUser  Where UserID IN (SELECT UI.UserID FROM BaseFunInfo F,IdentityFunInfo I,WorkUserIdentity UI,WorkStationKind SK,StationKindFunInfo KF Where F.FunID=I.FunId AND I.IdentityID=UI.IdentityID AND KF.FunID=F.FunID AND SK.WorkStationKindID=KF.WorkStationKindID  AND SK.WorkStationKindID IN ({0}))";

        /// <summary>
        /// Inserts a WorkUser row with twelve values, {0} to {11}. {6} and {11} sit outside quotes,
        /// so the caller must supply text that is already a valid SQL literal there, such as a
        /// number, NULL or a binary literal for the photo. Every other value is wrapped in quotes
        /// and inserted as text. The column list and the placeholder list must stay in the same
        /// order; adding a column means renumbering every caller's arguments to match.
        /// </summary>
        public const string SQL_NewUserK3 =
            @"INSERT INTO WorkUser(UserID,Usercardid,Username,Password,DeptID,GroupID,K3FUserID,K3Name,forbid,ProductionScheduleName,Email,Photo) VALUES('{0}','{1}','{2}','{3}','{4}','{5}',{6},'{7}','{8}','{9}','{10}',{11})";

        /// <summary>
        /// Updates a user's name and the K3 link fields, using the card number {4} as the key
        /// rather than UserID. K3FUserID is quoted here although SQL_NewUserK3 writes it unquoted,
        /// while K3FItemID {3} is unquoted, so it must be given as a numeric or NULL literal. A
        /// card number that matches no row leaves the table unchanged, and duplicate card numbers
        /// would update every matching row.
        /// </summary>
        public const string SQL_UpdateUserK3 =
            @"UPDATE WorkUser SET UserName='{0}',K3FUserID='{1}',K3Name='{2}',K3FItemID={3} WHERE UserCardID='{4}'";
        #endregion

        #region 部門
        /// <summary>
        /// Self-joins DeptInfo to fetch each department's parent name. IsNull(lastdeptid, 0) turns
        /// a missing parent into 0. Example: a top-level department with lastdeptid NULL returns
        /// parent number 0 and a NULL parent name, giving tree code one numeric root value to test
        /// for. The LEFT JOIN keeps departments whose parent ID points at no row. The statement
        /// ends in WHERE 1=1 so AND filters can be appended.
        /// </summary>
        public const string SQL_GetDeptInfo =
            @"SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,IsNull(di.lastdeptid,0) 上級部門編號  FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";


        /// <summary>
        /// Returns the same rows as SQL_GetDeptInfo, but writes the NULL-to-0 parent mapping as a
        /// CASE expression instead of IsNull. Either form gives 0 for a department with no parent
        /// and the stored lastdeptid otherwise. It is a regular, non-verbatim string, which works
        /// here because it contains no line breaks; adding one would need either the @ prefix or an
        /// escape sequence.
        /// </summary>
        public const string SQL_GetDeptInfoTree = "SELECT di.DeptID 部門編號,di.DeptName 部門名稱,dil.DeptName 上級部門名稱,case when di.lastdeptid is null then 0 else  di.lastdeptid end 上級部門編號  FROM DeptInfo di LEFT JOIN DeptInfo dil ON di.lastdeptid=dil.DeptID WHERE 1=1 ";

        //獲取指定部門信息
        public const string SQL_GetOneDeptInfo = @"SELECT DeptID,DeptName,lastdeptID FROM DeptInfo WHERE DeptID='{0}'";

        //新建部門
        public const string SQL_NewDept = @"INSERT INTO DeptInfo(DeptName,lastDeptID) VALUES ('{0}',{1})";

        //修改部門信息
        public const string SQL_UpdateDept = @"UPDATE DeptInfo SET DeptName='{1}',lastDeptID={2} WHERE DeptID='{0}'";

        //刪除部門
        public const string SQL_DeleteDept = @"DELETE DeptInfo WHERE DeptID='{0}'";

        //判斷部門是否存在
        public const string SQL_CheckDeptIsExists = @"SELECT DeptID FROM DeptInfo WHERE DeptID='{0}'";

        //是否存在用戶關聯到指定的部門
        public const string SQL_ExistUserByDeptID = @" SELECT DeptID FROM workuser WHERE DeptID='{0}' ";

        //部門名稱是否已存在
        public const string SQL_ExistNameByDeptID = @" SELECT DeptName FROM DeptInfo WHERE DeptName='{0}' ";

        //判斷該部門是否下還有子部門
        public const string SQL_ExistChildDept = @"select deptid from deptinfo where lastdeptid='{0}' ";

        #endregion

        #region 日志查看
        /// <summary>
        /// Lists log entries with user name, date, result and kind name. Both joins are inner
        /// joins, so an entry whose user or kind no longer exists is left out of the list rather
        /// than shown with blanks. The statement ends in WHERE 1=1 followed by spaces, so date,
        /// user or kind conditions can be appended with AND.
        /// </summary>
        public const string SQL_GetWorkLogInfo =
            @"select wl.worklogid 操作日志ID,wu.username 操作人,wl.logdate 操作時間,wl.result 操作結果,wk.KindName 操作類型
from worklog wl inner join workuser wu on wl.userid=wu.userid inner join WorkLogKind wk on wl.Kindid=wk.kindid Where 1=1  ";


        /// <summary>
        /// Returns every log kind's ID and name as a flat list that a caller can use to group or
        /// filter the log entries above. It has no ordering clause, so rows come back in whatever
        /// order the server chooses. The trailing WHERE 1=1 leaves room for appended conditions.
        /// </summary>
        public const string SQL_GetWorkLogAdvTree = @"select Kindid,kindName from worklogkind Where 1=1 ";

        #endregion

        #region 報廢原因設置

        /// <summary>
        /// Reads the ProductScrapReason history table, which lists the history ID, the reason code
        /// and the write date, unlike the single-row, insert and update strings in this region,
        /// which all work on the ScrapReason table. No join is made to ScrapReason, so the reason's
        /// name is not part of this result. The statement ends with WHERE 1=1 for appended filters.
        /// </summary>
        public const string SQL_GetScrapReasonInfo =
            @"select productscraphisid 產品報廢歷史編號,scrapreasonid 報廢原因代碼,writedate 寫入日期 from ProductScrapReason where 1=1 ";

        //獲取指定報廢原因信息
        public const string SQL_GetOneScrapReasonInfo =
            @"select ScrapReasonID,ScrapReasonName from ScrapReason where 1=1 and ScrapReasonID='{0}' ";


        //新建報廢原因
        public const string SQL_NewScrapReason = @"insert into ScrapReason (ScrapReasonName) values ('{0}')";


        //修改報廢原因
        public const string SQL_UpdateScrapReason =
            @"Update ScrapReason set ScrapReasonName='{0}' where ScrapReasonID='{1}' ";


        //刪除報廢原因
        public const string SQL_DeleteScrapReason = @"Delete ScrapReason where ScrapReasonID='{0}' ";


        //檢查指定報廢原因是否已存在
        public const string SQL_CheckScrapReasonIsExists =
            @"SELECT ScrapReasonID FROM ScrapReason WHERE ScrapReasonID='{0}' ";
        #endregion

        #region 小組管理
        /// <summary>
        /// Lists groups with their department names; the LEFT JOIN keeps groups whose DeptID has no
        /// department row. The forbid CASE tests only '0': that value maps to the first label, and
        /// every other value, including NULL, falls to the ELSE label. A group with a NULL forbid
        /// therefore shows the same label as one explicitly set to a non-zero value. WHERE 1=1
        /// allows appended filters.
        /// </summary>
        public const string SQL_GetGroupInfo =
            @"SELECT a.GroupID 小組ID,a.GroupName 小組名稱,a.DeptID 部門ID,b.DeptName 部門名稱,a.Remark 備注,case a.forbid when '0' then '否' else '是' end 是否禁用 FROM GroupInfo a LEFT JOIN DeptInfo b ON a.DeptID=b.DeptID WHERE 1=1 ";

        //獲取指定小組信息
        public const string SQL_GetOneGroupInfo = @"SELECT a.GroupID,a.GroupName,b.DeptID,b.DeptName,a.Remark, a.forbid FROM GroupInfo a LEFT JOIN DeptInfo b ON a.DeptID=b.DeptID WHERE a.GroupID='{0}'";

        //新建小組
        public const string SQL_NewGroup = @"INSERT INTO GroupInfo(GroupID,GroupName,DeptID,Remark,forbid) VALUES ('{0}','{1}','{2}','{3}','{4}')";

        //修改小組信息
        public const string SQL_UpdateGroup = @"UPDATE GroupInfo SET GroupName='{0}',DeptID='{1}',Remark='{2}',forbid='{3}' WHERE GroupID='{4}'";

        //刪除小組
        public const string SQL_DeleteGroup = @"DELETE GroupInfo WHERE GroupID='{0}'";

        //檢查小組是否已存在
        public const string SQL_CheckGroupIsExists = @"SELECT GroupID FROM GroupInfo WHERE GroupID='{0}'";
        #endregion

        #region 物項屬性

        //取得列表
        public const string SQL_GetMaterialAttribute = @"SELECT MaterialAttributeID AS 物項屬性ID,mu.UnitName AS 單位,Abbr AS 描述,CASE IsSuit WHEN N'0' THEN '否' WHEN N'1' THEN '是' ELSE '' END AS 是否套裝,
CASE MaterialSpecies WHEN 0 THEN '計量器具' WHEN 1 THEN '安全工具' WHEN 2 THEN '電氣工具' WHEN 3 THEN '普通工具' WHEN 4 THEN '專用工具' WHEN 5 THEN '消耗材料' WHEN 6 THEN '化學用品' WHEN 7 THEN '工具材料' WHEN 8 THEN '工具備件' ELSE '' END AS 物項種類,
CASE IsCheck WHEN N'0' THEN '否' WHEN N'1' THEN '是' ELSE '' END AS 是否檢定,
CASE IsMaintenance WHEN N'0' THEN '否' WHEN N'1' THEN '是' ELSE '' END AS 是否保養,
CASE PrintMode WHEN N'0' THEN '小' WHEN N'1' THEN '中' WHEN N'2' THEN '大' ELSE '' END AS 條碼打印方式,
CASE IsSN WHEN N'0' THEN '序列號管理' WHEN N'1' THEN '批次管理' WHEN N'2' THEN '編碼型號管理' ELSE '' END AS 管理方式,
CASE IsAuth WHEN N'0' THEN '需要授權' WHEN N'1' THEN '需要培訓' WHEN N'2' THEN '需要培訓和授權' ELSE '' END AS 培訓授權屬性
FROM MaterialAttribute ma LEFT JOIN MaterialUnit mu ON ma.MaterialUnit=mu.UnitID
WHERE 1=1 ";

        //取得單個數據
        public const string SQL_GetOneMaterialAttribute = @"SELECT * FROM MaterialAttribute WHERE MaterialAttributeID={0}";

        //根據物項類別ID取物項屬性信息
        public const string SQL_GetMaterialAttributeByMaterialKindID = @"SELECT ma.* FROM MaterialAttribute ma,MaterialKindInfo mk WHERE ma.MaterialAttributeID=mk.MaterialAttributeID AND mk.MaterialKindID=N'{0}'";

        //新建
        public const string SQL_NewMaterialAttribute = @"INSERT INTO MaterialAttribute(MaterialAttributeID,MaterialUnit,IsSuit,MaterialSpecies,IsMaintenance,PrintMode,IsSN,IsAuth,Abbr,IsCheck) VALUES({0},{1},N'{2}',{3},N'{4}',N'{5}',N'{6}',N'{7}',N'{8}',N'{9}')";

        //修改
        public const string SQL_UpdateMaterialAttribute = @"UPDATE MaterialAttribute SET MaterialUnit={0},IsSuit=N'{1}',MaterialSpecies={2},IsMaintenance=N'{3}',PrintMode=N'{4}',IsSN=N'{5}',IsAuth=N'{6}',Abbr=N'{7}',IsCheck=N'{8}' WHERE MaterialAttributeID={9}";

        //刪除
        public const string SQL_DeleteMaterialAttribute = @"DELETE FROM MaterialAttribute WHERE MaterialAttributeID={0}";

        //判斷數據是否存在
        public const string SQL_CheckMaterialAttributeIsExists = @"SELECT MaterialAttributeID FROM MaterialAttribute WHERE MaterialAttributeID={0}";

        #endregion

        #region 固定資產信息

        //取得列表
        public const string SQL_GetAssetInfo = @"Select m.MaterialCode 資產編號,m.MaterialName 資產名稱,m.MaterialUnit 單位,m.CostCenter 成本中心,m.Factory 工廠,m.CompanyCode 公司代碼,m.MaterialKind 資產類別,m.StockNo 存貨號,m.PurchaseDate 購置日期,m.DeathDate 不活動日期,m.UserName 使用人,m.Dept 使用部門,m.LicenseNo 執照牌號,
 case m.IsSystem when '0' then '系統資產' when '1' then '非系統資產' End 資產性質,m.SysFirstCost 資產原值,m.Depreciation 累計折舊,m.NetValue 凈值,Case m.EndFlag When '0' then '正常' when '1' then '停用' End 使用狀態,m.Memo 資產描述 from Material m ";

        //取得單個數據
        public const string SQL_GetOneAssetInfo = @"Select m.MaterialCode ,m.MaterialName ,m.MaterialUnit ,m.CostCenter ,m.Factory ,m.CompanyCode ,m.MaterialKind ,m.StockNo ,m.PurchaseDate ,m.DeathDate ,m.UserName ,m.Dept ,m.LicenseNo ,
 m.IsSystem,m.SysFirstCost ,m.Depreciation ,m.NetValue ,m.EndFlag ,m.Memo from Material m where m.MaterialCode ='{0}' ";

        //新建
        public const string SQL_NewAsset = @"Insert into Material(MaterialCode,MaterialName,MaterialUnit,CostCenter,Factory,CompanyCode,MaterialKind,StockNo,PurchaseDate,DeathDate,UserName,Dept,LicenseNo,IsSystem,SysFirstCost,Depreciation,NetValue,EndFlag,Memo) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}',{14},{15},{16},'{17}','{18}')";

        //修改
        public const string SQL_UpdateAsset = @"Update Material Set MaterialName='{1}',MaterialUnit='{2}',CostCenter='{3}',Factory='{4}',CompanyCode='{5}',MaterialKind='{6}',StockNo='{7}',PurchaseDate='{8}',DeathDate='{9}',UserName='{10}',Dept='{11}',LicenseNo='{12}',IsSystem='{13}',SysFirstCost={14},Depreciation={15},NetValue={16},EndFlag='{17}',Memo='{18}' where MaterialCode='{0}'";

        //刪除
        public const string SQL_DelAsset = @"Delete from Material where MaterialCode='{0}'";

        //檢驗是否存在
        public const string SQL_CheckAssetExists = @"Select MaterialCode from Material where MaterialCode='{0}'";

        //是否有盤點記錄
        public const string SQL_CheckAssetUsing = @"Select MaterialCode from MaterialPD where MaterialCode='{0}'";
        
        #endregion

        #region 倉庫管理

        //獲取列表
        public const string SQL_GetStockInfo =
            @"SELECT a.StockID AS 倉庫ID,a.Stock + ',' + a.ShortStockName + ',' + a.Stockname AS 倉庫名稱,a.Stock 工廠,a.ShortStockName AS 庫存地,b.deptname AS 部門名稱,a.Property AS 屬性 ,
wug.UserName AS 倉庫負責人,wug.UserCardID AS 倉庫負責人工卡號,a.DeptID AS 部門ID,bir.stockid as 上級倉庫ID,bir.stockname AS 上級倉庫名稱 FROM rStockInfo a with(nolock) left JOIN DeptInfo b with(nolock) ON a.DeptID=b.DeptID left JOIN rStockInfo bir with(nolock)
 ON a.Parentstockid=bir.StockID  LEFT JOIN WorkUser wug with(nolock) ON a.userid=wug.UserID WHERE a.Property is null or a.Property ='' or charindex('委外',a.Property)=0  ";

        /// <summary>
        /// Returns the stocks a user may reach through any identity. The subquery's LEFT JOIN
        /// behaves like an inner join, because the wui.userid test rejects rows with no matching
        /// identity. BaseIdentityRange rows that grant departments, groups or bill types leave
        /// Stockid NULL, and a NULL in an IN list never matches. IN also de-duplicates, so a stock
        /// granted through two identities appears once. Results are sorted by StockID.
        /// </summary>
        public const string SQL_GetStockInfoByUserID =
@"SELECT si.Stockid,si.StockName FROM rStockInfo si WHERE si.Stockid IN 
(SELECT bir.Stockid FROM BaseIdentityRange bir LEFT JOIN WorkUserIdentity wui ON bir.IdentityID=wui.IdentityID WHERE wui.userid='{0}') ORDER BY si.StockID";

        //取得單個數據
        public const string SQL_GetOneStockInfo =
        @"SELECT a.StockID 倉庫ID,a.Stockname 倉庫名稱,a.ShortStockName 簡稱,b.deptname 部門名稱,a.Property 屬性,
wug.UserName 倉庫負責人,wug.UserCardID 倉庫負責人工卡號,a.DeptID 部門ID,a.Stock 工廠代號 ,a.userid 倉庫負責人ID,bir.stockid 上級倉庫ID,bir.stockname 上級倉庫名稱 
FROM rStockInfo a LEFT JOIN DeptInfo b 
ON a.DeptID=b.DeptID LEFT JOIN WorkUser wug 
ON a.userid=wug.UserID left join rStockInfo bir ON  a.Parentstockid=bir.StockID WHERE a.StockID='{0}'";

        //新建
        public const string SQL_NewStockInfo = @"INSERT INTO rStockInfo(Stock,StockID,Stockname,ShortStockName,DeptID,Property,userid,ParentStockid) VALUES ({0},'{1}','{2}','{3}',{4},'{5}','{6}','{7}')";

        //修改
        public const string SQL_UpdateStockInfo = @"UPDATE rStockInfo SET Stockname='{1}',ShortStockName='{2}',DeptID={3},Property='{4}' ,userid='{5}' ,parentstockid='{6}' WHERE StockID='{0}'";

        //刪除
        public const string SQL_DeleteStockInfo = @"DELETE rStockInfo WHERE StockID='{0}'";

        //判斷數據是否存在
        public const string SQL_CheckStockInfoIsExists = @"SELECT StockID FROM rStockInfo WHERE StockID='{0}'";

        #endregion

        #region 儲位類型
        //取得列表
        public const string SQL_GetStockPositionKind = @"SELECT StockPositionKindID 類別ID,StockPositionKindName 類別名稱 FROM rStockPositionKind WITH(NOLOCK) WHERE 1=1 ";

        //取得單個數據
        public const string SQL_GetOneStockPositionKind = @"SELECT StockPositionKindID ,StockPositionKindName FROM rStockPositionKind WITH(NOLOCK) WHERE StockPositionKindID='{0}'";

        //新建
        public const string SQL_NewStockPositionKind = @"INSERT INTO rStockPositionKind(StockPositionKindName) VALUES('{0}')";

        //修改
        public const string SQL_UpdateStockPositionKind = @"UPDATE rStockPositionKind SET StockPositionKindName='{0}' WHERE StockPositionKindID='{1}'";

        //刪除
        public const string SQL_DeleteStockPositionKind = @"DELETE rStockPositionKind WHERE StockPositionKindID='{0}'";

        //判斷數據是否存在
        public const string SQL_StockPositionKindCheckIsExists = @"SELECT StockPositionKindID FROM rStockPositionKind WHERE StockPositionKindID='{0}'";
        #endregion

        #region 儲位管理
        //取得列表
        public const string SQL_GetStockPosition =
            @"SELECT sp.StockPositionID 儲位ID,sp.StockPositionName 儲位名稱,sp.StockArea 所屬區域,sp.PositionID 儲位位置編碼,di.deptname 部門,sp.StockID 倉庫編碼,si.StockName 倉庫名稱,STR(sp.StockContent,12,2) 存儲容量,STR(sp.AlStockContent,12,2) 已存儲容量,
CASE sp.DefaultFUN WHEN '0' THEN '正常儲位' WHEN '1' THEN '收貨默認儲位' WHEN '2' THEN '出庫默認儲位' WHEN '3' THEN '功能儲位' END 功能默認儲位,sp.Constituent 儲位管理人,sp.StockPositionKindID 儲位類型ID,spk.StockPositionKindName 儲位類型,sp.Remark 備注,wu.UserName 倉庫負責人,
si.userid 倉庫負責人ID,si.stock 工廠 FROM rStockPosition sp LEFT JOIN rStockInfo si ON sp.StockID=si.StockID LEFT JOIN rStockPositionKind spk ON sp.StockPositionKindID=spk.StockPositionKindID LEFT JOIN DeptInfo di ON si.DeptID=di.DeptID LEFT JOIN WorkUser wu ON si.userid=wu.UserID WHERE 1=1 ";

        //取得單個數據
        public const string SQL_GetOneStockPosition =
            @"SELECT sp.StockPositionID ,sp.StockPositionName ,sp.StockArea ,sp.PositionID,sp.StockID ,sp.StockContent ,sp.AlStockContent ,sp.DefaultFUN,sp.Constituent,sp.Remark,sp.StockPositionKindID, si.stockid,si.stockname,si.userid FROM rStockPosition sp left join rStockInfo si on sp.StockID=si.StockID where sp.StockPositionID='{0}'";

        //新建
        public const string SQL_NewStockPosition = @"INSERT INTO  rStockPosition (StockPositionID ,StockPositionName ,StockArea ,PositionID  ,StockID ,StockContent ,AlStockContent ,DefaultFUN,Constituent,Remark,StockPositionKindID ) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}',{10})";

        //修改
        public const string SQL_UpdateStockPosition = @"UPDATE  rStockPosition set StockPositionName='{0}' ,StockArea ='{1}',PositionID ='{2}' ,StockContent='{4}' ,AlStockContent='{5}' ,DefaultFUN='{6}',Constituent='{7}',Remark='{8}',StockPositionKindID={10}  WHERE StockPositionID='{9}' And StockID='{3}' ";

        //刪除
        public const string SQL_DeleteStockPosition = @"DELETE rStockPosition WHERE StockPositionID='{0}' And StockID='{1}'";

        //判斷數據是否存在
        public const string SQL_CheckStockPositionIsExists = @"SELECT StockPositionID FROM RStockPosition WHERE StockPositionID='{0}'";
        #endregion

        #region 生產車間信息

        //取得列表
        public const string SQL_GetLSWorkshop =
            @"SELECT cws.LSPWID 車間編號,cws.PWName 車間名稱,cws.DutyName 車間負責人,cws.ParentID 上級車間編號,pws.PWName 上級車間名稱,CASE cws.State WHEN 0 THEN '最底層生產線' ELSE '下面還有所屬車間' END 狀態,cws.Remark 備注 FROM LSWorkshop cws LEFT JOIN LSWorkshop pws ON cws.ParentID = pws.LSPWID WHERE 1=1 ";

        //取得單個數據
        public const string SQL_GetOneLSWorkshop = @"SELECT cws.LSPWID ,cws.PWName ,cws.DutyName ,cws.ParentID ,cws.State ,cws.Remark,pws.PWName ParentPWName FROM LSWorkshop cws LEFT JOIN LSWorkshop pws ON cws.ParentID = pws.LSPWID WHERE cws.LSPWID='{0}'";

        //新建
        public const string SQL_NewLSWorkshop = @"INSERT INTO LSWorkshop(LSPWID ,PWName ,DutyName ,ParentID ,State ,Remark) VALUES('{0}','{1}','{2}',{3},'{4}','{5}')";

        //修改
        public const string SQL_UpdateLSWorkshop = @"UPDATE LSWorkshop SET PWName ='{0}' ,DutyName ='{1}' ,ParentID ={2} ,State ='{3}',Remark ='{4}' WHERE LSPWID='{5}'";

        //刪除
        public const string SQL_DeleteLSWorkshop = @"DELETE LSWorkshop WHERE LSPWID='{0}'";

        //判斷數據是否存在
        public const string SQL_LSWorkshopCheckIsExists = @"SELECT LSPWID FROM LSWorkshop WHERE LSPWID='{0}'";

        #endregion

        #region 生產線信息

        //取得列表
        public const string SQL_GetLSLine =
            @"SELECT LS.LSPLineID 產線代碼,LS.LineName 產線名稱,LS.DutyName 產線負責人,LS.LSPWID 車間編號,WS.PWName 車間名稱,CASE LS.State WHEN 0 THEN  '最底層生產線' ELSE '下面還有所屬產線' END 產線狀態,LS.Remark 備注 FROM LSLine LS INNER JOIN LSWorkshop WS ON LS.LSPWID = WS.LSPWID  WHERE 1=1 ";

        //取得單個數據
        public const string SQL_GetOneLSLine = @"SELECT m.LSPLineID ,m.LineName ,m.DutyName ,m.LSPWID ,m.State ,m.Remark,WS.PWNAME  FROM LSLine m INNER JOIN LSWorkshop WS ON m.LSPWID = WS.LSPWID WHERE m.LSPLineID='{0}'";

        //新建
        public const string SQL_NewLSLine = @"INSERT INTO LSLine(LSPLineID ,LineName ,DutyName ,LSPWID ,State ,Remark) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')";

        //修改
        public const string SQL_UpdateLSLine = @"UPDATE LSLine SET LineName ='{0}' ,DutyName ='{1}' ,LSPWID ='{2}' ,State ='{3}',Remark ='{4}' WHERE LSPLineID='{5}'";

        //刪除
        public const string SQL_DeleteLSLine = @"DELETE LSLine WHERE LSPLineID='{0}'";

        //判斷數據是否存在
        public const string SQL_LSLineCheckIsExists = @"SELECT LSPLineID FROM LSLine WHERE LSPLineID='{0}'";

        #endregion

        #region 工藝路線信息

        //取得列表
        public const string SQL_GetWorkflow = @"SELECT wf.WorkFlowID 工藝路線代碼,wf.WorkflowName 工藝路線名稱,wf.MaterialCode 工藝物料對應關系,wf.CreateUser 創建人,wf.CreateDate 創建時間 FROM Workflow wf ";

        //取得單個數據
        public const string SQL_GetOneWorkflow = @"Select WorkFlowID,WOrkFlowName,MaterialCode,CreateUser,CreateDate from WorkFlow where WorkFlowID={0}";

        //新建
        public const string SQL_NewWorkflow = @"Insert into WorkFlow(WOrkFlowName,MaterialCode,CreateUser,CreateDate) values('{0}','{1}','{2}',getdate())";

        //修改
        public const string SQL_UpdateWorkflow = @"Update WorkFlow Set WorkFlowName='{1}',MaterialCode='{2}',CreateUser='{3}',CreateDate=getdate() where WorkFlowID='{0}'";

        //刪除
        public const string SQL_DeleteWorkflow = @"DELETE Workflow WHERE WorkFlowID='{0}'";

        //判斷數據是否存在
        public const string SQL_WorkflowCheckIsExists = @"SELECT WorkFlowID FROM Workflow WHERE WorkFlowID='{0}'";

        //檢測是否被使用
        public const string SQL_CheckWorkflowUsing = @"Select WorkFlowID from WorkflowDetail where WorkFlowID='{0}'";

        //根據工位名稱獲取工位ID
        public const string SQL_GetWorkPositonKindID = @"Select WorkStationKindID from WorkStationKind where WorkStationKindName='{0}'";

        //新建工藝路線明细
        public const string SQL_NewWorkflowDetail = @"INSERT INTO WorkflowDetail(WorkFlowID ,WorkStationKindID,CheckNext,ISend) VALUES({0},'{1}','{2}','{3}')";
        
        /// <summary>
        /// Stores one node's X and Y position for a workflow's station kind, presumably for drawing
        /// the flow. The workflow ID {0} and the coordinates {2} and {3} are unquoted, so they must
        /// be supplied as numeric literals; only the station kind {1} is quoted. One row is written
        /// per call, and the statement itself does not prevent two positions for the same node.
        /// </summary>
        public const string SQL_NewWorkFlowDetailPositon = @"INSERT INTO WorkFlowDetailPositon(WorkFlowid,WorkStationKindID,Position_X,Position_Y) values({0},'{1}',{2},{3})";

        /// <summary>
        /// Records one connection between two station kinds within workflow {0}, one row per call.
        /// The two kinds are stored in separate columns in the order the caller supplies them, so
        /// that order is what the row records about which station comes first. The workflow ID is
        /// unquoted and must be numeric; the two kind IDs are quoted text.
        /// </summary>
        public const string SQL_NewWorkStationConnect = @"INSERT INTO WorkStationConnect(WorkFlowid,WorkStationKindID1,WorkStationKindID2) values({0},'{1}','{2}')";

        //根據工藝路線ID獲取工位列表
        public const string SQL_GetWorkFlowList = @"Select wfd.WorkStationKindID,WorkStationKindName from WorkflowDetail wfd,WorkStationKind wsk where wfd.WorkStationKindID=wsk.WorkStationKindID and wfd.WorkFlowID={0} ";
        //獲取前置站信息
        public const string SQL_GetWorkProcessStation = @"Select CheckNext,ISend,WorkFlowID,WorkStationKindID from WorkflowDetail where WorkFlowID={0} and WorkStationKindID='{1}'";
        //修改工藝路線明細
        public const string SQL_UpdateWorkflowDetail = @"UPDATE WorkflowDetail SET OrderList ='{0}',CheckNext='{1}',ISend='{2}' WHERE WorkFlowID='{3}'";

        /// <summary>
        /// 刪除工藝路線明細部份
        /// </summary>
        public const string SQL_DeleteWorkflowDetail = @"DELETE WorkflowDetail WHERE WorkFlowID='{0}' And WorkStationID = '{1}'";

        /// <summary>
        /// 判斷工藝路線明細是否存在
        /// </summary>
        public const string SQL_WorkflowDetailCheckIsExists = @"SELECT WorkFlowID FROM WorkflowDetail WHERE WorkFlowID='{0}' And WorkStationID = '{1}'";

        #endregion
        #region 不良分類信息

        //取得列表
        public const string SQL_GetBugKindInfo =
            @"SELECT bki.BugKindID 編號,bc.BugCatalogName 目錄名稱,bki.BugKindName 名稱,bki.BugKindName_En 英文名稱,Case bki.IsScrap WHEN '1' THEN '是' ELSE '否' END 是否報廢代碼,bki.MneMonic 助記符,bki.Remark 備注 FROM BugKindInfo bki WITH (NOLOCK) LEFT JOIN BugCatlog bc ON bki.BugCatalogID =bc.BugCatalogID WHERE 1=1 ";

        //取得單個數據
        public const string SQL_GetOneBugKindInfo =
            @"SELECT BugKindID,BugCatalogID,BugKindName,BugKindName_En,IsScrap,MneMonic,Remark FROM BugKindInfo WITH (NOLOCK) WHERE 1=1 AND BugKindID='{0}'";

        //新建
        public const string SQL_NewBugKind = @"Insert into BugKindInfo(BugKindID,BugCatalogID,BugKindName,BugKindName_En,IsScrap,MneMonic,Remark) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";

        //修改
        public const string SQL_UpdateBugKind = @"Update BugKindInfo SET BugCatalogID='{1}',BugKindName='{2}',BugKindName_En='{3}',IsScrap='{4}',MneMonic='{5}',Remark='{6}' WHERE BugKindID='{0}'";

        //刪除
        public const string SQL_DeleteBugKind = @"DELETE BugKindInfo WHERE BugKindID='{0}'";

        //判斷數據是否存在
        public const string SQL_CheckBugKindIsExists = @"SELECT BugKindID FROM BugKindInfo WHERE BugKindID='{0}'";
        //獲取缺陷種類目錄
        public const string SQL_GetBugCatlogData = @"SELECT BugCatalogID,BugCatalogName FROM BugCatlog WITH (NOLOCK) WHERE 1=1 ";
        #endregion

        #region 缺陷代碼

        //取得列表
        public const string SQL_GetBugInfo =
            @"Select bi.BugID 缺陷代碼編號,bi.BugName 缺陷代碼名稱,bc.BugCatalogName+'->'+bki.BugKindName 缺陷代碼種類,bi.BugKindID 缺陷代碼種類編號,bi.Mnemonic 助記符,bi.Remark 備注  from BugInfo bi,BugKindInfo bki,BugCatlog bc where bi.BugKindID=bki.BugKindID and bki.BugCatalogID=bc.BugCatalogID";

        /// <summary>
        /// Returns every BugInfo column plus the kind name for one bug ID. The comma join is an
        /// inner join, so a bug whose BugKindID matches no BugKindInfo row returns no row at all,
        /// even though the bug itself exists. Because of bi.*, new columns added to BugInfo appear
        /// in this result automatically.
        /// </summary>
        public const string SQL_GetOneBugInfo = @"select bi.*,bki.BugKindName from BugInfo bi,BugKindInfo bki where bi.BugKindID=bki.BugKindID and bi.BugID='{0}'";


        //新建
        public const string SQL_NewBug = @"Insert into BugInfo(BugID,BugName,BugKindID,Mnemonic,Remark) values('{0}','{1}','{2}','{3}','{4}')";

        //修改
        public const string SQL_UpdateBug =
            @"Update BugInfo Set BugName='{1}',BugKindID='{2}', Mnemonic='{3}',Remark='{4}' where BugID='{0}'";

        //刪除
        public const string SQL_DeleteBug = @"Delete BugInfo where BugID='{0}'";

        //判斷數據是否存在
        public const string SQL_CheckBugIsExists = @"Select BugID From BugInfo where BugID='{0}'";

        #endregion

        #region 缺陷原因
        //取得列表
        public const string SQL_GetFaultInfo = @"select fi.FaultID 原因ID,fi.FaultTypeID 大類ID,ft.FaultTypeIDName 原因大類名稱,fi.FaultName 不良原因名稱,fi.Remark 描述 from rFaultInfo fi,rFaultType ft where fi.FaultTypeID=ft.FaultTypeID ";

        /// <summary>
        /// Reads one fault by ID without joining rFaultType, so it returns the type ID but not the
        /// type name. The list query above, which uses an inner join, would drop a fault whose type
        /// row is missing, but this query still returns such a fault. Zero rows means the fault ID
        /// does not exist.
        /// </summary>
        public const string SQL_GetOneFaultInfo = @"select fi.FaultID ,fi.FaultTypeID ,fi.FaultName ,fi.Remark from rFaultInfo fi where fi.FaultID='{0}'";

        //新建不良原因信息
        public const string SQL_NewFaultInfo = @"Insert into rFaultInfo(FaultID,FaultName,FaultTypeID,Remark) values('{0}','{1}','{2}','{3}')";


        //修改不良原因信息
        public const string SQL_UpdateFaultInfo = @"Update rFaultInfo Set FaultName='{1}',FaultTypeID='{2}',Remark='{3}' where FaultID='{0}'";

        //刪除不良原因信息
        public const string SQL_DeleteFaultInfo = @"Delete from rFaultInfo where FaultID='{0}'";

        //檢查不良原因信息是否存在
        public const string SQL_CheckFaultInfoIsExists = @"Select FaultID from rFaultInfo where FaultID='{0}'";

        //檢查不良原因對象是否正在使用
        public const string SQL_CheckFaultInfoUsing = @"";

        //獲取不良原因大類列表
        public const string SQL_GetFaultTypeList = @"Select FaultTypeID,FaultTypeIDName,Remark from rFaultType where 1=1 ";

        #endregion

        #region 供應商/客戶管理

        //獲取供應商/客戶列表
        public const string SQL_GetCustomerInfo =
            @"SELECT CompanyCode 公司編號,CompanyName 公司名稱,ShortName 簡稱,Phone 電話號碼,[Address] 地址,case custtype when '0' then '客戶' else '供應商' end 類別,Remark 備注 FROM CompanyInfo WHERE 1=1  ";

        //取得單個數據
        public const string SQL_GetOneCustomerInfo = @"SELECT CompanyCode,CompanyName,ShortName,Phone,[Address],custtype,Remark FROM CompanyInfo where CompanyCode='{0}' ";

        //新建
        public const string SQL_NewCustomerInfo = @"INSERT INTO CompanyInfo (CompanyCode,CompanyName,ShortName,Phone,[Address],custtype,Remark) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";

        //刪除
        public const string SQL_DeleteCustomerInfo = @"DELETE CompanyInfo WHERE CompanyCode='{0}'";

        //修改供應商/客戶
        public const string SQL_UpdateCustomerInfo = @"UPDATE CompanyInfo SET CompanyName='{1}',ShortName='{2}',Phone='{3}',[Address]='{4}',custtype='{5}',Remark='{6}' WHERE CompanyCode='{0}' ";

        //判斷指定供應商/客戶信息是否存在
        public const string SQL_SupplierIsExists = @"SELECT SupplierInfoID FROM SupplierInfo WHERE SupplierInfoID={0}";

        /// <summary>
        /// Produces one row per distinct custtype value, each carrying only a label. The CASE
        /// labels '0' one way and every other value, including NULL, the other way. Example:
        /// custtype values '0', '1' and '2' give three rows, two of which carry the same second
        /// label. The WHERE 1=1 placed before GROUP BY allows filters to be inserted before the
        /// grouping.
        /// </summary>
        public const string SQL_GetAdvTCustomerInfo =
            @"SELECT case custtype when '0' then '客戶' else '供應商' end 類別 FROM CompanyInfo WHERE 1=1  group by custtype ";
        
        
        

        #endregion


        #region 系統配置參數管理
        /// <summary>
        /// Reads one setting's value and remark by key. KeyID {0} is unquoted, so it must be
        /// numeric text; a missing key returns zero rows. This is the same lookup the name suggests
        /// a settings reader would repeat, returning only the two columns it needs rather than the
        /// whole row.
        /// </summary>
        public const string CON_SQL_GetKeyValue = @"SELECT KeyValue,Remark FROM SettingInfo WHERE KeyID={0}";
        //查詢所有配置項目的配置信息
        public const string SQL_GetSettingInfo = @"SELECT KeyID 配置項編號,KeyValue 鍵值,Remark 名稱,ItemKind 配置類別,ParentItemKind 上級配置類別 FROM SettingInfo WHERE 1=1  ";

        //獲取指定配置項目的配置信息
        public const string SQL_GetOneSettingInfo = @"SELECT * FROM SettingInfo WHERE KeyID={0}";

        //新增配置信息
        public const string SQL_NewSetting = @"INSERT INTO SettingInfo(KeyValue,Remark,ItemKind,ParentItemKind) VALUES('{0}','{1}','{2}','{3}')";

        //刪除配置信息
        public const string SQL_DeleteSetting = @"DELETE SettingInfo WHERE KeyID={0}";

        //獲取配置配置管理
        public const string SQL_GetSettingInfoAdvTree =
                    @"select min(keyid) id ,itemkind,parentitemkind from settinginfo where 1=1 group by parentitemkind,itemkind order by id ";
        //修改配置信息
        public const string SQL_UpdateSetting = @"UPDATE SettingInfo SET KeyValue='{1}',Remark='{2}',ItemKind='{3}',ParentItemKind='{4}' WHERE KeyID={0}";

        /// <summary>
        /// Updates only KeyValue, leaving Remark and both kind columns unchanged. It keeps
        /// SQL_UpdateSetting's numbering, with {0} as the numeric key and {1} as the new value, so
        /// the same first two arguments work with both strings. A key that does not exist updates
        /// zero rows and raises no error.
        /// </summary>
        public const string SQL_UpdateSetting_Simple = @"UPDATE SettingInfo set KeyValue='{1}' WHERE KeyID={0}";




        //查看是否存在下级配置
        public const string SQL_ExistsSubSetting =
            @"select KeyID from settinginfo where 1=1 and parentitemkind='{0}' ";

        /// <summary>
        /// Finds settings whose ItemKind equals {0}. It is the counterpart of SQL_ExistsSubSetting,
        /// which searches ParentItemKind instead, so together they check a kind both as a child and
        /// as a parent. Any returned row means at least one setting uses that kind as its own kind.
        /// </summary>
        public const string SQL_NoParentSetting =
                    @"select KeyID from settinginfo where 1=1 and ItemKind='{0}' ";


        //獲取上级配置类型
        public const string SQL_GetParentKindSettingInfo =
            @"select min(keyid) id,ParentItemKind from settinginfo group by ParentItemKind order by id ";

        //檢查配置信息是否存在
        public const string SQL_CheckSettingIsExists = @"SELECT KeyID FROM SettingInfo WHERE KeyID={0}";

        #endregion

        #region 生产设备类型管理

        //取得列表
        public const string SQL_GetProductionEquipInfo =
            @"select mi.MachineID 設備編號,mi.Machinename 設備名稱,mi.MneMonic 助記符, mki.MachineKindName 設備類型,mi.WorkStationID 工位編號,wsi.WorkStationName 工位名稱,mi.Remark 備注 from MachineInfo mi inner join MachineKindInfo mki on mi.MachineKindID=mki.MachineKindID left join WorkStationInfo wsi on mi.WorkStationID=wsi.WorkStationID Where 1=1";

        //取得单个数据
        public const string SQL_GetOneProductionEquipInfoInfo =
            @"select mi.MachineID,mi.Machinename,mi.MneMonic,mi.MachineKindID,mi.WorkStationID,mi.Remark from MachineInfo mi Where 1=1 And mi.MachineID ='{0}'";

        //新建
        public const string SQL_NewProductionEquip =
            @"insert into MachineInfo (Machinename,MneMonic,MachineKindID,WorkStationID,Remark) values('{0}','{1}','{2}','{3}','{4}')";

        //修改
        public const string SQL_UpdateProductionEquip =
            @"update MachineInfo set Machinename='{1}',MneMonic='{2}',MachineKindID='{3}',WorkStationID='{4}',Remark='{5}' where MachineID='{0}'";

        //删除
        public const string SQL_DeleteProductionEquip = @"Delete MachineInfo where MachineID='{0}' ";

        //判断数据是否存在
        public const string SQL_CheckProductionEquipIsExists = @"select MachineID  from MachineInfo where MachineID='{0}' ";
        //获取设备类型数据
        public const string SQL_GetMachineKindData =
            @"select machinekindid 設備編號,machinekindname 設備名稱 from MachineKindInfo ";

        //获取工位类型数据
        public const string SQL_GetWorkStationData =
            @"select machinekindid 設備編號,machinekindname 設備名稱 from MachineKindInfo ";
        #endregion
        #region 常规报表查询

        //安全庫存預警報表
        public const string SQL_GetSafeStockWarnig = @"SELECT * FROM 
( SELECT si.Stock 工廠,mp.MaterialCode 料號,mi.MaterialName 物料描述,mi.MaterialType 物料規格,sum(mp.StorageNum) 當前庫存數量,mi.SafetyStock 安全庫存,mi.UnitName 單位
FROM rMaterialPosition mp LEFT JOIN rMaterialInfo mi ON mp.MaterialCode = mi.MaterialCode LEFT JOIN rStockInfo si ON si.StockID = mp.StockID Group by si.Stock ,mp.MaterialCode,mi.MaterialName,mi.MaterialType,mi.SafetyStock,mi.UnitName
) M WHERE  當前庫存數量 < 安全庫存 ";

        //效期預警報表
        public const string SQL_GetQuanlityWarnig = @"SELECT si.Stock 工廠,mp.MaterialCode 料號,mi.MaterialName 物料描述,mi.MaterialType 物料規格,sum(mp.StorageNum) 當前庫存數量,mi.UnitName 單位,mb.QCDATE 保質日期,mb.AlartDate 報警日期,mi.alarmDay 預警天數
FROM rMaterialPosition mp LEFT JOIN rMaterialBarCode mb ON mp.MaterialCodeID = mb.MaterialCodeID LEFT JOIN rMaterialInfo mi ON mp.MaterialCode = mi.MaterialCode LEFT JOIN rStockInfo si ON si.StockID = mp.StockID WHERE  datediff(dd,mb.AlartDate,mb.QCDATE)  <= mi.alarmDay Group by si.Stock ,mp.MaterialCode,mi.MaterialName,mi.MaterialType,mi.UnitName,mb.QCDATE,mb.AlartDate,mi.alarmDay ";

        //質檢接收統計表
        public const string SQL_GetReceivingMasterData = @"
SELECT DISTINCT sb.StockBillID 單號,sb.SPO 采購PO,sb.ProviderSN 供應商號,sb.Provider 供應商,sb.CERP 憑證號,sb.VoucherYear 憑證年度,sb.GetBillDate 單據日期,sb.BillTypeID 單據類型ID,bt.BillTypeName 單據類型,
si.Stock  工廠,sb.StockID 倉庫,si.ShortStockName SAP倉庫,cwu.UserName 創建人員,sb.CreateDate 創建日期,wu.UserName 審核人員,sb.AuditingDate 審核日期,CASE sb.IsCheck WHEN 1 THEN '審核通過' WHEN 2 THEN '審核不通過' WHEN 3 THEN '質檢中' WHEN 4 THEN '質檢完成' WHEN 9 THEN '巳作廢' END 審核狀態 FROM
rStockBill sb WITH(NOLOCK) 
LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rBillType bt WITH(NOLOCK) ON sb.BillTypeID = bt.BillTypeID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = sbi.SStockID
LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID 
LEFT JOIN WorkUser cwu WITH(NOLOCK) ON cwu.UserID = sb.CreateUserID
WHERE sb.BillTypeID IN('02','48') ";

        //質檢接收統計明細表
        public const string SQL_GetReceivingDetailsData = @"
SELECT DISTINCT sb.StockBillID 收貨單號,mp.MaterialCode 料號,mp.BatchSN 批次,mp.MaterialCodeID 物料條碼,sbi.BillNum 收貨數量,
mp.StockID 倉庫編碼,si.ShortStockName SAP倉庫,mp.StockPositionID 貨架編碼,CASE mp.MStats WHEN 0 THEN '非限制' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON pbi.StockBillInfoID = sbi.StockBillInfoID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID 
LEFT JOIN rMaterialPosition mp WITH(NOLOCK) ON mp.Materialcode = pbi.Materialcode And mp.MaterialCodeID = pbi.MaterialCodeID And mp.STOCKID = pbi.StockID And mp.StockPositionID = pbi.StockPositionID
WHERE sb.StockBillID ='{0}'";

//質檢接未檢明細表
        public const string SQL_GetReceivingNOTInspectionData = @"
SELECT sb.StockBillID 收貨單號,sbi.SourceBillNo 條碼源單 ,mp.MaterialCode 料號,mp.BatchSN 批次,mp.MaterialCodeID 物料條碼,sbi.BillNum 收貨數量,IsNull(Insp.檢驗數量,0) 檢驗數量,sbi.BillNum - IsNull(Insp.檢驗數量,0) 未檢驗數量,
mp.StockID 倉庫編碼,si.ShortStockName SAP倉庫,mp.StockPositionID 貨架編碼,CASE mp.MStats WHEN 0 THEN '非限制' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON pbi.StockBillInfoID = sbi.StockBillInfoID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID 
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
LEFT JOIN rMaterialPosition mp WITH(NOLOCK) ON mp.Materialcode = pbi.Materialcode And mp.MaterialCodeID = pbi.MaterialCodeID And mp.STOCKID = pbi.StockID And mp.StockPositionID = pbi.StockPositionID
LEFT JOIN (
        SELECT 
        sbi.SourceBillNo,pbi.MaterialCode ,pbi.MaterialCodeID ,Sum(IsNull(pbi.PickNum,0)) 檢驗數量, pbi.StockID  ,pbi.StockPositionID
        FROM rStockBill sb WITH(NOLOCK) 
        LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
        LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON pbi.StockBillInfoID = sbi.StockBillInfoID 
        LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID 
        LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
        LEFT JOIN rMaterialPosition mp WITH(NOLOCK) ON mp.Materialcode = pbi.Materialcode And mp.MaterialCodeID = pbi.MaterialCodeID And mp.STOCKID = pbi.StockID And mp.StockPositionID = pbi.StockPositionID
        WHERE sb.BillTypeID = '04'
        GROUP BY sbi.SourceBillNo ,pbi.MaterialCode ,pbi.MaterialCodeID , pbi.StockID  ,pbi.StockPositionID ) Insp ON sb.StockBillID = Insp.SourceBillNo And pbi.MaterialCode = Insp.MaterialCode And pbi.MaterialCodeID = Insp.MaterialCodeID And pbi.StockID = Insp.StockID And pbi.StockPositionID = Insp.StockPositionID
WHERE sb.StockBillID ='{0}' And sbi.BillNum - IsNull(Insp.檢驗數量,0) > 0 ";

        //質檢統計明細表
        public const string SQL_GetReceivingInspectionData = @"
SELECT DISTINCT sb.StockBillID 收貨單號,sbi.SourceBillNo 條碼源單 ,mp.MaterialCode 料號,mp.BatchSN 批次,mp.MaterialCodeID 物料條碼,sbi.BillNum 收貨數量,
pbi.PickNum 檢驗數量,mp.StockID 倉庫編碼,si.ShortStockName SAP倉庫,mp.StockPositionID 貨架編碼, CASE 
 pbi.MSTATUS WHEN 0 THEN '質檢合格' WHEN 1 THEN '質檢不合格'  END 質檢標記,
CASE mp.MStats WHEN 0 THEN '非限制' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON pbi.StockBillInfoID = sbi.StockBillInfoID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID 
LEFT JOIN rMaterialPosition mp WITH(NOLOCK) ON mp.Materialcode = pbi.Materialcode And mp.MaterialCodeID = pbi.MaterialCodeID And mp.STOCKID = pbi.StockID And mp.StockPositionID = pbi.StockPositionID
WHERE sb.StockBillID ='{0}' And sb.BillTypeID IN ('04')
And mp.MStats IN(0,3,1,5)";

//質檢合格明細表
        public const string SQL_GetReceivingInspectionPassData = @"SELECT 
sbi.SourceBillNo 檢驗單號,pbi.MaterialCode 料號,pbi.MaterialCodeID 物料條碼 ,Sum(IsNull(pbi.PickNum,0)) 檢驗數量, pbi.StockID 倉庫編號 ,pbi.StockPositionID 貨架編號,wu.UserName 檢驗人員,sb.CreateDate 檢驗日期
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON pbi.StockBillInfoID = sbi.StockBillInfoID 
LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
WHERE sb.BillTypeID = '04' And pbi.MStatus = 0 {0}
GROUP BY sbi.SourceBillNo ,pbi.MaterialCode ,pbi.MaterialCodeID , pbi.StockID  ,pbi.StockPositionID ,wu.UserName,sb.CreateDate ";

//質檢不合格明細表
        public const string SQL_GetReceivingInspectionNoPassData = @"SELECT 
sbi.SourceBillNo 檢驗單號,pbi.MaterialCode 料號,pbi.MaterialCodeID 物料條碼 ,Sum(IsNull(pbi.PickNum,0)) 檢驗數量, pbi.StockID 倉庫編號 ,pbi.StockPositionID 貨架編號,wu.UserName 檢驗人員,sb.CreateDate 檢驗日期
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON pbi.StockBillInfoID = sbi.StockBillInfoID 
LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
WHERE sb.BillTypeID = '04' And pbi.MStatus = 1 {0}
GROUP BY sbi.SourceBillNo ,pbi.MaterialCode ,pbi.MaterialCodeID , pbi.StockID  ,pbi.StockPositionID ,wu.UserName,sb.CreateDate ";

        /// <summary>
        /// Lists items on one receiving bill {0} still awaiting inspection: bill type '02' or '48',
        /// IsCheck 0 to 3, position status '2' or '4', and a positive stock quantity. The joins are
        /// LEFT JOINs, but the WHERE tests on mp columns reject rows with no matching position, so
        /// the result behaves like inner joins. Positions are matched on barcode and shelf only,
        /// not on StockID. Rows are ordered by purchase order.
        /// </summary>
        public const string SQL_GetPDAWaitingInspectionData = @"
SELECT 
mp.MaterialCode 料號,mp.BatchSN 批次,mp.StorageNum 未檢驗數量,mp.StockID 倉庫,mp.StockPositionID 貨架,mp.MaterialCodeID 物料條碼, 
sb.SPO 采購PO,sb.StockBillID 單號,sb.ProviderSN 供應商號,sb.Provider 供應商,mp.MStats 狀態
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON sbi.StockBillInfoID = pbi.StockBillInfoID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID 
LEFT JOIN rMaterialPosition mp WITH(NOLOCK) ON mp.MaterialCodeID = pbi.MaterialCodeID And mp.StockPositionID = pbi.StockPositionID
WHERE sb.StockBillID ='{0}' And sb.BillTypeID IN('02','48') And sb.IsCheck IN (0,1,2,3) And mp.MStats IN ('2','4')
And mp.StorageNum > 0
ORDER BY sb.SPO ";

        //根據憑證號查詢檢驗庫存
        public const string SQL_GetInspectionStockData = @"
SELECT 
sb.ERPPO 憑證號, mp.MaterialCode 料號,mi.MaterialName 物料描述,mp.BatchSN 批次,si.Stock 工廠,si.ShortStockName 庫存地,
mp.StockID 倉庫, mp.MStats 狀態ID,CASE mp.MStats WHEN 2 THEN '質檢' WHEN 4 THEN '寄售質檢' END 狀態,mp.StorageNum 檢驗數量,
mp.StockPositionID 貨架 ,mp.MaterialCodeID 物料條碼,sb.VoucherYear 憑證年度,mi.UnitName 單位,mp.StockPositionID 源貨架,
sb.ProviderSN 供應商,sb.StockBillID 單據號,mb.BatchSN SAP批次,mp.StorageNum 庫存數量
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON sbi.StockBillInfoID = pbi.StockBillInfoID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID 
LEFT JOIN rMaterialPosition mp WITH(NOLOCK) ON mp.MaterialCodeID = pbi.MaterialCodeID 
LEFT JOIN rMaterialBarCode mb WITH(NOLOCK) ON mb.MaterialCodeID = pbi.MaterialCodeID 
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON mi.MaterialCode = pbi.MaterialCode  And mp.StockPositionID = pbi.StockPositionID
WHERE 1 = 1 {0} And mp.MStats IN ('2','4')
And mp.StorageNum > 0 ORDER BY mp.MaterialCode,mp.BatchSN ";

//根據工廠查詢檢驗庫存
        public const string SQL_GetInspectionStockDataByFactory = @"
SELECT 
'' 憑證號, mp.MaterialCode 料號,mi.MaterialName 物料描述,mp.BatchSN 批次,si.Stock 工廠,si.ShortStockName 庫存地,
mp.StockID 倉庫, mp.MStats 狀態ID,CASE mp.MStats WHEN 2 THEN '質檢' WHEN 4 THEN '寄售質檢' END 狀態,mp.StorageNum 檢驗數量,
mp.StockPositionID 貨架 ,mp.MaterialCodeID 物料條碼, '' 憑證年度,mi.UnitName 單位,mp.StockPositionID 源貨架,
'' 供應商,'' 單據號,mb.BatchSN SAP批次,mp.StorageNum 庫存數量
FROM rMaterialPosition mp WITH(NOLOCK) 
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON mi.MaterialCode = mp.MaterialCode 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = mp.STOCKID 
LEFT JOIN rMaterialBarCode mb WITH(NOLOCK) ON mb.MaterialCodeID = mp.MaterialCodeID 
WHERE 1 = 1 {0} And mp.MStats IN ('2','4')
And mp.StorageNum > 0 ORDER BY mp.MaterialCode,mp.BatchSN ";


        //根據憑證號查詢未上架數據
        public const string SQL_GetNOTStockInData = @"
SELECT sb.ERPPO SAP憑證號,sbi.ERPSN 批號,sb.StockBillID 收貨單號,sb.GetBillDate 單據日期,pbi.MaterialCode 料號,pbi.MaterialCodeID 物料條碼,GRN.收貨數量,
pbi.PickNum 質檢合格數量,GRN.收貨數量 - IsNull(pbi.PickNum,0) 質檢不合格數量,StockIn.上架數量,pbi.PickNum - StockIn.上架數量 未上架數量,pbi.StockID 倉庫編碼,si.StockName 倉庫名稱,
pbi.StockPositionID 貨架編碼,sp.StockPositionName 貨架名稱,sb.Provider 供應商,cwu.UserName 創建人員,sb.CreateDate 創建日期,wu.UserName 審核人員,sb.AuditingDate 審核日期,
CASE sb.IsCheck WHEN 1 THEN '審核通過' ELSE '審核不通過' END 審核狀態
FROM rStockBill sb WITH(NOLOCK) 
INNER JOIN  rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID
LEFT JOIN rPickStockInfo psi WITH(NOLOCK) ON sb.StockBillID = psi.StockBillID
LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON psi.PickBillID = pbi.PickBillID And pbi.StockBillInfoID = sbi.StockBillInfoID  
LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID 
LEFT JOIN WorkUser cwu WITH(NOLOCK) ON cwu.UserID = sb.CreateUserID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
LEFT JOIN (
    SELECT 
    sb.SPO,pbi.MaterialCode ,pbi.MaterialCodeID ,Sum(IsNull(pbi.PickNum,0)) 收貨數量, pbi.StockID  ,pbi.StockPositionID
    FROM rStockBill sb WITH(NOLOCK) 
    LEFT JOIN rPickStockInfo psi ON sb.StockBillID = psi.StockBillID
    LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON psi.PickBillID = pbi.PickBillID 
    LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID
    LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID
    LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
    WHERE sb.BillTypeID = '02'
    GROUP BY sb.SPO ,pbi.MaterialCode ,pbi.MaterialCodeID , pbi.StockID  ,pbi.StockPositionID ) 
    GRN ON sb.StockBillID = GRN.SPO And pbi.MaterialCode = GRN.MaterialCode And pbi.MaterialCodeID = GRN.MaterialCodeID And pbi.StockID = GRN.StockID And pbi.StockPositionID = GRN.StockPositionID
LEFT JOIN (
    SELECT 
    sbi.SourceBillNo,pbi.MaterialCode ,pbi.MaterialCodeID ,Sum(IsNull(pbi.PickNum,0)) 上架數量, pbi.StockID  ,pbi.StockPositionID
    FROM rStockBill sb WITH(NOLOCK) 
    LEFT JOIN rPickStockInfo psi WITH(NOLOCK) ON sb.StockBillID = psi.StockBillID
    LEFT JOIN rPickBillInfo pbi WITH(NOLOCK) ON psi.PickBillID = pbi.PickBillID 
    LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID
    LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = pbi.STOCKID
    LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = pbi.StockPositionID AND si.STOCKID = sp.STOCKID
    WHERE sb.BillTypeID = '03'
    GROUP BY sbi.SourceBillNo ,pbi.MaterialCode ,pbi.MaterialCodeID , pbi.StockID  ,pbi.StockPositionID ) 
    StockIn ON sb.StockBillID = StockIn.SourceBillNo And pbi.MaterialCode = StockIn.MaterialCode And pbi.MaterialCodeID = StockIn.MaterialCodeID And pbi.StockID = StockIn.StockID And pbi.StockPositionID = StockIn.StockPositionID
WHERE sb.BillTypeID = '04'  
And pbi.PickNum - IsNull(StockIn.上架數量,0) > 0 ";


        /// <summary>
        /// Available quantity is StorageNum minus ISNULL(PickingNum, 0). Example: 10 stored with 4
        /// reserved shows 6; with reserved NULL it shows 10; with 10 reserved the row is dropped by
        /// the &gt; 0 test. Statuses 1 and 3 are excluded, and a NULL status is excluded too, since
        /// NOT IN with NULL is never true. The inner joins require the shelf to exist in the same
        /// stock and the stock row to exist.
        /// </summary>
        public const string SQL_GetMaterialStockPositionData = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,mp.StockPositionID 貨架,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID And mp.StockID = sp.StockID INNER JOIN rStockInfo si ON si.StockID = mp.StockID 
WHERE (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0 And mp.MStats NOT IN (1,3) ";

        //凍結庫存
        public const string SQL_GetFrozenMaterialStockPositionData = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,si.StockName 倉庫名稱,mp.StockPositionID 貨架,sp.StockPositionName 貨架名稱,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID And mp.StockID = sp.StockID INNER JOIN rStockInfo si ON si.StockID = mp.StockID 
WHERE (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0 And mp.MStats ='3' ";

//所有庫存
public const string SQL_GetAllMaterialPosition = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,mp.StockPositionID 貨架, mp.MStats 庫存狀態ID,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID And mp.StockID = sp.StockID INNER JOIN rStockInfo si ON si.StockID = mp.StockID 
WHERE (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0 ";

//寄售庫存
        public const string SQL_GetConsignmentMaterialPosition = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,mp.StockPositionID 貨架, mp.MStats 庫存狀態ID,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockInfo si ON si.StockID = mp.StockID 
WHERE (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0 And mp.MStats IN (1) ";

        //按倉庫數量計算
        public const string SQL_GetPDAStoskInData = @"SELECT mp.MaterialCode 料號,mi.MaterialName 物料描述,mp.BatchSN 批次,si.Stock 工廠,si.ShortStockName 庫存地,mp.StockID 倉庫,mp.StockPositionID 源貨架,mp.StockPositionID 目地貨架,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 上架數量,mi.UnitName 單位, mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID And mp.StockID = sp.StockID INNER JOIN rMaterialInfo mi WITH(NOLOCK) ON mi.MaterialCode = mp.MaterialCode INNER JOIN rStockInfo si WITH(NOLOCK) ON si.StockID = mp.StockID 
WHERE sp.StockPositionID = 'K6-F-01' And (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0 ";

//PDA所有庫存
        public const string SQL_GetPDAFrozenData = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,mp.StockPositionID 貨架,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID And mp.StockID = sp.StockID INNER JOIN rStockInfo si ON si.StockID = mp.StockID  
WHERE mp.MStats = 0 And (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0";

//PDA專用退庫數量
        public const string SQL_GetPDAThawData = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,mp.StockPositionID 貨架,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 
FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID And mp.StockID = sp.StockID INNER JOIN rStockInfo si ON si.StockID = mp.StockID  
WHERE mp.MStats = 3 And (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0";


        //采購退貨報表
        public const string SQL_GetPurchaseReturnData = @"SELECT 
sbi.MaterialCode 料號,mb.BatchSN 批次,mb.MaterialCodeID 物料條碼 ,sbi.BillNum 單據數量,IsNull(sbi.ActNum,0) 退貨數量, sbi.SStockID 倉庫編號 ,sbi.SStockPositionID 貨架編號,sbi.SourceBillNo 采購單號,sb.StockBillID 退貨單號
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID 
LEFT JOIN rMaterialBarCode mb WITH(NOLOCK) ON sbi.MaterialCode = mb.MaterialCode 
LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = sbi.SStockID
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = sbi.SStockPositionID

WHERE sb.BillTypeID = '17' 
And sbi.BillNum - IsNull(sbi.ActNum,0) > 0 ";

        //PC采購退貨報表
        public const string SQL_GetPCPurchaseReturnData = @"SELECT 
sb.StockBillID 退貨單號,sbi.SourceBillNo 采購單號,sbi.MaterialCode 料號,mb.BatchSN 批次,mb.MaterialCodeID 物料條碼 ,sbi.BillNum 單據數量,IsNull(sbi.ActNum,0) 退貨數量, sbi.SStockID 倉庫編號 ,sbi.SStockPositionID 貨架編號
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON sb.StockBillID = sbi.StockBillID 
LEFT JOIN rMaterialBarCode mb WITH(NOLOCK) ON sbi.MaterialCode = mb.MaterialCode 
LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID = sb.AuditingID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON si.STOCKID = sbi.SStockID
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID = sbi.SStockPositionID

WHERE sb.BillTypeID = '17'  ";

        //采購收貨單主表
        public const string SQL_POBillMaster = @"
SELECT DISTINCT sb.StockBillID 單號,sb.ERPPO SAP單號,sb.SPO 憑證號 ,sb.VoucherYear 憑證年度,sb.GetBillDate 單據日期,si.Stock 工廠,si.StockID 倉庫,si.ShortStockName SAP倉庫,
sb.BillTypeID 單據類型ID,bt.BillTypeName 單據類型,di.DeptName 部門名稱,wu.UserName 創建人,
sb.CreateDate 創建日期,wu.UserCardID 工卡號,CASE sb.IsCheck WHEN '0' THEN '未過帳' WHEN '1' THEN '巳過帳' END 過帳標記,sb.Remark 移動類型,IsNull(sb.CERP,'') 沖銷憑證
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN rBillType bt WITH(NOLOCK) ON sb.BillTypeID=bt.BillTypeID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID LEFT JOIN DeptInfo di ON sb.DeptID = di.DeptID LEFT JOIN WorkUser wu ON wu.UserID = sb.CreateUserID
WHERE 1 = 1 {0} Order By sb.GetBillDate ";

        //庫存業務單主表
        public const string SQL_StockBillMaster = @"
SELECT DISTINCT sb.StockBillID 單號,sb.SPO SAP單號,sb.ERPPO 憑證號 ,sb.VoucherYear 憑證年度,sb.GetBillDate 單據日期,si.Stock 工廠,si.StockID 倉庫,si.ShortStockName SAP倉庫,
sb.BillTypeID 單據類型ID,bt.BillTypeName 單據類型,di.DeptName 部門名稱,wu.UserName 創建人,
sb.CreateDate 創建日期,wu.UserCardID 工卡號,CASE sb.IsCheck WHEN '0' THEN '未過帳' WHEN '1' THEN '巳過帳' END 過帳標記,sb.Remark 移動類型,IsNull(sb.CERP,'') 沖銷憑證
FROM rStockBill sb WITH(NOLOCK) 
LEFT JOIN rBillType bt WITH(NOLOCK) ON sb.BillTypeID=bt.BillTypeID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID LEFT JOIN DeptInfo di ON sb.DeptID = di.DeptID LEFT JOIN WorkUser wu ON wu.UserID = sb.CreateUserID
WHERE 1 = 1 {0} Order By sb.GetBillDate ";

        //收貨業務精細表
        public const string SQL_StockBillDetails = @"SELECT * FROM (
SELECT DISTINCT sbi.StockBillID 單號,sb.SPO SAP單號,sbi.EntryID 行號,sbi.MaterialCode 料號,mb.BatchSN 批次,pbi.MaterialCodeID 物料條碼,mi.MaterialName 物料名稱,
sbi.BillNum 單據數量,pbi.PickNum 操作數量,mi.UnitName 單位,si.StockID 源倉庫,sbi.SStockpositionID 源貨架,sbi.DStockID 目地倉庫,sbi.DStockpositionID 目地貨架,wul.UserName 操作用戶,
wul.UserCardID 用戶工卡號,pbi.ScanDate 掃描時間,pbi.StockID 掃描倉庫,pbi.StockPositionID 掃描貨架,sbi.StockBillInfoID 行項目ID,pbi.PickBillInfoID 揀貨明細ID
FROM rPickBillInfo pbi WITH(NOLOCK) 
LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON pbi.StockBillInfoID=sbi.StockBillInfoID	 
LEFT JOIN rMaterialBarCode mb WITH(NOLOCK) ON mb.MaterialCodeID = pbi.MaterialCodeID
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode
LEFT JOIN rStockBill sb WITH(NOLOCK) ON sbi.StockBillID=sb.StockBillID
LEFT JOIN rBillType bt ON sb.BillTypeID=bt.BillTypeID
LEFT JOIN WorkUser wul ON pbi.UserID=wul.UserID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON sbi.DStockID=si.StockID  ) a WHERE 單號 ='{0}' Order By 單號 ";

        //物料轉換流水表
        public const string SQL_MaterialsTransformationDetails = @"
SELECT sb.ERPPO 憑證號,sb.VoucherYear 憑證年度 ,mci.BillID 單號,mci.SMaterialCode 原料號,mci.BatchSN 原批次, mi1.MaterialName 原物料描述,mci.DMaterialCode 新料號,mci.DBatchSN 新批次, mi2.MaterialName 新物料描述,
sb.GetBillDate 單據日期,si.Stock 工廠,si.ShortStockName 庫存地,si.StockID 倉庫,mci.StockPositionID 貨架 ,wu.UserName 創建人,wu.UserCardID 工卡號,sb.CreateDate 創建日期 FROM MaterialChangeInfo mci WITH(NOLOCK) 
LEFT JOIN rStockBill sb WITH(NOLOCK) ON sb.StockBillID = mci.BillID
LEFT JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID 
LEFT JOIN rMaterialInfo mi1 WITH(NOLOCK) ON mci.SMaterialCode = mi1.MaterialCode
LEFT JOIN rMaterialInfo mi2 WITH(NOLOCK) ON mci.DMaterialCode = mi2.MaterialCode
LEFT JOIN WorkUser wu ON wu.UserID = sb.CreateUserID
WHERE 1 = 1 And {0} Order By sb.GetBillDate DESC ";

        //業務單據狀態變更
        public const string SQL_StockStatusTrans = @"
SELECT si.Stock,si.ShortStockName,mp.StorageNum 庫存數量,mp.StockID,mp.StockPositionID,mp.MStats
FROM rMaterialPosition mp LEFT JOIN rStockPosition sp ON mp.StockID = sp.StockID And mp.StockPositionID = sp.StockPositionID
LEFT JOIN rStockInfo si ON si.StockID = sp.StockID
WHERE mp.MaterialCodeID='{0}' And si.Stock='{1}' And si.ShortStockName='{2}' And mp.StockPositionID='{3}' And mp.MStats = '{4}'";

        //產品基本信息查詢
        public const string SQL_GetProductInfo = @"

SELECT DISTINCT ProductID 產品編號,WorkOrderID 工單編號,pi.WorkFlowID 工藝路線序號,wf.WorkflowName 工藝路線名稱,
UserID 生產人員編號,CASE ProductStatus WHEN '1' THEN '正常生產狀態'
    WHEN '2' THEN '故障狀態'
    WHEN '3' THEN '等待質量工程師處理狀態'
    WHEN '4' THEN '等待單元工程師處理狀態'
    WHEN '5' THEN '讓步接收狀態'
    WHEN '6' THEN '等待報廢狀態'
    WHEN '7' THEN '報廢狀態'
    WHEN '8' THEN '庫存狀態'
    WHEN '9' THEN '出庫狀態'
    WHEN '10' THEN '正在維修狀態'
 END 當前狀態,WorkDate 生產日期,InStockDate 入庫日期,OutStockDate 出庫日期,
BarCodeDate 條碼打印日期,CASE NamePlateStatus WHEN '0' THEN '未打印' ELSE '巳打印' END 銘牌打印狀態,NamePlateDate 銘牌打印日期,
CASE IsSupply WHEN '0' THEN '未補投' ELSE '巳補投' END 補投狀態,CASE HadError WHEN 1 THEN '有過不良' ELSE '沒有不良' END 有過不良,
JibanLength 極板長度,ProducerSN 出廠編號,pi.Remark 備注
From ProductInfo pi LEFT JOIN Workflow wf ON pi.WorkFlowID = wf.WorkFlowID
WHERE 1 = 1 ";


//產品工藝路線查詢
        public const string SQL_GetProductWorkflowInfo = @"

SELECT 
ProductID 產品編號,WorkOrderID 工單編號,pi.WorkFlowID 工藝路線,wf.WorkflowName 工藝路線名稱,pi.WorkStationKindID 工序編號,wsk.WorkStationKindName 工序名稱,
 pi.WorkStationID 工位編號,wsi.WorkStationName 工位名稱, pi.ProductCode 物料代碼
From ProductInfo pi LEFT JOIN Workflow wf ON pi.WorkFlowID = wf.WorkFlowID
LEFT JOIN WorkflowDetail wfd ON pi.WorkFlowID = wfd.WorkFlowID And pi.WorkStationKindID = wfd.WorkStationKindID
LEFT JOIN WorkStationKind wsk ON pi.WorkStationKindID  = wsk.WorkStationKindID
LEFT JOIN WorkStationInfo wsi ON pi.WorkStationID  = wsi.WorkStationID WHERE 1 = 1 ";


        //查詢銷售揀貨條碼
        public const string SQL_ValidationSalePick = @"

SELECT sb.SPO 訂單號,sbi.EntryID 行號,sbi.MaterialCode 料號,
sbi.ERPSN 批次,mi.MaterialName 物料名稱,sbi.BillNum 訂單數量,sbi.ActNum 揀貨數量,
si.Stock 工廠,si.ShortStockName SAP倉庫,si.StockID 倉庫,sbi.SStockpositionID 貨架,
mb.MaterialCodeID 物料條碼,sb.StockBillID 單號,sb.IsCheck 過帳
FROM rStockBillInfo sbi 	 
LEFT JOIN rMaterialInfo mi ON sbi.MaterialCode=mi.MaterialCode
LEFT JOIN rMaterialBarCode mb ON sbi.MaterialCode = mb.MaterialCode And sbi.ERPSN = mb.BatchSN
LEFT JOIN rStockBill sb ON sbi.StockBillID=sb.StockBillID
LEFT JOIN rStockInfo si ON si.StockID = sbi.SStockID
WHERE sb.BillTypeID = '26' And sb.SPO='{0}' ";


//查詢庫存預留
        public const string SQL_ValidationReserveInfo = @"

SELECT sb.SPO 訂單號,sbi.EntryID 行號,sbi.MaterialCode 料號,
sbi.ERPSN 批次,mi.MaterialName 物料名稱,sbi.BillNum 訂單數量,sbi.ActNum 實收數量,
si.Stock 工廠,si.ShortStockName SAP倉庫,si.StockID 倉庫,sbi.SStockpositionID 貨架,
mb.MaterialCodeID 物料條碼,sb.StockBillID 單號,sb.IsCheck 過帳
FROM rStockBillInfo sbi 	 
LEFT JOIN rMaterialInfo mi ON sbi.MaterialCode=mi.MaterialCode
LEFT JOIN rMaterialBarCode mb ON sbi.MaterialCode = mb.MaterialCode And sbi.ERPSN = mb.BatchSN
LEFT JOIN rStockBill sb ON sbi.StockBillID=sb.StockBillID
LEFT JOIN rStockInfo si ON si.StockID = sbi.SStockID
WHERE sb.BillTypeID = '14' And sb.SPO='{0}' ";


//查詢庫存預留
public const string SQL_ParentStockBill = @"

SELECT sb.ERPPO SAP單號,sbi.EntryID 行號,sbi.MaterialCode 料號,
sbi.ERPSN 批次,mi.MaterialName 物料名稱,sbi.BillNum 訂單數量,sbi.ActNum 實收數量,
si.Stock 工廠,si.ShortStockName SAP倉庫,si.StockID 倉庫,sbi.SStockpositionID 貨架,
mb.MaterialCodeID 物料條碼,sb.StockBillID 單號,sb.IsCheck 過帳
FROM rStockBillInfo sbi 	 
LEFT JOIN rMaterialInfo mi ON sbi.MaterialCode=mi.MaterialCode
LEFT JOIN rMaterialBarCode mb ON sbi.MaterialCode = mb.MaterialCode And sbi.ERPSN = mb.BatchSN
LEFT JOIN rStockBill sb ON sbi.StockBillID=sb.StockBillID
LEFT JOIN rStockInfo si ON si.StockID = sbi.SStockID
WHERE (sbi.SourceBillNo IS NULL Or sbi.SourceBillNo='') And sb.BillTypeID = '{0}' And sb.ERPPO='{1}' ";

        //條碼信息獲取
         public const string SQL_GetInforByBarcode=
         @"SELECT a.MaterialCodeID,a.MaterialCode,a.BatchSN,a.InStorageDate,a.PurChasID,
           a.IsBack,b.MaterialName,b.MaterialType,b.MaterialUnit,b.MaterialKind,
           isnull(a.unitweight,0) unitweight,isnull(a.mweight,0) mweight,isnull(a.jweight,0) jweight
	       FROM dbo.rMaterialBarCode a INNER join dbo.rMaterialInfo b 
           ON a.MaterialCode=b.MaterialCode where a.MaterialCodeID='{0}'";

        //物項庫存查詢
        public const string SQL_GetStorage =
            @"select ms.MaterialCode 料號,mi.MaterialName 物料描述,IsNull(Details.StorageNum,0)  庫存數量,mi.UnitName 單位,si.Stock 工廠 ,si.ShortStockName 庫存地,si.StockName 倉庫名稱,case when mi.issn=0 then '序列號管理' when mi.issn=2 then '料號管理' when mi.issn=1 then '批次管理' else '其它' end 管理方式 from rMaterialStorage ms WITH(NOLOCK) inner join rMaterialInfo mi WITH(NOLOCK) on ms.materialcode=mi.materialcode left join rStockInfo si on ms.StockID=si.StockID 
left join ( select mp.MaterialCode,mp.StockID,sum(StorageNum) StorageNum  from rMaterialPosition mp group by mp.MaterialCode,mp.StockID ) Details on ms.MaterialCode = Details.MaterialCode And ms.StockID = Details.StockID ";

       
        //物項貨位庫存查詢
        public const string SQL_GetBarcodeStorageDetail = @"select mp.MaterialCode 料號,mi.MaterialName 物料描述,mb.BatchSN 批次,si.Stock 工廠 ,si.ShortStockName 庫存地,si.StockName 倉庫名稱,mp.StockPositionID 貨架,mp.StorageNum 庫存數量,mi.UnitName 單位, case mp.MStats when '0' then '非限制' when '1' then '寄售' when '2' then '質檢' when '3' then '凍結' when '4' then '寄售質檢' when '5' then '寄售凍結' end 庫存狀態,mp.MaterialCodeID 物料條碼,Case WHEN (mp.StorageNum - mp.PickingNum) >=0 THEN mp.PickingNum ELSE mp.StorageNum END 庫存預留數  from rMaterialPosition mp WITH(NOLOCK) left join rMaterialBarcode mb WITH(NOLOCK) on mp.materialcodeID=mb.materialcodeID left join rStockInfo si on mp.StockID=si.StockID left join rStockPosition sp WITH(NOLOCK) on mp.StockpositionID=sp.StockpositionID  and mp.StockID=sp.StockID inner join rMaterialInfo mi WITH(NOLOCK) on mp.materialcode=mi.materialcode  WHERE mp.StorageNum > 0 "; 
                                                             

        //入庫
         public const string SQL_GetStockInData =@"select top 3000 
         sb.ERPPO 憑證號,sb.VoucherYear 年度,
         sb.stockbillid 條碼單號,sb.SPO SAP單號,bt.BillTypeName 單據類型,
         mb.BatchSN 批次,pbi.MaterialCode 料號,mi.MaterialName 物料名稱,pbi.MaterialCodeID 物料條碼,si.Stock 工廠,si.ShortStockName 庫存地,si.StockID 倉庫 ,si.StockName 倉庫,
         pbi.StockPositionID 貨架,pbi.PickNum 數量,mi.UnitName 單位,pbi.ScanDate 操作時間,wu.UserName 操作人
from rstockbill sb  WITH(NOLOCK) 
inner join rstockbillinfo sbi WITH(NOLOCK) on sb.stockbillid=sbi.stockbillid
inner join rpickbillinfo pbi WITH(NOLOCK) on sbi.StockBillinfoID=pbi.StockBillinfoID
left join rmaterialinfo mi WITH(NOLOCK) on pbi.MaterialCode=mi.MaterialCode
left join rstockinfo si WITH(NOLOCK) on pbi.stockid=si.stockid  
left join rstockposition sp WITH(NOLOCK) on  pbi.StockPositionID=sp.StockPositionID and pbi.StockID=sp.stockid
left join rMaterialBarCode mb WITH(NOLOCK) on mb.MaterialCodeID=pbi.MaterialCodeID
left join rBillType bt WITH(NOLOCK) on bt.BillTypeID=sb.BillTypeID
left join WorkUser wu on sb.CreateUserID = wu.UserID
where 1=1 and  sb.BillTypeID in ('01','02','04','08','10','12','20','21','23','27','29','30','46','47','48','35') {0} ORDER BY sb.CreateDate DESC ,sb.stockbillid,pbi.MaterialCode,pbi.MaterialCodeID";

        //出庫
         public const string SQL_GetStockOutData = @"select top 3000 
         sb.ERPPO 憑證號,sb.VoucherYear 年度,
         sb.stockbillid 條碼單號,sb.SPO SAP單號,bt.BillTypeName 單據類型,
         mb.BatchSN 批次,pbi.MaterialCode 料號,mi.MaterialName 物料名稱,pbi.MaterialCodeID 物料條碼,si.Stock 工廠,si.ShortStockName 庫存地,si.StockID 倉庫 ,si.StockName 倉庫,
         pbi.StockPositionID 貨架,pbi.PickNum 數量,mi.UnitName 單位,pbi.ScanDate 操作時間,wu.UserName 操作人,IsNull(sbi.ScaleFactor,'') 備注
from rstockbill sb  WITH(NOLOCK) 
inner join rstockbillinfo sbi WITH(NOLOCK) on sb.stockbillid=sbi.stockbillid
inner join rpickbillinfo pbi WITH(NOLOCK) on sbi.StockBillinfoID=pbi.StockBillinfoID
left join rmaterialinfo mi WITH(NOLOCK) on pbi.MaterialCode=mi.MaterialCode
left join rstockinfo si WITH(NOLOCK) on pbi.stockid=si.stockid  
left join rstockposition sp WITH(NOLOCK) on  pbi.StockPositionID=sp.StockPositionID and pbi.StockID=sp.stockid
left join rMaterialBarCode mb WITH(NOLOCK) on mb.MaterialCodeID=pbi.MaterialCodeID
left join rBillType bt WITH(NOLOCK) on bt.BillTypeID=sb.BillTypeID
left join WorkUser wu on sb.CreateUserID = wu.UserID
where 1=1 and sb.BillTypeID in ('05','06','07','09','11','13','14','17','18','20','22','26','28','31','32','33','34','45','51','52') {0} ORDER BY  sb.CreateDate DESC ,sb.stockbillid,pbi.MaterialCode,pbi.MaterialCodeID ";
        

        //保質期查詢
         public const string SQL_GetGuaranteePeriod =
            @"select top 1000 pbi.MaterialCode 料號,sbi.entryID 批次,pbi.MaterialCodeID 物料條碼,si.StockName 倉庫,sp.StockPositionName 貨位,
Case pbi.Mstatus
when '0' then '非限制' when '1' then '寄售' when '2' then '質檢' when '3' then '凍結' when '4' then '寄售質檢' when '5' then '寄售凍結' end 庫存狀態,
pbi.UserID 操作員,pbi.ScanDate 操作日期
from rPickBillInfo pbi
inner join rPickStockInfo psi on pbi.PickBillID=psi.PickBillID
inner join rStockBillInfo sbi on sbi.StockBillID=psi.StockBillID
left join rstockinfo si on pbi.StockID=si.StockID
left join rStockPosition sp on pbi.StockPositionID=sp.StockPositionID and pbi.StockID=sp.StockID
where 1=1 ";

//未審核揀貨統計表
        public const string SQL_GetPickingNOTApprovedData =
            @"SELECT DISTINCT  sb.SPO SAP單,sb.StockBillID 條碼單號,pbi.MaterialCode 料號,mi.MaterialName 物料描述,mb.BatchSN 批次,wu.UserName 創建人,
CONVERT(VARCHAR(10),sb.CreateDate,120) 創建日期, bt.BillTypeName 單據類型,pbi.PickNum 預留數量
FROM rPickBillInfo pbi 
INNER JOIN rStockBillInfo sbi ON pbi.StockBillInfoID = sbi.StockBillInfoID
INNER JOIN rStockBill sb ON sb.StockBillID = sbi.StockBillID
INNER JOIN rMaterialBarcode mb ON pbi.MaterialCodeID = mb.MaterialCodeID
INNER JOIN rMaterialInfo mi ON pbi.MaterialCode = mi.MaterialCode
INNER JOIN WorkUser wu ON sb.CreateUserID = wu.UserID
INNER JOIN rBillType bt ON sb.BillTypeID = bt.BillTypeID
WHERE sb.BillTypeID in('11','13','26') And sb.IsCheck='0' {0} 
"; 

        //不合格品彙總表
        public const string SQL_GetUnqualifiedProductsReport =
@"select mp.MaterialCode 料號,mi.MaterialName 物料描述,mp.BatchSN 批次,mp.MaterialCodeID 條碼,si.Stock 工廠,si.ShortStockName 庫存地,si.StockName 倉庫,sp.StockPositionName 貨架,
Case mp.MStats 
when '0' then '非限制' 
when '1' then '寄售'
when '2' then '質檢'
when '3' then '凍結' 
when '4' then '寄售質檢' 
when '5' then '寄售凍結' 
else '其他' end 狀態,mp.storagenum 庫存數量,mi.UnitName 單位,
convert(char(10),getdate(),120) 統計日期 from rMaterialPosition mp 
 left join rstockinfo si on mp.StockID=si.StockID
left join rStockPosition sp on mp.StockPositionID=sp.StockPositionID and mp.StockID=sp.StockID
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON mp.MaterialCode=mi.MaterialCode
where 1=1 AND mp.storagenum >0 ";

        //發貨統計表
        public const string SQL_GetDeliveryReport =@"
select 
sb.SPO stockbillid,pbi.MaterialCode MaterialCode,
sbi.ERPSN ERPSN,pbi.MaterialCodeID MaterialCodeID,si.StockName StockName,
sp.StockPositionName StockPositionName, Case pbi.Mstatus when '0' then '非限制' when '1' then '寄售' when '2' then '質檢' when '3' then '凍結' when '4' then '寄售質檢' when '5' then '寄售凍結' end Mstatus, 
bt.BillTypeName BillTypeName,wu.UserName UserName,pbi.ScanDate ScanDate 
from rstockbill sb 
inner join rPickStockInfo psi on sb.stockbillid=psi.stockbillid 
inner join rpickbillinfo pbi on psi.pickbillid=pbi.pickbillid  
inner join rstockbillinfo sbi on psi.stockbillid=sbi.stockbillid
left join rmaterialinfo mi on pbi.MaterialCode=mi.MaterialCode
left join rstockinfo si on pbi.stockid=si.stockid
left join rstockposition sp on pbi.StockPositionID=sp.StockPositionID and pbi.StockID=sp.stockid
left join rbilltype bt on sb.BillTypeID=bt.BillTypeID
left join workuser wu on sbi.UserID=wu.UserID
where 1=1 and sb.BillTypeID in ('02','47','48') ";


        //領料統計表
        public const string SQL_GetRequisitionReport =@"
select 
sbi.MaterialCode MaterialCode,mi.MaterialName,mi.UnitName UnitName,sbi.ActNum ActNum,
di.DeptName DeptName,di.CostCenter CostCenter,wu.UserName UserName,
sb.SPO StockBillID,mb.BatchSN ERPSN,
si.StockName StockName,CONVERT(varchar(20),sb.CreateDate,20) CreateDate
from rStockBillinfo sbi WITH(NOLOCK) 
LEFT JOIN rPickBillinfo pbi WITH(NOLOCK) ON sbi.StockBillInfoID = pbi.StockBillInfoID
LEFT JOIN rMaterialBarCode mb WITH(NOLOCK) ON mb.MaterialCodeID = pbi.MaterialCodeID 
INNER JOIN rStockBill sb WITH(NOLOCK) On sbi.StockBillID=sb.StockBillID
INNER JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode
INNER JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID
LEFT JOIN DeptInfo di WITH(NOLOCK) ON sb.DeptID=di.DeptID
LEFT JOIN WorkUser wu WITH(NOLOCK) ON sb.UserName=wu.UserID
WHERE 1=1 ";




        //銷售訂單組托預警表
        public const string SQL_GetSlobQuery =
  @"select mp.MaterialCode 料號,mi.MaterialName 物料名稱,mp.BatchSN 批次,si.Stock 工廠,si.ShortStockName 庫存地, mp.StockPositionID 貨架,
Case mp.MStats WHEN '0' THEN '正常' WHEN '1' THEN '寄售' WHEN '2' THEN '質檢' WHEN '3' THEN '凍結' WHEN '4' THEN '寄售質檢' WHEN '5' THEN '寄售凍結' ELSE '其他' END 狀態,Sum(mp.StorageNum-IsNull(mp.PickingNum,0)) 庫存,mi.UnitName 單位,mb.InStorageDate 入庫時間
FROM rMaterialPosition mp
 WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON mp.MaterialCodeID=mb.MaterialCodeID 
LEFT JOIN rStockPosition sp ON mp.StockPositionID=sp.StockPositionID And mp.StockID = sp.StockID
LEFT JOIN rStockInfo si ON mp.StockID=si.StockID
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON mp.MaterialCode=mi.MaterialCode
WHERE 1=1 And mp.StorageNum-IsNull(mp.PickingNum,0) > 0 
GROUP BY mp.MaterialCode,mi.MaterialName,mp.BatchSN,mp.StockPositionID,si.Stock,si.ShortStockName, mp.MStats,mi.UnitName,mb.InStorageDate ";

        //材料退回單
        public const string SQL_GetUseBill = @"SELECT a.entryid,a.MaterialCode,b.MaterialName,a.BillNum,a.ActNum,a.SStockID FROM dbo.rStockBillInfo_temp a inner JOIN rstockbill_temp c 
on a.stockbillid=c.stockbillid 
left join rmaterialinfo b ON a.materialcode=b.materialcode
WHERE a.StockBillID='{0}' and b.billtype='{1}' and a.actnum<a.billnum ORDER BY a.EntryID";


        //物料入庫報表
        public const string SQL_GetMaterialInStockReport = @"
select sb.SPO 采購單,sb.ERPPO 憑證號,
 sbi.MaterialCode 料號,mi.MaterialName 物料描述,null 移動類型,
 mi.UnitName 單位,mi.MaterialType 尺寸,pbi.PickNum 數量,mb.BatchSN 批次,pbi.StockPositionID 貨架,
 Case mi.InspectionLevel WHEN '0' THEN '非免檢' WHEN '1' THEN '免檢' END 檢驗,sb.Provider 供應商,
 sb.ERPPO 采購訂單,sbi.EntryID 項目,si.Stock 工廠,si.ShortStockName 庫存地,Convert(varchar(10),sb.CreateDate,102) 過帳日期
 
 From rStockBillInfo sbi

Left Join rStockBill sb WITH(NOLOCK) ON sb.StockBillID=sbi.StockBillID
Left Join rPickBillInfo pbi WITH(NOLOCK) ON sbi.StockBillInfoID=pbi.StockBillInfoID
Left Join rMaterialBarCode mb WITH(NOLOCK) ON  pbi.MaterialCodeID=mb.MaterialCodeID
Left Join rMaterialInfo mi WITH(NOLOCK) ON  sbi.MaterialCode=mi.MaterialCode
Left Join rStockInfo si WITH(NOLOCK) ON pbi.StockID=si.StockID

Where 1=1 And pbi.PickNum > 0 ";


        //生產入庫報表
        public const string SQL_GetProductionInStockReport =
                   @"
select sb.ERPPO 憑證號,
 sbi.MaterialCode 料號,mi.MaterialName 物料描述,null 移動類型,
 mi.UnitName 單位,pbi.PickNum 數量,mb.BatchSN 批次號,wi.workorderid 生產訂單,
 null 備注,
 wi.workorderid 生產訂單,
 null 備注,si.stock 工廠,si.shortstockname 庫存地,wi.stockid 倉庫編號
 From rStockBillInfo sbi
Left Join rStockBill sb WITH(NOLOCK) ON sb.StockBillID=sbi.StockBillID
Left Join rPickBillInfo pbi WITH(NOLOCK) ON sbi.StockBillInfoID=pbi.StockBillInfoID
Left Join rMaterialBarCode mb WITH(NOLOCK) ON  pbi.MaterialCodeID=mb.MaterialCodeID 
Left Join rMaterialInfo mi WITH(NOLOCK) ON  sbi.MaterialCode=mi.MaterialCode
Left Join rStockInfo si WITH(NOLOCK) ON pbi.StockID=si.StockID 
Left Join workorderinfo wi with(nolock) on wi.productcode=mi.materialcode 
 Where pbi.PickNum > 0 "; 
                   
//半成品入流水表
            public const string SQL_GetSemiTransReport = @"
SELECT sb.StockBillID,sbi.MaterialCode,sbi.ERPSN,mi.MaterialName FROM rPickBillInfo pbi INNER JOIN rStockBillInfo sbi ON pbi.StockBillInfoID = sbi.StockBillInfoID
INNER JOIN rStockBill sb ON sb.StockBillID = sbi.StockBillID
INNER JOIN rMaterialInfo mi ON sbi.MaterialCode = mi.MaterialCode
WHERE sb.BillTypeID='53'";

        //生產領料數據
        public const string SQL_GetMakeMaterialQuery = @"
select Top 3000 wi.WorkorderID 生產訂單,wi.ProductCode 料號,mb.MaterialcodeID 產成品條碼,mb.BatchSN 批次,pmi.MaterialCodeID 物料條碼,pi.ProductStatus 當前狀態,pmi.MakeDate 操作日期
from WorkorderInfo wi with(NOLOCK)
left join ProductInfo pi with(NOLOCK) on wi.ProductCode=pi.ProductCode 
left join rMaterialBarcode mb with(NOLOCK) on wi.ProductCode=mb.MaterialCode
left join ProductMaterialInfo pmi with(NOLOCK) on pmi.ProductID=pi.ProductID
WHERE 1=1";
        #endregion

        #region 盤點

        /// <summary>
        /// Lists stock-count headers with their stock, creator, approver and uploader. WorkUser is
        /// joined three times under different aliases, one per role; these are LEFT JOINs, so a
        /// missing user returns a NULL name instead of dropping the header. The stock join is an
        /// inner join, so a count whose StockID has no stock row is omitted. The style-21
        /// conversion keeps only yyyy-mm-dd, and the statement has no WHERE clause.
        /// </summary>
        public const string CSInventory_GetData =
        @"select sc.stockcheckid 單號,sc.erpno SAP盤點單,sc.VoucherNumber 盤點單憑證,
sc.SAPPlanDate 計劃盤點日期,si.Stock 工廠,si.ShortStockName 庫存地,sc.stockid 盤點倉庫,convert(varchar(10),sc.makecheckdate,21) 盤點表生成時間,wu.username 盤點表創建人,ap.username 審核人,sc.CheckDate 審核日期,
up.username 上傳SAP操作人,sc.FinishCheckDate 上傳日期
FROM rStockCheck sc inner join rStockInfo si ON sc.StockID = si.StockID left join workuser wu on sc.userid=wu.userid left join workuser ap on sc.ApproverUserID = ap.userid left join workuser up on sc.UploadUserID= up.userid ";

        /// <summary>
        /// Inserts one stock-count header from eight placeholders, all quoted. The plan date {2}
        /// and creation date {3} are therefore sent as text, which the server must be able to
        /// convert to the column type; the accepted text formats can depend on the server's date
        /// settings. The column list order and the placeholder order must stay aligned with
        /// callers.
        /// </summary>
        public const string CSInventory_Insert =
            @"INSERT INTO rStockCheck(StockCheckID,ERPNO,SAPPlanDate,MakeCheckDate,UserID,StockID,Remark,VoucherNumber) Values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}') ";

        /// <summary>
        /// 添加庫存盤點信息 物料類別Where條件
        /// </summary>
        public const string CSInventory_BatchInsertCheckInfo =
            @"INSERT INTO rStockCheckInfo(StockCheckID,ERPNO,MaterialCode,BatchSN,MaterialCodeID,StockID,StockPositionID,StorageNum,MStats) SELECT '{0}','{1}',mp.Materialcode,mp.BatchSN,mp.MaterialCodeID,mp.StockID,mp.StockPositionID,mp.storagenum,mp.MStats FROM rMaterialPosition mp LEFT JOIN rStockInfo si ON mp.StockID = si.StockID INNER JOIN rMaterialInfo mi on mp.MaterialCode = mi.MaterialCode INNER JOIN rMaterialGroupInfo mgi ON mi.MaterialGroupID = mgi.MaterialGroupID WHERE mp.MStats IN(0,2,3) And mp.StorageNum > 0  {2} ";

        /// <summary>
        /// 盤點清單表
        /// </summary>
        public const string PrintStockTakeInfo = @"select sci.ERPNO 盤點單,sc.VoucherNumber 盤點單憑證,sc.SAPPlanDate 盤點日期,ROW_NUMBER() OVER (Order By StockCheckInfoID) 項目,sci.MaterialCode 物料號,mi.MaterialName 物料描述,sci.BatchSN 批次, sci.StorageNum 庫存數量,mi.UnitName 單位,sci.StockPositionID 貨架,si.stock 工廠,si.ShortStockName 庫存地,sci.ActStorageNum 初盤數,sci.DyNum 審核數,IsNull(sci.SAPLabel,'') 標識,CASE sci.MStats WHEN 0 THEN 1 WHEN 2 THEN 2 WHEN 3 THEN 4 END 備注,sci.CheckDate 初盤日期,af.UserName 初盤人員,sci.DCheckDate 復盤日期,al.UserName 復盤人員
FROM rStockCheckInfo sci INNER JOIN rStockCheck sc ON sc.StockCheckID = sci.StockCheckID INNER JOIN rMaterialInfo mi ON mi.MaterialCode = sci.MaterialCode INNER JOIN rStockInfo si ON si.StockID = sc.StockID LEFT JOIN workuser af on sci.UserID = af.userid LEFT JOIN workuser al on sci.DUserID= al.userid
WHERE 1 = 1 ";

        /// <summary>
        /// 盤點清單表
        /// </summary>
        public const string PrintStockTakeBalanceInfo = @"select sci.ERPNO 盤點單,sc.VoucherNumber 盤點單憑證,sc.SAPPlanDate 盤點日期,ROW_NUMBER() OVER (Order By StockCheckInfoID) 項目,sci.MaterialCode 物料號,mi.MaterialName 物料描述,sci.BatchSN 批次, sci.StorageNum 庫存數量,mi.UnitName 單位,sci.StockPositionID 貨架,si.stock 工廠,si.ShortStockName 庫存地,CASE sci.DyNum WHEN 0 THEN sci.ActStorageNum ELSE sci.DyNum END 盤點數, CASE sci.DyNum WHEN 0 THEN sci.ActStorageNum - sci.StorageNum ELSE sci.DyNum - sci.StorageNum END 盤虧數,IsNull(sci.SAPLabel,'') 標識,CASE sci.MStats WHEN 0 THEN 1 WHEN 2 THEN 2 WHEN 3 THEN 4 END 備注
FROM rStockCheckInfo sci INNER JOIN rStockCheck sc ON sc.StockCheckID = sci.StockCheckID INNER JOIN rMaterialInfo mi ON mi.MaterialCode = sci.MaterialCode INNER JOIN rStockInfo si ON si.StockID = sc.StockID 
WHERE 1 = 1 ";

        #endregion

        #region 物料組管理

        /// <summary>
        /// 獲取物料組列表
        /// </summary>
        public const string SQL_GetMaterialGroupInfo =
            @"SELECT MaterialGroupID 物料組ID,MaterialGroup 物料組,Remark 備注 FROM rMaterialGroupInfo WITH(NOLOCK) WHERE 1=1 ";

        /// <summary>
        /// 獲取指定物料組數據
        /// </summary>
        public const string SQL_GetOneMaterialGroup =
            @"SELECT MaterialGroupID 物料組ID,MaterialGroup 物料組,Remark 備注 FROM rMaterialGroupInfo WITH(NOLOCK) WHERE MaterialGroupID={0}";

        /// <summary>
        /// 新增物料組
        /// </summary>
        public const string SQL_NewMaterialGroup =
            @"INSERT INTO rMaterialGroupInfo(MaterialGroupID,MaterialGroup,Remark)VALUES({0},'{1}','{2}')";

        /// <summary>
        /// 修改物料組
        /// </summary>
        public const string SQL_UpdateMaterialGroup =
            @"UPDATE rMaterialGroupInfo SET MaterialGroup='{1}',Remark='{2}' WHERE MaterialGroupID={0}";

        /// <summary>
        /// 刪除物料組
        /// </summary>
        public const string SQL_DelMaterialGroup = @"DELETE FROM rMaterialGroupInfo WHERE MaterialGroupID={0}";

        /// <summary>
        /// 判斷物料組數據是否存在
        /// </summary>
        public const string SQL_CheckMaterialGroupExists =
            @"SELECT MaterialGroup FROM rMaterialGroupInfo WITH(NOLOCK) WHERE MaterialGroupID={0}";

        /// <summary>
        /// 判斷物料組數據是否正在使用
        /// </summary>
        public const string SQL_CheckMaterialGroupUsing =
            @"SELECT MaterialGroupID FROM rMaterialInfo WITH(NOLOCK) WHERE MaterialGroupID={0}";

        #endregion

        #region 物料類別管理
        /// <summary>
        /// 獲取列表
        /// </summary>
        public const string SQL_GetMaterialKind =
            @"SELECT mk.MaterialKind 物料類別編碼,mk.MaterialKindName 物料類別名稱,mk.ParentMaterialKind 上一級物料類別編碼,mkp.MaterialKindName 上一級物料類別名稱,mk.Remark 備注 FROM rMaterialKindInfo mk WITH(NOLOCK) LEFT JOIN rMaterialKindInfo mkp WITH(NOLOCK) ON mk.ParentMaterialKind=mkp.MaterialKind WHERE 1=1 ";

        /// <summary>
        /// 取得單個數據
        /// </summary>
        public const string SQL_GetOneMaterialKind =
            @"SELECT mk.MaterialKind,mk.MaterialKindName,mk.ParentMaterialKind,mk1.MaterialKindName AS ParentMaterialKindName,mk.Remark FROM rMaterialKindInfo mk WITH(NOLOCK) LEFT JOIN rMaterialKindInfo mk1 WITH(NOLOCK) ON mk.ParentMaterialKind=mk1.MaterialKind WHERE mk.MaterialKind=N'{0}'";

        /// <summary>
        /// 新建
        /// </summary>
        public const string SQL_NewMaterialKind =
            @"INSERT INTO rMaterialKindInfo(MaterialKind,MaterialKindName,ParentMaterialKind,Remark) VALUES('{0}','{1}','{2}','{3}')";

        /// <summary>
        /// 修改
        /// </summary>
        public const string SQL_UpdateMaterialKind =
            @"UPDATE rMaterialKindInfo SET MaterialKindName='{0}',ParentMaterialKind='{1}',Remark='{2}' WHERE MaterialKind='{3}'";

        /// <summary>
        /// 刪除
        /// </summary>
        public const string SQL_DeleteMaterialKind = @"DELETE FROM rMaterialKindInfo WHERE MaterialKind='{0}'";

        /// <summary>
        /// 判斷數據是否存在
        /// </summary>
        public const string SQL_CheckMaterialKindIsExists =
            @"SELECT MaterialKind FROM rMaterialKindInfo WITH(NOLOCK) WHERE MaterialKind='{0}'";

        /// <summary>
        /// 添加，修改時判斷物料類別是否存在物料
        /// </summary>
        public const string SQL_IsNotExistMaterialInKind =
            @"SELECT * FROM MaterialInfo WITH(NOLOCK) WHERE MaterialKindID='{0}'";

        /// <summary>
        /// 添加物料時物料類別是否為末級物料類別
        /// </summary>
        public const string SQL_IsFinalMaterialKind =
            @"SELECT * FROM rMaterialKindInfo WITH(NOLOCK) WHERE MaterialKindID='{0}' ";

        /// <summary>
        /// 判斷物料類別是否正在使用
        /// </summary>
        public const string SQL_CheckMaterialKindUsing =
            @"SELECT MaterialKind FROM rMaterialInfo WITH(NOLOCK) WHERE MaterialKind={0}";

        #endregion
        #region 工序类型管理
        //取得列表
        public const string SQL_GetWorkStationKind =
            @"SELECT WorkStationKindID 工序編號,WorkStationKindName 工序名稱,WorkFlow ERP工序,CASE CheckBom WHEN '0' THEN '否' WHEN '1' THEN '是' ELSE '' END 是否核對BOM,CASE IsSure WHEN '0' THEN '否' WHEN '1' THEN '是' ELSE '' END 是否需要完工確認,CASE IsTotal WHEN '0' THEN '否' WHEN '1' THEN '是' ELSE '' END 是否統計用料 FROM WorkStationKind WITH(NOLOCK) WHERE 1=1 ";

        //取得单个数据
        public const string SQL_GetOneWorkStationKind =
            @"SELECT WorkStationKindID 工序編號,WorkStationKindName 工序名稱,WorkFlow ERP工序,CASE CheckBom WHEN '0' THEN '否' WHEN '1' THEN '是' ELSE '' END 是否核對BOM,CASE IsSure WHEN '0' THEN '否' WHEN '1' THEN '是' ELSE '' END 是否需要完工確認,CASE IsTotal WHEN '0' THEN '否' WHEN '1' THEN '是' ELSE '' END 是否統計用料 FROM WorkStationKind WITH(NOLOCK) WHERE WorkStationKindID=N'{0}'";

        //新建
        public const string SQL_NewWorkStationKind = @"INSERT INTO WorkStationKind(WorkStationKindID,WorkStationKindName,WorkFlow,CheckBom,IsSure,IsTotal) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')";

        //修改
        public const string SQL_UpdateWorkStationKind = @"UPDATE WorkStationKind SET WorkStationKindName='{0}',WorkFlow='{1}',CheckBom='{2}',IsSure='{3}',IsTotal='{4}' WHERE WorkStationKindID='{5}'";

        //刪除
        public const string SQL_DeleteWorkStationKind = @"DELETE FROM WorkStationKind WHERE WorkStationKindID='{0}'";

        //判断数据是否存在
        public const string SQL_CheckWorkStationKindIsExists = @"SELECT WorkStationKindName FROM WorkStationKind WITH(NOLOCK) WHERE WorkStationKindName='{0}'";

        //检查工序是否正在使用
        public const string SQL_CheckWorkStationKindUsing = @"SELECT WorkStationKindID FROM WorkStationInfo WITH(NOLOCK) WHERE WorkStationKindID='{0}'";

        /// <summary>
        /// Companion to SQL_CheckWorkStationKindUsing. That query looks for the station kind in
        /// WorkStationInfo, while this one looks for it in workflowdetail. Any row returned means a
        /// workflow step still references the kind, so both probes have to come back empty before
        /// the kind can be treated as unused.
        /// </summary>
        public const string SQL_CheckWorkStationKindUsing2 = @"SELECT WorkStationKindID FROM workflowdetail WITH(NOLOCK) WHERE WorkStationKindID='{0}'";



        #endregion
        #region 工位信息管理
        //取得列表
        public const string SQL_GetWorkStation =
            @"SELECT ws.WorkStationID 工位編號,ws.WorkStationName 工位名稱,ws.MneMonic 助記符,ws.SAPWork SAP工位,ws.WorkStationKindID 工序編號,wsk.WorkStationKindName 工序名稱,ws.Remark 備注 FROM WorkStationInfo ws WITH(NOLOCK) LEFT JOIN WorkStationKind wsk WITH(NOLOCK) ON ws.WorkStationKindID=wsk.WorkStationKindID WHERE 1=1 ";

        //取得单个数据
        public const string SQL_GetOneWorkStation =
            @"SELECT ws.WorkStationID 工位編號,ws.WorkStationName 工位名稱,ws.MneMonic 助記符,ws.SAPWork SAP工位,ws.WorkStationKindID 工序編號,wsk.WorkStationKindName 工序名稱,ws.Remark 備注 FROM WorkStationInfo ws WITH(NOLOCK) LEFT JOIN WorkStationKind wsk WITH(NOLOCK) ON ws.WorkStationKindID=wsk.WorkStationKindID WHERE ws.WorkStationID=N'{0}'";

        //新建
        public const string SQL_NewWorkStation = @"INSERT INTO WorkStationInfo(WorkStationID,WorkStationName,MneMonic,SAPWork,WorkStationKindID,Remark) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')";

        //修改
        public const string SQL_UpdateWorkStation = @"UPDATE WorkStationInfo SET WorkStationName='{0}',MneMonic='{1}',SAPWork='{2}',WorkStationKindID='{3}',Remark='{4}' WHERE WorkStationID='{5}'";

        //刪除
        public const string SQL_DeleteWorkStation = @"DELETE FROM WorkStationInfo WHERE WorkStationID='{0}'";

        //判断数据是否存在
        public const string SQL_CheckWorkStationIsExists = @"SELECT WorkStationID FROM WorkStationInfo WITH(NOLOCK) WHERE WorkStationID='{0}'";

        //检查工位是否正在使用
        public const string SQL_CheckWorkStationUsing = @"SELECT WorkStationID FROM ProductHis WITH(NOLOCK) WHERE WorkStationID='{0}'";

        #endregion
        
        #region 物料基本信息管理
        //獲取列表
        public const string SQL_GetMaterial =
         @"SELECT mi.MaterialCode 物料號,mi.MaterialName 物料名稱,mi.MaterialUnit 訂單單位,mi.UnitName 基本單位,mi.ScaleFactor 比例因子,mi.MaterialType 規格型號,mg.MaterialGroup 物料組,mk.MaterialKindName 物料類別,
CASE IsSN WHEN '0' THEN '序列號管理' WHEN '1' THEN '批次管理' WHEN '2' THEN '料號管理' ELSE '其它管理' END 條碼管理方式,SafetyStock 安全庫存,CASE InspectionLevel WHEN '0' THEN '非免檢' WHEN '1' THEN '免檢' ELSE '' END 免檢屬性,AlarmDay 過期預警,CASE IsTest WHEN '0' THEN '不需要' WHEN '1' THEN '需要' ELSE '' END 單包試驗,Memo 備件描述,FdAlarm 防呆報警,V2 批量大小,v3 固定批量大小,v4 策略組,v5 最小剩余貨架壽命,v6 總貨架壽命
FROM rMaterialInfo mi WITH (NOLOCK) LEFT JOIN rMaterialGroupInfo mg WITH (NOLOCK) ON mi.MaterialGroupID=mg.MaterialGroupID LEFT JOIN rMaterialKindInfo mk WITH (NOLOCK) ON mi.MaterialKind=mk.MaterialKind";

        //獲取指定數據
        public const string SQL_GetOneMaterial =
         @"SELECT mi.MaterialCode 物料號,mi.MaterialName 物料名稱,mi.MaterialUnit 采購單位,mi.UnitName 基本單位,mi.ScaleFactor 單位換算比例,mi.MaterialType 規格型號,mg.MaterialGroup 物料組,mk.MaterialKindName 物料類別,
CASE IsSN WHEN '0' THEN '序列號管理' WHEN '1' THEN '批次管理' WHEN '2' THEN '料號管理' ELSE '其它管理' END 條碼管理方式,SafetyStock 安全庫存,CASE InspectionLevel WHEN '0' THEN '非免檢' WHEN '1' THEN '免檢' ELSE '' END 免檢屬性,AlarmDay 過期預警,CASE IsTest WHEN '0' THEN '不需要' WHEN '1' THEN '需要' ELSE '' END 單包試驗,Memo 備件描述,FdAlarm 防呆報警,ph.Images 照片,v1,v2,v3,v4,v5,v6
FROM rMaterialInfo mi WITH (NOLOCK) LEFT JOIN rMaterialGroupInfo mg WITH (NOLOCK)ON mi.MaterialGroupID=mg.MaterialGroupID
LEFT JOIN rMaterialKindInfo mk WITH (NOLOCK)ON mi.MaterialKind=mk.MaterialKind
LEFT JOIN (SELECT ImageID,Images from rImages WITH (NOLOCK) WHERE TypeName=N'rMaterialInfo' AND ImageID=N'{0}') ph ON mi.MaterialCode=ph.ImageID
WHERE mi.MaterialCode=N'{0}'";

        //新建
        public const string SQL_NewMaterial =
            @"INSERT INTO rMaterialInfo(MaterialCode,MaterialName,MaterialUnit,UnitName,ScaleFactor,MaterialType,MaterialGroupID,MaterialKind,IsSN,SafetyStock,InspectionLevel,alarmDay,IsTest,Memo,fdalarm)VALUES( '{0}','{1}','{2}','{3}',{4},'{5}',{6},'{7}','{8}',{9},{10},{11},'{12}','{13}',{14})";

        //修改
        public const string SQL_UpdateMaterial =
            @"UPDATE rMaterialInfo SET MaterialName='{1}',MaterialUnit='{2}',UnitName='{3}',ScaleFactor={4},MaterialType='{5}',MaterialGroupID={6},MaterialKind='{7}',IsSN={8},SafetyStock={9},InspectionLevel={10},alarmDay={11},IsTest={12},Memo='{13}',fdalarm={14} WHERE MaterialCode='{0}'";

        //刪除
        public const string SQL_DelMaterial = @"DELETE FROM rMaterialInfo WHERE MaterialCode=N'{0}'";

        //刪除物項照片
        public const string SQL_DelMaterialPhoto = @"DELETE FROM rImages WHERE ImageID=N'{0}' AND TypeName=N'rMaterialInfo'";

        //判斷物項數據是否存在
        public const string SQL_CheckMaterialIsExists = @"SELECT MaterialCode FROM rMaterialInfo WHERE MaterialCode=N'{0}'";

        //檢查物項是否已條碼
        public const string SQL_CheckMaterialUsing = @"SELECT MaterialCode FROM rMaterialBarcode WHERE MaterialCode=N'{0}'";
        #endregion
        #region 銷售發貨

        //取得銷售發貨列表
        public const string SQL_GetStockPrepareList =
            @"SELECT mb.MaterialCodeID 物料條碼,sbi.MaterialCode 物料料號,sbi.ErpSn 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,sbi.BillNum 單據數量,si.StockName 倉庫名稱,sbi.SStockPositionID 貨架,sp.StockPositionName 貨架名稱,spk.StockPositionKindName 貨架類型,sbi.SStockID 倉庫ID,sbi.StockBillInfoID 單據明細ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo si WITH(NOLOCK) ON sbi.SStockID=si.StockID LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID=sbi.SStockPositionID AND sbi.SStockID=sp.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind LEFT JOIN rStockPositionKind spk WITH(NOLOCK) ON spk.StockPositionKindID=sp.StockPositionKindID LEFT JOIN rStockBill sb WITH(NOLOCK) ON sb.StockBillID=sbi.StockBillID WHERE sb.BillTypeID='07' AND sbi.SourceBillNo='{0}'";

        //取得銷售發貨路徑排序
        public const string SQL_GetStockPrepareListPath =
            @"SELECT sbi.MaterialCode 物料料號,sbi.ErpSn 批次,sbi.SStockPositionID 貨架 FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID=sbi.SStockPositionID AND sbi.SStockID=sp.StockID LEFT JOIN rStockBill sb WITH(NOLOCK) ON sb.StockBillID=sbi.StockBillID WHERE sb.BillTypeID='07' AND sbi.SourceBillNo='{0}' ORDER BY sp.PositionID";

        #endregion

        #region 領料相關
        //物料領料總表
        public const string SQL_GetMaterialRequisitionMaster =
            @"SELECT sb.StockBillID 領料單號,si.Stock 工廠代碼,si.StockName 倉庫名稱,wu.UserName 領料人,CONVERT(varchar(20),sb.CreateDate,20) 單據創建時間 FROM rStockBill sb WITH(NOLOCK) LEFT JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sb.CreateUserID WHERE sb.BillTypeID='07' AND sb.StockBillID LIKE '{0}%'";

        //物料領料總表(生產訂單)
        public const string SQL_GetMaterialRequisitionSourceMaster =
            @"SELECT sb.StockBillID 領料單號,si.Stock 工廠代碼,si.StockName 倉庫名稱,wu.UserName 領料人,CONVERT(varchar(20),sb.CreateDate,20) 單據創建時間 FROM rStockBill sb WITH(NOLOCK) LEFT JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sb.CreateUserID WHERE sb.BillTypeID='07' AND sb.StockBillID IN  (SELECT DISTINCT StockBillID FROM rStockBillInfo WITH(NOLOCK) WHERE SourceBillNo LIKE '{0}%')";

        //物料領料詳細表
        public const string SQL_GetMaterialRequisitionDetail =
            @"SELECT pbi.MaterialCodeID 物料條碼,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,sbi.MaterialCode 料號,sbi.ERPSN 批次,sbi.BillNum 單據數量,pbi.PickNum 領料數量,si.StockName 倉庫名稱,pbi.StockPositionID 貨架,sp.StockPositionName 貨架名稱,spk.StockPositionKindName 貨架類型,CONVERT(varchar(20),pbi.ScanDate,20) 掃描時間 
FROM rPickBillInfo pbi WITH(NOLOCK) 
LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON pbi.StockBillInfoID=sbi.StockBillInfoID 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON pbi.StockID=si.StockID 
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID=pbi.StockPositionID AND sp.StockID=pbi.StockID 
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON pbi.MaterialCode=mi.MaterialCode 
LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind 
LEFT JOIN rStockPositionKind spk WITH(NOLOCK) ON spk.StockPositionKindID=sp.StockPositionKindID 
WHERE sbi.StockBillID='{0}'";
        #endregion

        #region 退料相關

        //退料單數據
        public const string SQL_GetErpReturnedMaterialsBill = @"SELECT mb.MaterialCode 物料條碼,sbi.MaterialCode 物料料號,sbi.ErpSn 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,sbi.BillNum 單據數量,si.StockName 倉庫名稱,sbi.SStockPositionID 貨架,sp.StockPositionName 貨架名稱,spk.StockPositionKindName 貨架類型,sbi.SStockID 倉庫ID 
FROM rStockBillInfo sbi WITH(NOLOCK) 
LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN 
LEFT JOIN rStockInfo si WITH(NOLOCK) ON sbi.SStockID=si.StockID 
LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID=sbi.SStockPositionID AND sbi.SStockID=sp.StockID 
LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode 
LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind 
LEFT JOIN rStockPositionKind spk WITH(NOLOCK) ON spk.StockPositionKindID=sp.StockPositionKindID 
WHERE sbi.StockBillID='{0}'";

        //退料總表
        public const string SQL_GetReturnedMaterialsMaster = "SELECT sb.StockBillID 退料單號,si.Stock 工廠代碼,si.StockName 倉庫名稱,wu.UserName 退料人,sb.CreateDate 退料時間 FROM rStockBill sb WITH(NOLOCK) LEFT JOIN rStockInfo si WITH(NOLOCK) ON sb.StockID=si.StockID LEFT JOIN WorkUser wu WITH(NOLOCK) ON wu.UserID=sb.CreateUserID WHERE sb.StockBillID='{0}'";

        //退料詳細
        public const string SQL_GetReturnedMaterialsDetail = "SELECT pbi.MaterialCodeID 物料條碼,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,sbi.BillNum 單據數量,pbi.PickNum 退料數量,si.StockName 倉庫名稱,pbi.StockPositionID 貨架,sp.StockPositionName 貨架名稱,spk.StockPositionKindName 貨架類型 FROM rPickBillInfo pbi WITH(NOLOCK) LEFT JOIN rStockBillInfo sbi WITH(NOLOCK) ON pbi.StockBillInfoID=sbi.StockBillInfoID LEFT JOIN rStockInfo si WITH(NOLOCK) ON pbi.StockID=si.StockID LEFT JOIN rStockPosition sp WITH(NOLOCK) ON sp.StockPositionID=pbi.StockPositionID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON pbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind LEFT JOIN rStockPositionKind spk WITH(NOLOCK) ON spk.StockPositionKindID=sp.StockPositionKindID WHERE sbi.StockBillID='{0}'";

        #endregion

        #region 物料流水單相關

        #region 凈移庫取單
        //入庫獲取單
        public const string SQL_GetErpMaterialsMoveInBill = @"SELECT sbi.StockBillID 移庫單號,sbi.SourceBillNo 預留單號,mb.MaterialCodeID 物料條碼,mb.MaterialCode 物料料號,ErpSN 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,ssi.Stock 移出工廠,ssi.StockName 移出倉庫,sbi.SStockPositionID 移出貨架,ssi.Stock 移入工廠,dsi.StockName 移入倉庫,sbi.DStockPositionID 移入貨架,sbi.BillNum 單據數量,sbi.ActNum 已移入數量,sbi.StockBillInfoID 單據明細ID,sbi.DStockID 移入倉庫ID,sbi.SStockID 移出倉庫ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo ssi WITH(NOLOCK) ON sbi.SStockID=ssi.StockID LEFT JOIN rStockInfo dsi WITH(NOLOCK) ON sbi.DStockID=dsi.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind WHERE sbi.ActNum<sbi.BillNum AND sbi.SourceBillNo='{0}'";

        //出庫獲取單
        public const string SQL_GetErpMaterialsMoveOutBill = @"SELECT sbi.StockBillID 移庫單號,sbi.SourceBillNo 預留單號,mb.MaterialCodeID 物料條碼,mb.MaterialCode 物料料號,ErpSN 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,ssi.Stock 移出工廠,ssi.StockName 移出倉庫,sbi.SStockPositionID 移出貨架,ssi.Stock 移入工廠,dsi.StockName 移入倉庫,sbi.DStockPositionID 移入貨架,sbi.BillNum 單據數量,sbi.ActNum 已移出數量,sbi.StockBillInfoID 單據明細ID,sbi.DStockID 移入倉庫ID,sbi.SStockID 移出倉庫ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo ssi WITH(NOLOCK) ON sbi.SStockID=ssi.StockID LEFT JOIN rStockInfo dsi WITH(NOLOCK) ON sbi.DStockID=dsi.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind WHERE sbi.ActNum<sbi.BillNum AND sbi.SourceBillNo='{0}'";
        #endregion

        #region 凈調撥取單
        //入庫
        public const string SQL_GetErpMaterialsTransferInBill = @"SELECT sbi.StockBillID 調撥單號,sbi.SourceBillNo 預留單號,mb.MaterialCodeID 物料條碼,mb.MaterialCode 物料料號,ErpSN 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,ssi.Stock 調出工廠,ssi.StockName 調出倉庫,sbi.SStockPositionID 調出貨架,ssi.Stock 調入工廠,dsi.StockName 調入倉庫,sbi.DStockPositionID 調入貨架,sbi.BillNum 單據數量,sbi.ActNum 已調入數量,sbi.StockBillInfoID 單據明細ID,sbi.DStockID 調入倉庫ID,sbi.SStockID 調出倉庫ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo ssi WITH(NOLOCK) ON sbi.SStockID=ssi.StockID LEFT JOIN rStockInfo dsi WITH(NOLOCK) ON sbi.DStockID=dsi.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind WHERE sbi.ActNum<sbi.BillNum AND sbi.SourceBillNo='{0}'";

        //出庫
        public const string SQL_GetErpMaterialsTransferOutBill = @"SELECT sbi.StockBillID 調撥單號,sbi.SourceBillNo 預留單號,mb.MaterialCodeID 物料條碼,mb.MaterialCode 物料料號,ErpSN 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,ssi.Stock 調出工廠,ssi.StockName 調出倉庫,sbi.SStockPositionID 調出貨架,ssi.Stock 調入工廠,dsi.StockName 調入倉庫,sbi.DStockPositionID 調入貨架,sbi.BillNum 單據數量,sbi.ActNum 已調出數量,sbi.StockBillInfoID 單據明細ID,sbi.DStockID 調入倉庫ID,sbi.SStockID 調出倉庫ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo ssi WITH(NOLOCK) ON sbi.SStockID=ssi.StockID LEFT JOIN rStockInfo dsi WITH(NOLOCK) ON sbi.DStockID=dsi.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind WHERE sbi.ActNum<sbi.BillNum AND sbi.SourceBillNo='{0}'";
        #endregion

        #region 凈轉儲取單
        //入庫
        public const string SQL_GetErpMaterialsDumpInBill = @"SELECT sbi.StockBillID 轉儲單號,sbi.SourceBillNo 預留單號,mb.MaterialCodeID 物料條碼,mb.MaterialCode 物料料號,ErpSN 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,ssi.StockName 轉出倉庫,sbi.SStockPositionID 轉出貨架,dsi.StockName 轉入倉庫,sbi.DStockPositionID 轉入貨架,sbi.BillNum 單據數量,sbi.ActNum 已轉入數量,sbi.StockBillInfoID 單據明細ID,sbi.DStockID 轉入倉庫ID,sbi.SStockID 轉出倉庫ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo ssi WITH(NOLOCK) ON sbi.SStockID=ssi.StockID LEFT JOIN rStockInfo dsi WITH(NOLOCK) ON sbi.DStockID=dsi.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind WHERE sbi.ActNum<sbi.BillNum AND sbi.SourceBillNo='{0}'";

        //出庫
        public const string SQL_GetErpMaterialsDumpOutBill = @"SELECT sbi.StockBillID 轉儲單號,sbi.SourceBillNo 預留單號,mb.MaterialCodeID 物料條碼,mb.MaterialCode 物料料號,ErpSN 批次,mi.MaterialName 物料名稱,mi.MaterialType 規格型號,mki.MaterialKindName 物料類別,ssi.StockName 轉出倉庫,sbi.SStockPositionID 轉出貨架,dsi.StockName 轉入倉庫,sbi.DStockPositionID 轉入貨架,sbi.BillNum 單據數量,sbi.ActNum 已轉出數量,sbi.StockBillInfoID 單據明細ID,sbi.DStockID 轉入倉庫ID,sbi.SStockID 轉出倉庫ID FROM rStockBillInfo sbi WITH(NOLOCK) LEFT JOIN rMaterialBarcode mb WITH(NOLOCK) ON sbi.MaterialCode=mb.MaterialCode AND sbi.ErpSn=mb.BatchSN LEFT JOIN rStockInfo ssi WITH(NOLOCK) ON sbi.SStockID=ssi.StockID LEFT JOIN rStockInfo dsi WITH(NOLOCK) ON sbi.DStockID=dsi.StockID LEFT JOIN rMaterialInfo mi WITH(NOLOCK) ON sbi.MaterialCode=mi.MaterialCode LEFT JOIN rMaterialKindInfo mki WITH(NOLOCK) ON mi.MaterialKind=mki.MaterialKind WHERE sbi.ActNum<sbi.BillNum AND sbi.SourceBillNo='{0}'";
        #endregion


        #endregion

        #region 物料轉換

        //通過物料條碼獲取庫存
        public const string SQL_GetStockPositionByMaterielCodeID = @"select mp.MaterialCode,mp.stockid,si.stockname,mp.stockpositionid,sp.stockpositionname,mp.storagenum-mp.PickingNum storagenum,mi.unitname from rMaterialPosition mp inner join rMaterialBarCode mb on mb.MaterialCodeID=mp.MaterialCodeID inner join rMaterialInfo mi on mp.MaterialCode=mi.MaterialCode left join rstockinfo si on mp.stockid=si.stockid left join rstockposition sp on mp.stockpositionid=sp.stockpositionid and sp.stockid=mp.stockid where 1=1 and mp.storagenum>0 ";

        //修改庫存
        public const string SQL_ChangeStockPosition = @"update rmaterialposition  set stockpositionid='{0}' where 1=1 ";

        #endregion

        #region 資產盤點

        //獲取數據
        public const string SQL_GetAssetCheck =
            @"Select MaterialPDID 盤點單號,MaterialCode 資產條碼,CostCenter 原成本中心,MaterialPD.UserName 原使用人,CreateDate 創建時間,CostCenter1 現成本中心,UserName1 現使用人,WriteDate 盤點時間,WorkUser.UserName 盤點人 from MaterialPD Left join WorkUser on MaterialPD.UserID=WorkUser.UserID where 1=1 ";


        //新建盤點單
        public const string SQL_NewAssetCheck =
            @"Insert into MaterialPD(MaterialPDID,MaterialCode,CostCenter,UserName,CreateDate) Values('{0}','{1}','{2}','{3}','{4}')";

        //獲取盤點單信息
        public const string SQL_GetAssetCheckBill =
            @"Select mp.MaterialPDID,mp.MaterialCode,m.MaterialName,mp.CostCenter,mp.UserName,ISNULL(mp.WriteDate,'') WriteDate,mp.Userid from MaterialPD mp,Material m where mp.MaterialCode=m.MaterialCode and mp.MaterialPDID='{0}'";

        //更新盤點單
        public const string SQL_UpdateAssetCheck =
            @"Update MaterialPD Set CostCenter1='{2}',UserName1='{3}',WriteDate='{4}',UserID={5} where MaterialPDID='{0}' and MaterialCode='{1}'";
        #endregion

        #region 選擇物料選擇倉庫貨位取數查詢

        //物項貨位庫存查詢
        public const string SQL_GetMaterialPosition = @"SELECT mp.MaterialCode 料號,mp.BatchSN 批次,mp.StockID 倉庫,mp.StockPositionID 貨架, mp.MStats 庫存狀態ID,CASE mp.MStats WHEN 0 THEN '正常' WHEN 1 THEN '寄售' WHEN 2 THEN '質檢' WHEN 3 THEN '凍結' WHEN 4 THEN '寄售質檢' WHEN 5 THEN '寄售凍結' END 庫存狀態,(mp.StorageNum - ISNULL(mp.PickingNum,0)) 庫存數量,mp.MaterialCodeID 物料條碼 FROM rMaterialPosition mp WITH(NOLOCK) INNER JOIN rStockPosition sp WITH(NOLOCK) ON mp.StockPositionID = sp.StockPositionID INNER JOIN rStockInfo si ON si.StockID = mp.StockID And sp.StockID = si.StockID INNER JOIN rStockPositionKind spk WITH(NOLOCK) ON sp.StockPositionkindID = spk.StockPositionkindID WHERE 1 = 1 And (mp.StorageNum - ISNULL(mp.PickingNum,0)) > 0 ";

        #endregion
        #region 設備監控

        /// <summary>
        /// 檢查設備類型數據是否存在
        /// </summary>
        public const string CheckMachineKindDataISExists = @"";
        /// <summary>
        /// 獲取設備類型信息
        /// </summary>
        public const string SQL_GetMachineInfo = @"select MachineKindID 設備種類ID,MachineKindName 設備種類名稱,Mnemonic 助記符,Remark  備注 from MachineKindInfo WHERE 1=1";

        /// <summary>
        /// 取得單個數據
        /// </summary>
        public const string SQL_GetOnMachineInfo =
            @"select MachineKindID 設備種類ID,MachineKindName 設備種類名稱,Mnemonic 助記符,Remark  備注 from MachineKindInfo WHERE 1=1 AND MachineKindID='{0}' ";
        /// <summary>
        /// 添加
        /// </summary>
        public const string SQL_NewMachineKind =
            @"INSERT INTO MachineKindInfo (MachineKindName,Mnemonic,Remark) VALUES ('{0}','{1}','{2}') ";
        /// <summary>
        /// 修改
        /// </summary>
        public const string SQL_UpdateMachineKind =
            @"UPDATE MachineKindInfo SET MachineKindName='{1}',Mnemonic='{2}',Remark='{3}' WHERE MachineKindID='{0}'";
        /// <summary>
        /// 刪除
        /// </summary>
        public const string SQL_DeleteMachineKind = @"DELETE MachineKindInfo WHERE MachineKindID='{0}'";

        #endregion

        #region 清洗線
        //取得清洗線倉位數據
        public const string SQL_CEGetStorageData =
            @"Select mp.MaterialCode 料號,mp.BatchSN 批次,mp.MaterialCodeID 條碼,mi.MaterialName 物料名稱,mp.StorageNum-mp.PickingNum 數量,StockName 倉庫,StockPositionName 貨架, Case mp.MStats When '0' then '非限制' when '1' then '寄售' when '2' then '質檢' when '3' then '凍結' WHEN '4' THEN '寄售質檢' WHEN '5' THEN '寄售凍結' end 狀態,mp.stockid 倉庫編號,mp.stockpositionid 儲位 From rMaterialPosition mp WITH (NOLOCK) left join rMaterialInfo mi WITH (NOLOCK) on mp.MaterialCode=mi.MaterialCode left join rStockInfo si WITH (NOLOCK) on mp.StockID=si.StockID left join rStockPosition sp WITH (NOLOCK) on mp.StockID=sp.StockID AND mp.StockPositionID=sp.StockPositionID WHERE 1=1 and mp.StorageNum-mp.PickingNum>0 ";





        /// <summary>
        /// 獲取卷材訂單數據
        /// </summary>
        public const string SQL_GetCoilPrPoAndCuRe =
            @"SELECT pi.WorkOrderID 訂單號,mi.MaterialCode 物料號,mi.MaterialName 物料描述,pi.Remark 備注 FROM ProductInfo pi LEFT JOIN ProductMaterialInfo pmi ON pmi.ProductID=pi.ProductID LEFT JOIN rMaterialBarcode mb ON pmi.MaterialCodeID=mb.MaterialCodeID LEFT JOIN rMaterialInfo mi ON mb.MaterialCode=mi.MaterialCode LEFT JOIN ProductTuoPotInfo ptpi ON pi.ProductID=ptpi.ProductID WHERE 1=1 ";

        /// <summary>
        /// 獲取儲料罐數據
        /// </summary>
        public const string SQL_GetStorageTankChaAndDiOpPrRe =
            @"SELECT  CASE ptpi.PotID WHEN 1 THEN 'A罐' WHEN 2 THEN 'B罐' ELSE '其它' END 加料罐,  mi.MaterialName 材料名稱,pmi.MaterialWeight 加料量,pmi.SupplyBatchNum 原料批號,mi.UnitName 單位 FROM ProductInfo pi LEFT JOIN ProductMaterialInfo pmi ON pmi.ProductID=pi.ProductID LEFT JOIN rMaterialBarcode mb ON pmi.MaterialCodeID=mb.MaterialCodeID LEFT JOIN rMaterialInfo mi ON mb.MaterialCode=mi.MaterialCode LEFT JOIN ProductTuoPotInfo ptpi ON pi.ProductID=ptpi.ProductID WHERE 1=1 ";

        /// <summary>
        /// 獲取卷清洗線訂單數據
        /// </summary>
        public const string SQL_GetCoilPrPoAndCuReR =
            @"SELECT pi.WorkOrderID 訂單號,mi.MaterialCode 物料號,mi.MaterialName 物料描述 FROM ProductInfo pi LEFT JOIN ProductMaterialInfo pmi ON pmi.ProductID=pi.ProductID LEFT JOIN rMaterialBarcode mb ON pmi.MaterialCodeID=mb.MaterialCodeID LEFT JOIN rMaterialInfo mi ON mb.MaterialCode=mi.MaterialCode LEFT JOIN ProductTuoPotInfo ptpi ON pi.ProductID=ptpi.ProductID WHERE 1=1 ";

        /// <summary>
        /// 獲取箔片表卷材數據
        /// </summary>
        public const string SQL_GetFoilCoilCuring =
            @"SELECT pi.WorkOrderID 訂單號,mi.MaterialCode 物料號,mi.MaterialName 物料描述 FROM ProductInfo pi LEFT JOIN ProductMaterialInfo pmi ON pmi.ProductID=pi.ProductID LEFT JOIN rMaterialBarcode mb ON pmi.MaterialCodeID=mb.MaterialCodeID LEFT JOIN rMaterialInfo mi ON mb.MaterialCode=mi.MaterialCode LEFT JOIN ProductTuoPotInfo ptpi ON pi.ProductID=ptpi.ProductID WHERE 1=1 ";
        /// <summary>
        /// 獲取箔片表儲料罐數據
        /// </summary>
        public const string SQL_GetFillPoFeAndOpPrReRe =
            @"SELECT  CASE ptpi.PotID WHEN 1 THEN '預料A罐' WHEN 2 THEN '預料B罐' ELSE '其它' END 加料罐,  mi.MaterialName 材料名稱,pmi.MaterialWeight 加料量,pmi.SupplyBatchNum 原料批號,mi.UnitName 單位 FROM ProductInfo pi LEFT JOIN ProductMaterialInfo pmi ON pmi.ProductID=pi.ProductID LEFT JOIN rMaterialBarcode mb ON pmi.MaterialCodeID=mb.MaterialCodeID LEFT JOIN rMaterialInfo mi ON mb.MaterialCode=mi.MaterialCode LEFT JOIN ProductTuoPotInfo ptpi ON pi.ProductID=ptpi.ProductID WHERE 1=1 ";

        //托架位置信息
        public const string SQL_Tuo_InPot =
            @"select ptpi.TuoID 托架編號,ptpi.ProductID 產品編號, Convert(varchar(2),Z_Position)+ X_Position +Y_Position 罐中位置,ptpi.PotID  罐軌道編號, ptpi.PotTimes 罐次號,ptpi.InPotDate 進罐日期,wu.UserName 操作員 from ProductTuoPotInfo ptpi left join workUser wu on ptpi.InPotUserID =wu.UserID ";
        #endregion

        #region 物料轉換
        /// <summary>
        /// Lists each distinct stock holding barcode {0}. (nolock) is the older table-hint form
        /// without WITH and reads without taking shared locks, so it may see uncommitted data. The
        /// LEFT JOIN keeps a stock with no rStockInfo row, returning a NULL name. DISTINCT
        /// collapses the barcode's several shelves or statuses in one stock into a single row.
        /// </summary>
        public const string SQL_GetStock = @"select distinct mp.stockid,si.stockname from rMaterialPosition mp (nolock)
left join rstockinfo si on mp.stockid=si.stockid where 1=1 and mp.MaterialCodeid='{0}'";


        /// <summary>
        /// Lists the distinct shelves holding barcode {0}. The shelf name is joined on both shelf
        /// ID and stock ID, because the same shelf ID can exist in more than one stock. DISTINCT
        /// collapses shelf rows that match on both ID and name, so a barcode present on one shelf
        /// under two statuses returns that shelf once.
        /// </summary>
        public const string SQL_GetStockPositionbyMaterialCodeID = @"select distinct mp.stockpositionid,sp.stockpositionname from rMaterialPosition mp (nolock) left join rstockposition sp
on mp.stockpositionid=sp.stockpositionid and sp.stockid=mp.stockid where 1=1 and mp.MaterialCodeid='{0}'";

        /// <summary>
        /// Lists the distinct statuses a barcode is held under, each with a label. The CASE covers
        /// only '0' to '3', so statuses 4 and 5, which other queries in this class do label, come
        /// back here with a NULL name while still keeping their ID. DISTINCT collapses the same
        /// status found on several shelves into a single row.
        /// </summary>
        public const string SQL_GetMStatsbyMaterialCodeID = @"select  distinct mp.mStats mStatsID,Case mp.mStats When '0' then '非限制' when '1' then '寄售' when '2' then '質檢' when '3' then '凍結' end mStatsName from rMaterialPosition mp (nolock) where 1=1 and mp.MaterialCodeid='{0}'";

        /// <summary>
        /// Returns the available quantity for one barcode, shelf, stock and status. The order is
        /// unusual: {0} is the shelf, {1} the barcode, {2} the stock, {3} the status. Example: 12
        /// stored with 5 reserved gives 7. No ISNULL is applied, so a NULL PickingNum yields NULL
        /// rather than the stored amount. A position that does not match returns zero rows instead
        /// of 0.
        /// </summary>
        public const string SQL_GetSrcNum = @"select storagenum-PickingNum storagenum from rMaterialPosition where 1=1 and stockpositionid='{0}' and materialcodeid='{1}'  and StockID='{2}' and MStats='{3}'";

        //物料轉換歷史記錄
        public const string SQL_GetMaterialChangeInfo =
              @"SELECT mc.BillID 單號,mc.SMaterialCode 原料號,mc.SMaterialCodeID 原物料條碼,mi.Memo 原物料描述,mi.UnitName 原單位,mc.BatchSN 批次,si.StockName 倉庫,sp.StockPositionName 貨架,mc.DMaterialCode 新料號,mc.DMaterialCodeID 新物料條碼,nmi.Memo 新物料描述,nmi.UnitName 新單位,mc.Num 轉換數量,mc.Date 轉換日期,wu.UserName 轉換人 
FROM MaterialChangeInfo mc WITH (NOLOCK)left join rStockInfo si WITH (NOLOCK) on mc.StockID=si.StockID 
left join rStockPosition sp WITH (NOLOCK) on mc.StockPositionID=sp.StockPositionID and mc.StockID=sp.StockID 
left join WorkUser wu WITH (NOLOCK) on mc.UserID=wu.UserID 
left join rMaterialInfo mi WITH (NOLOCK) on mc.SMaterialCode=mi.MaterialCode 
left join rMaterialInfo nmi WITH (NOLOCK) on mc.DMaterialCode=nmi.MaterialCode WHERE 1=1 ";




        #endregion

        /// <summary>
        /// Returns the names of identities held by users, through two inner joins from identity to
        /// user link to user. It ends in WHERE 1=1 with a trailing space, so as given it lists
        /// every held identity across all users, one row per user-identity pair, which means the
        /// same name repeats; a caller narrows it to one user by appending an AND condition.
        /// </summary>
        public const string SQL_GetIdentityName =
            @"select bii.identityname from BaseIdentityInfo bii inner join WorkUserIdentity wui on bii.identityid=wui.identityid  inner join workuser wu on wu.userid=wui.userid where 1=1 ";

    }
}
