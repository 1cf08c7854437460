/*
 * Carries one function-information record to and from BaseFunInfoManager: fields mirror
 * BaseFunInfo columns plus the joined parent name, and MenuSeq is the only numeric field.
 */
using RenriRo.MES.Server.Pub.Args;
namespace RenriRo.MES.Server.Logic.Args
{
    public class BaseFunInfoArgs : ArgsBase
    {
        public string FunID;
        public string FunName;
        public string MneMonic;
        public string FunKind;
        public string LastFunctionID;
        public string LastFunName;
        public string IsInterface;
        public string Remark;
        public string ErpFunID;
        public int MenuSeq;
        public string FunENName;

        public BaseFunInfoArgs()
        {
        }
    }
}
