namespace RenriRo.MES.Client.SystemLayer.WebService {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class SettingInfoArgs : ArgsBase {
        
        private int keyIDField;
        
        private string keyValueField;
        
        private string remarkField;
        
        private string itemKindField;
        
        private string parentItemKindField;
        
        public int KeyID {
            get {
                return this.keyIDField;
            }
            set {
                this.keyIDField = value;
            }
        }
        
        public string KeyValue {
            get {
                return this.keyValueField;
            }
            set {
                this.keyValueField = value;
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
        
        public string ItemKind {
            get {
                return this.itemKindField;
            }
            set {
                this.itemKindField = value;
            }
        }
        
        public string ParentItemKind {
            get {
                return this.parentItemKindField;
            }
            set {
                this.parentItemKindField = value;
            }
        }
    }
}
