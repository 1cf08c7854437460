/*
 * Adds file record fields to ArgsBase, with every field, including the last update time and
 * status, carried as a string, so this side does no type conversion on them.
 */
namespace RenriRo.MES.Handheld.SystemLayer.WebService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class FileArgs : ArgsBase
    {
        public string FileID;
        public string SystemName;
        public string FileName;
        public string Dir;
        public string LastUpdate;
        public string Description;
        public string CreateUser;
        public string isMain;
        public string Status;
    }
}
