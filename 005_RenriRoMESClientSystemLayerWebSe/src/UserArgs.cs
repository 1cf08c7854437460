namespace RenriRo.MES.Client.SystemLayer.WebService {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class UserArgs : ArgsBase {
        
        private object[] userIdentityListField;
        
        private string passWordField;
        
        private string newPassWordField;
        
        private string deptIDField;
        
        private object[] identityIDInfoListField;
        
        private string iPAddressField;
        
        private string terminalFunIDField;
        
        private string terminalWorkIDField;
        
        private string workStationIDField;
        
        private object[] funIDListField;
        
        private bool isLoginedField;
        
        private string shiftListField;
        
        private string workStationKindIDField;
        
        private string newUserCardIDField;
        
        private string groupIDField;
        
        private string emailField;
        
        private string telField;
        
        private string mobileField;
        
        private string iDTypeField;
        
        private string postsDateField;
        
        private string undergoDateField;
        
        private string userIDListField;
        
        private string isLockField;
        
        private bool isUserExistedField;
        
        private string deptNameField;
        
        private string levelField;
        
        public object[] UserIdentityList {
            get {
                return this.userIdentityListField;
            }
            set {
                this.userIdentityListField = value;
            }
        }
        
        public string PassWord {
            get {
                return this.passWordField;
            }
            set {
                this.passWordField = value;
            }
        }
        
        public string NewPassWord {
            get {
                return this.newPassWordField;
            }
            set {
                this.newPassWordField = value;
            }
        }
        
        public string DeptID {
            get {
                return this.deptIDField;
            }
            set {
                this.deptIDField = value;
            }
        }
        
        public object[] IdentityIDInfoList {
            get {
                return this.identityIDInfoListField;
            }
            set {
                this.identityIDInfoListField = value;
            }
        }
        
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        public string TerminalFunID {
            get {
                return this.terminalFunIDField;
            }
            set {
                this.terminalFunIDField = value;
            }
        }
        
        public string TerminalWorkID {
            get {
                return this.terminalWorkIDField;
            }
            set {
                this.terminalWorkIDField = value;
            }
        }
        
        public string WorkStationID {
            get {
                return this.workStationIDField;
            }
            set {
                this.workStationIDField = value;
            }
        }
        
        public object[] FunIDList {
            get {
                return this.funIDListField;
            }
            set {
                this.funIDListField = value;
            }
        }
        
        public bool IsLogined {
            get {
                return this.isLoginedField;
            }
            set {
                this.isLoginedField = value;
            }
        }
        
        public string ShiftList {
            get {
                return this.shiftListField;
            }
            set {
                this.shiftListField = value;
            }
        }
        
        public string WorkStationKindID {
            get {
                return this.workStationKindIDField;
            }
            set {
                this.workStationKindIDField = value;
            }
        }
        
        public string NewUserCardID {
            get {
                return this.newUserCardIDField;
            }
            set {
                this.newUserCardIDField = value;
            }
        }
        
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
            }
        }
        
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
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
        
        public string PostsDate {
            get {
                return this.postsDateField;
            }
            set {
                this.postsDateField = value;
            }
        }
        
        public string UndergoDate {
            get {
                return this.undergoDateField;
            }
            set {
                this.undergoDateField = value;
            }
        }
        
        public string UserIDList {
            get {
                return this.userIDListField;
            }
            set {
                this.userIDListField = value;
            }
        }
        
        public string IsLock {
            get {
                return this.isLockField;
            }
            set {
                this.isLockField = value;
            }
        }
        
        public bool IsUserExisted {
            get {
                return this.isUserExistedField;
            }
            set {
                this.isUserExistedField = value;
            }
        }
        
        public string DeptName {
            get {
                return this.deptNameField;
            }
            set {
                this.deptNameField = value;
            }
        }
        
        public string Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
    }
}
