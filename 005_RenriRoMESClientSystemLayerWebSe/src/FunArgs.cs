namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class FunArgs : ArgsBase {
        
        private string funNameField;
        
        private string mnemonicField;
        
        private string lastFunIDField;
        
        private string funKindField;
        
        private string isInterfaceField;
        
        private string remarkField;
        
        private int identityIDField;
        
        public string FunName {
            get {
                return this.funNameField;
            }
            set {
                this.funNameField = value;
            }
        }
        
        public string Mnemonic {
            get {
                return this.mnemonicField;
            }
            set {
                this.mnemonicField = value;
            }
        }
        
        public string LastFunID {
            get {
                return this.lastFunIDField;
            }
            set {
                this.lastFunIDField = value;
            }
        }
        
        public string FunKind {
            get {
                return this.funKindField;
            }
            set {
                this.funKindField = value;
            }
        }
        
        public string IsInterface {
            get {
                return this.isInterfaceField;
            }
            set {
                this.isInterfaceField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public int IdentityID {
            get {
                return this.identityIDField;
            }
            set {
                this.identityIDField = value;
            }
        }
    }
}
