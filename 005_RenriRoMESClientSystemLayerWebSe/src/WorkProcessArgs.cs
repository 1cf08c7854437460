namespace RenriRo.MES.Client.SystemLayer.WebService {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class WorkProcessArgs : ArgsBase {
        
        private int m_nIDField;
        
        private string m_sProcessNameField;
        
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        public string m_sProcessName {
            get {
                return this.m_sProcessNameField;
            }
            set {
                this.m_sProcessNameField = value;
            }
        }
    }
}
