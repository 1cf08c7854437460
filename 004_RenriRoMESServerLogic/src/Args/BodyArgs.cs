using RenriRo.MES.Server.Pub.Args;

namespace RenriRo.MES.Server.Logic.Args
{
    /// <summary>
    /// BodyArgs 的摘要说明。
    /// </summary>
    public class BodyArgs : ArgsBase
    {
        /// <summary>
        /// 序號
        /// </summary>
        public string ID;
        /// <summary>
        /// 主單號
        /// </summary>
        public string PID;
        /// <summary>
        /// 明細表格名
        /// </summary>
        public string BodyTable;
        
        /// <summary>
        /// No field is initialised here, so ID, PID and BodyTable stay null until assigned.
        /// </summary>
        public BodyArgs()
        {
        }
    }
}
