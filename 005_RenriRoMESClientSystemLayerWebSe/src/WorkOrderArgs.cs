namespace RenriRo.MES.Client.SystemLayer.WebService {
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class WorkOrderArgs : ArgsBase {

        private int m_nIDField;

        private string m_sWorkOrderNoField;

        private int m_nWorkOrderTypeField;

        private System.DateTime m_dtWorkOrderDateField;

        private int m_nMasterFileIDField;

        private string m_sCustomerNoField;

        private string m_sCustomerOrderNoField;

        private decimal m_dOrderQuantityField;

        private int m_nOrderQuantityUnitIDField;

        private decimal m_dLabelWidthField;

        private bool m_bIsLabelWidthNullField;

        private int m_nWidthUnitIDField;

        private bool m_bIsWidthUnitIDNullField;

        private decimal m_dLabelHeightField;

        private bool m_bIsLabelHeightNullField;

        private int m_nHeightUnitIDField;

        private bool m_bIsHeightUnitIDNullField;

        private string m_sMaterialIDField;

        private decimal m_dSpotInventoryField;

        private bool m_bIsSpotInventoryNullField;

        private int m_nSpotInventoryUnitIDField;

        private bool m_bIsSpotInventoryUnitIDNullField;

        private string m_sSpotPositionField;

        private bool m_bIsSpotPositionNullField;

        private decimal m_dQuantityField;

        private bool m_bIsQuantityNullField;

        private int m_nQuantityUnitIDField;

        private bool m_bIsQuantityUnitIDNullField;

        private int m_nMachineQuantityField;

        private bool m_bIsMachineQuantityNullField;

        private int m_nMachineQuantityUnitIDField;

        private bool m_bIsMachineQuantityUnitIDNullField;

        private int m_nMouldCavityAField;

        private bool m_bIsMouldCavityANullField;

        private int m_nMouldCavityBField;

        private bool m_bIsMouldCavityBNullField;

        private decimal m_dExpectedTimeField;

        private bool m_bIsExpectedTimeNullField;

        private bool m_bIsRemarksNullField;

        private int m_nOperateUserIDField;

        private System.DateTime m_dtOperateTimeField;

        private int m_nFinishedField;

        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }

        public string m_sWorkOrderNo {
            get {
                return this.m_sWorkOrderNoField;
            }
            set {
                this.m_sWorkOrderNoField = value;
            }
        }

        public int m_nWorkOrderType {
            get {
                return this.m_nWorkOrderTypeField;
            }
            set {
                this.m_nWorkOrderTypeField = value;
            }
        }

        public System.DateTime m_dtWorkOrderDate {
            get {
                return this.m_dtWorkOrderDateField;
            }
            set {
                this.m_dtWorkOrderDateField = value;
            }
        }

        public int m_nMasterFileID {
            get {
                return this.m_nMasterFileIDField;
            }
            set {
                this.m_nMasterFileIDField = value;
            }
        }

        public string m_sCustomerNo {
            get {
                return this.m_sCustomerNoField;
            }
            set {
                this.m_sCustomerNoField = value;
            }
        }

        public string m_sCustomerOrderNo {
            get {
                return this.m_sCustomerOrderNoField;
            }
            set {
                this.m_sCustomerOrderNoField = value;
            }
        }

        public decimal m_dOrderQuantity {
            get {
                return this.m_dOrderQuantityField;
            }
            set {
                this.m_dOrderQuantityField = value;
            }
        }

        public int m_nOrderQuantityUnitID {
            get {
                return this.m_nOrderQuantityUnitIDField;
            }
            set {
                this.m_nOrderQuantityUnitIDField = value;
            }
        }

        public decimal m_dLabelWidth {
            get {
                return this.m_dLabelWidthField;
            }
            set {
                this.m_dLabelWidthField = value;
            }
        }

        public bool m_bIsLabelWidthNull {
            get {
                return this.m_bIsLabelWidthNullField;
            }
            set {
                this.m_bIsLabelWidthNullField = value;
            }
        }

        public int m_nWidthUnitID {
            get {
                return this.m_nWidthUnitIDField;
            }
            set {
                this.m_nWidthUnitIDField = value;
            }
        }

        public bool m_bIsWidthUnitIDNull {
            get {
                return this.m_bIsWidthUnitIDNullField;
            }
            set {
                this.m_bIsWidthUnitIDNullField = value;
            }
        }

        public decimal m_dLabelHeight {
            get {
                return this.m_dLabelHeightField;
            }
            set {
                this.m_dLabelHeightField = value;
            }
        }

        public bool m_bIsLabelHeightNull {
            get {
                return this.m_bIsLabelHeightNullField;
            }
            set {
                this.m_bIsLabelHeightNullField = value;
            }
        }

        public int m_nHeightUnitID {
            get {
                return this.m_nHeightUnitIDField;
            }
            set {
                this.m_nHeightUnitIDField = value;
            }
        }

        public bool m_bIsHeightUnitIDNull {
            get {
                return this.m_bIsHeightUnitIDNullField;
            }
            set {
                this.m_bIsHeightUnitIDNullField = value;
            }
        }

        public string m_sMaterialID {
            get {
                return this.m_sMaterialIDField;
            }
            set {
                this.m_sMaterialIDField = value;
            }
        }

        public decimal m_dSpotInventory {
            get {
                return this.m_dSpotInventoryField;
            }
            set {
                this.m_dSpotInventoryField = value;
            }
        }

        public bool m_bIsSpotInventoryNull {
            get {
                return this.m_bIsSpotInventoryNullField;
            }
            set {
                this.m_bIsSpotInventoryNullField = value;
            }
        }

        public int m_nSpotInventoryUnitID {
            get {
                return this.m_nSpotInventoryUnitIDField;
            }
            set {
                this.m_nSpotInventoryUnitIDField = value;
            }
        }

        public bool m_bIsSpotInventoryUnitIDNull {
            get {
                return this.m_bIsSpotInventoryUnitIDNullField;
            }
            set {
                this.m_bIsSpotInventoryUnitIDNullField = value;
            }
        }

        public string m_sSpotPosition {
            get {
                return this.m_sSpotPositionField;
            }
            set {
                this.m_sSpotPositionField = value;
            }
        }

        public bool m_bIsSpotPositionNull {
            get {
                return this.m_bIsSpotPositionNullField;
            }
            set {
                this.m_bIsSpotPositionNullField = value;
            }
        }

        public decimal m_dQuantity {
            get {
                return this.m_dQuantityField;
            }
            set {
                this.m_dQuantityField = value;
            }
        }

        public bool m_bIsQuantityNull {
            get {
                return this.m_bIsQuantityNullField;
            }
            set {
                this.m_bIsQuantityNullField = value;
            }
        }

        public int m_nQuantityUnitID {
            get {
                return this.m_nQuantityUnitIDField;
            }
            set {
                this.m_nQuantityUnitIDField = value;
            }
        }

        public bool m_bIsQuantityUnitIDNull {
            get {
                return this.m_bIsQuantityUnitIDNullField;
            }
            set {
                this.m_bIsQuantityUnitIDNullField = value;
            }
        }

        public int m_nMachineQuantity {
            get {
                return this.m_nMachineQuantityField;
            }
            set {
                this.m_nMachineQuantityField = value;
            }
        }

        public bool m_bIsMachineQuantityNull {
            get {
                return this.m_bIsMachineQuantityNullField;
            }
            set {
                this.m_bIsMachineQuantityNullField = value;
            }
        }

        public int m_nMachineQuantityUnitID {
            get {
                return this.m_nMachineQuantityUnitIDField;
            }
            set {
                this.m_nMachineQuantityUnitIDField = value;
            }
        }

        public bool m_bIsMachineQuantityUnitIDNull {
            get {
                return this.m_bIsMachineQuantityUnitIDNullField;
            }
            set {
                this.m_bIsMachineQuantityUnitIDNullField = value;
            }
        }

        public int m_nMouldCavityA {
            get {
                return this.m_nMouldCavityAField;
            }
            set {
                this.m_nMouldCavityAField = value;
            }
        }

        public bool m_bIsMouldCavityANull {
            get {
                return this.m_bIsMouldCavityANullField;
            }
            set {
                this.m_bIsMouldCavityANullField = value;
            }
        }

        public int m_nMouldCavityB {
            get {
                return this.m_nMouldCavityBField;
            }
            set {
                this.m_nMouldCavityBField = value;
            }
        }

        public bool m_bIsMouldCavityBNull {
            get {
                return this.m_bIsMouldCavityBNullField;
            }
            set {
                this.m_bIsMouldCavityBNullField = value;
            }
        }

        public decimal m_dExpectedTime {
            get {
                return this.m_dExpectedTimeField;
            }
            set {
                this.m_dExpectedTimeField = value;
            }
        }

        public bool m_bIsExpectedTimeNull {
            get {
                return this.m_bIsExpectedTimeNullField;
            }
            set {
                this.m_bIsExpectedTimeNullField = value;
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

        public int m_nFinished {
            get {
                return this.m_nFinishedField;
            }
            set {
                this.m_nFinishedField = value;
            }
        }
    }
}
