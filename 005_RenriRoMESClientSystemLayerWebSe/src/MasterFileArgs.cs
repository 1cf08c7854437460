namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MasterFileArgs : ArgsBase {
        
        private int m_nIDField;
        
        private string m_sMasterFileNoField;
        
        private int m_nMouldCarvityAField;
        
        private bool m_bIsMouldCarvityANullField;
        
        private int m_nMouldCarvityBField;
        
        private bool m_bIsMouldCarvityBNullField;
        
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        public string m_sMasterFileNo {
            get {
                return this.m_sMasterFileNoField;
            }
            set {
                this.m_sMasterFileNoField = value;
            }
        }
        
        public int m_nMouldCarvityA {
            get {
                return this.m_nMouldCarvityAField;
            }
            set {
                this.m_nMouldCarvityAField = value;
            }
        }
        
        public bool m_bIsMouldCarvityANull {
            get {
                return this.m_bIsMouldCarvityANullField;
            }
            set {
                this.m_bIsMouldCarvityANullField = value;
            }
        }
        
        public int m_nMouldCarvityB {
            get {
                return this.m_nMouldCarvityBField;
            }
            set {
                this.m_nMouldCarvityBField = value;
            }
        }
        
        public bool m_bIsMouldCarvityBNull {
            get {
                return this.m_bIsMouldCarvityBNullField;
            }
            set {
                this.m_bIsMouldCarvityBNullField = value;
            }
        }
    }
}
