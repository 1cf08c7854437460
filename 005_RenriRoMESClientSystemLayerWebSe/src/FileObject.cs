namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough, DesignerCategory("code"), XmlType(Namespace="http://tempuri.org/")]
    public class FileObject
    {
        public int FileID;
        public string FileName;
        public string Directory;
        public DateTime LastUpdateDateTime;
        public string UpdateDescription;
        public string UpdateUser;
    }
}
