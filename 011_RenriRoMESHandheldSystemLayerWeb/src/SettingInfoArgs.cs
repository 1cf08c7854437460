/*
 * Adds a setting entry to ArgsBase: an int key, its string value, a remark and the item kind with
 * its parent kind.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class SettingInfoArgs : ArgsBase
    {
        public int KeyID;
        public string KeyValue;
        public string Remark;
        public string ItemKind;
        public string ParentItemKind;
    }
}
