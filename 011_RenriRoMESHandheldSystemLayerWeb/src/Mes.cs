namespace RenriRo.MES.Handheld.SystemLayer.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DeptArgs : ArgsBase {
        
        /// <remarks/>
        public string DeptID;
        
        /// <remarks/>
        public string DeptName;
        
        /// <remarks/>
        public string LastDeptID;
        
        /// <remarks/>
        public string DeptAbbr;
        
        /// <remarks/>
        public bool IsEnd;
        
        /// <remarks/>
        public string ReaponseMan;
        
        /// <remarks/>
        public string nBillID;
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class BodyArgs : ArgsBase {
        
        /// <remarks/>
        public string ID;
        
        /// <remarks/>
        public string PID;
        
        /// <remarks/>
        public string BodyTable;
    }
}
