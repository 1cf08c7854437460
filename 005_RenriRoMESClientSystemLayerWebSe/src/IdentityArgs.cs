namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class IdentityArgs : ArgsBase {
        
        private int identityIDField;
        
        private string identityNameField;
        
        private string mnemonicField;
        
        private string remarkField;
        
        private string iDTypeField;
        
        private object[] funInfoListField;
        
        private object[] stockListField;
        
        private object[] deptListField;
        
        private object[] groupListField;
        
        private object[] billTypeListField;
        
        private int allowLendQtyField;
        
        public int IdentityID {
            get {
                return this.identityIDField;
            }
            set {
                this.identityIDField = value;
            }
        }
        
        public string IdentityName {
            get {
                return this.identityNameField;
            }
            set {
                this.identityNameField = value;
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
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public string IDType {
            get {
                return this.iDTypeField;
            }
            set {
                this.iDTypeField = value;
            }
        }
        
        public object[] FunInfoList {
            get {
                return this.funInfoListField;
            }
            set {
                this.funInfoListField = value;
            }
        }
        
        public object[] StockList {
            get {
                return this.stockListField;
            }
            set {
                this.stockListField = value;
            }
        }
        
        public object[] DeptList {
            get {
                return this.deptListField;
            }
            set {
                this.deptListField = value;
            }
        }
        
        public object[] GroupList {
            get {
                return this.groupListField;
            }
            set {
                this.groupListField = value;
            }
        }
        
        public object[] BillTypeList {
            get {
                return this.billTypeListField;
            }
            set {
                this.billTypeListField = value;
            }
        }
        
        public int AllowLendQty {
            get {
                return this.allowLendQtyField;
            }
            set {
                this.allowLendQtyField = value;
            }
        }
    }
}
