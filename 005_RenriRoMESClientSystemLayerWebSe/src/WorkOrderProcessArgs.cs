namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class WorkOrderProcessArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private int m_nProcessSerialField;
        
        private int m_nProcessIDField;
        
        private int m_nMachineIDField;
        
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        public int m_nWorkOrderID {
            get {
                return this.m_nWorkOrderIDField;
            }
            set {
                this.m_nWorkOrderIDField = value;
            }
        }
        
        public int m_nProcessSerial {
            get {
                return this.m_nProcessSerialField;
            }
            set {
                this.m_nProcessSerialField = value;
            }
        }
        
        public int m_nProcessID {
            get {
                return this.m_nProcessIDField;
            }
            set {
                this.m_nProcessIDField = value;
            }
        }
        
        public int m_nMachineID {
            get {
                return this.m_nMachineIDField;
            }
            set {
                this.m_nMachineIDField = value;
            }
        }
    }
}
