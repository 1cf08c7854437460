namespace RenriRo.MES.Client.SystemLayer.WebService {
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class MachineHaltArgs : ArgsBase {

        private int m_nIDField;

        private int m_nWorkOrderIDField;

        private int m_nMachineIDField;

        private int m_nHaltReasonIDField;

        private System.DateTime m_dtStartTimeField;

        private System.DateTime m_dtEndTimeField;

        private bool m_bIsEndTimeNullField;

        private int m_nOperateUserIDField;

        private System.DateTime m_dtOperateTimeField;

        private bool m_bIsRemarksNullField;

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

        public int m_nMachineID {
            get {
                return this.m_nMachineIDField;
            }
            set {
                this.m_nMachineIDField = value;
            }
        }

        public int m_nHaltReasonID {
            get {
                return this.m_nHaltReasonIDField;
            }
            set {
                this.m_nHaltReasonIDField = value;
            }
        }

        public System.DateTime m_dtStartTime {
            get {
                return this.m_dtStartTimeField;
            }
            set {
                this.m_dtStartTimeField = value;
            }
        }

        public System.DateTime m_dtEndTime {
            get {
                return this.m_dtEndTimeField;
            }
            set {
                this.m_dtEndTimeField = value;
            }
        }

        public bool m_bIsEndTimeNull {
            get {
                return this.m_bIsEndTimeNullField;
            }
            set {
                this.m_bIsEndTimeNullField = value;
            }
        }

        public int m_nOperateUserID {
            get {
                return this.m_nOperateUserIDField;
            }
            set {
                this.m_nOperateUserIDField = value;
            }
        }

        public System.DateTime m_dtOperateTime {
            get {
                return this.m_dtOperateTimeField;
            }
            set {
                this.m_dtOperateTimeField = value;
            }
        }

        public bool m_bIsRemarksNull {
            get {
                return this.m_bIsRemarksNullField;
            }
            set {
                this.m_bIsRemarksNullField = value;
            }
        }
    }
}
