/*
 * Carries a setting's key ID, value, remark and item-kind pair on top of the shared argument base.
 */
namespace RenriRo.MES.Server.Logic.Args
{
    public class SettingInfoArgs : RenriRo.MES.Server.Pub.Args.ArgsBase
    {
        public int KeyID;
        public string KeyValue;
        public string Remark;
        public string ItemKind;
        public string ParentItemKind;
    }
}
