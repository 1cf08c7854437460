using System.Collections;
using RenriRo.MES.Server.Pub;
using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// One function entry granted to a role. The parent function ID and the interface marker are
    /// kept as strings, not as int or bool.
    /// </summary>
    public class FunArgs : ArgsBase
    {
        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunName;

        /// <summary>
        /// 功能代号
        /// </summary>
        public string Mnemonic;

        /// <summary>
        /// 上级功能
        /// </summary>
        public string LastFunID;

        /// <summary>
        /// 功能类型
        /// </summary>
        public string FunKind;

        /// <summary>
        /// 是否接口
        /// </summary>
        public string IsInterface;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark;

        /// <summary>
        /// 角色编码
        /// </summary>
        public int IdentityID;
    }

    /// <summary>
    /// Role values. Every ArrayList is created empty with the instance, so callers can add to it
    /// without a null check. The lists are untyped, so the element type depends on whoever fills
    /// them. AllowLendQty reads zero until set.
    /// </summary>
    public class IdentityArgs : ArgsBase
    {
        /// <summary>
        /// 角色编码
        /// </summary>
        public int IdentityID;

        /// <summary>
        /// 角色名称
        /// </summary>
        public string IdentityName;

        /// <summary>
        /// 角色缩称
        /// </summary>
        public string Mnemonic;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark;

        /// <summary>
        /// 授与的权限类型
        /// </summary>
        public System.Collections.ArrayList FunInfoList = new System.Collections.ArrayList();

        /// <summary>
        /// 角色类型
        /// </summary>
        public string IDType;

        /// <summary>
        /// 授与的库房列表
        /// </summary>
        public System.Collections.ArrayList StockList = new System.Collections.ArrayList();

        /// <summary>
        /// 授与的部门列表
        /// </summary>
        public System.Collections.ArrayList DeptList = new System.Collections.ArrayList();

        /// <summary>
        /// 可借用车辆数
        /// </summary>
        public int AllowLendQty;

        /// <summary>
        /// 授与的用户组列表
        /// </summary>
        public System.Collections.ArrayList GroupList = new System.Collections.ArrayList();

        /// <summary>
        /// 授与的单据类型列表列表
        /// </summary>
        public System.Collections.ArrayList BillTypeList = new System.Collections.ArrayList();
    }
}
