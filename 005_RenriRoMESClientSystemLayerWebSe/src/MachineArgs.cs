namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MachineArgs : ArgsBase {
        
        private int m_nIDField;
        
        private string m_sMachineNameField;
        
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        public string m_sMachineName {
            get {
                return this.m_sMachineNameField;
            }
            set {
                this.m_sMachineNameField = value;
            }
        }
    }
}
