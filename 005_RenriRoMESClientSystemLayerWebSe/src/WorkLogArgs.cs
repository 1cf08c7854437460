namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class WorkLogArgs : ArgsBase {
        
        private int lInterIDField;
        
        private System.DateTime dateField;
        
        private string dictateField;
        
        private string resultField;
        
        public int LInterID {
            get {
                return this.lInterIDField;
            }
            set {
                this.lInterIDField = value;
            }
        }
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public string Dictate {
            get {
                return this.dictateField;
            }
            set {
                this.dictateField = value;
            }
        }
        
        public string Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
