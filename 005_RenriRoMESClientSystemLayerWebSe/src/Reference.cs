namespace RenriRo.MES.Client.SystemLayer.WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DeliveryOrderArgs : ArgsBase {
        
        private string m_sDeliveryNoField;
        
        private string m_sWorkNoField;
        
        private string m_sOrderNoField;
        
        private string m_sMaterialIDField;
        
        private string m_sMasterNoField;
        
        private decimal m_dLabelWidthField;
        
        private int m_nWidthUnitIDField;
        
        private decimal m_dLabelHeightField;
        
        private int m_nHeightUnitIDField;
        
        private System.DateTime m_dtOperateTimeField;
        
        private int m_nFinishedField;
        
        public string m_sDeliveryNo {
            get {
                return this.m_sDeliveryNoField;
            }
            set {
                this.m_sDeliveryNoField = value;
            }
        }
        
        public string m_sWorkNo {
            get {
                return this.m_sWorkNoField;
            }
            set {
                this.m_sWorkNoField = value;
            }
        }
        
        public string m_sOrderNo {
            get {
                return this.m_sOrderNoField;
            }
            set {
                this.m_sOrderNoField = value;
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
        
        public string m_sMasterNo {
            get {
                return this.m_sMasterNoField;
            }
            set {
                this.m_sMasterNoField = value;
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
        
        public int m_nWidthUnitID {
            get {
                return this.m_nWidthUnitIDField;
            }
            set {
                this.m_nWidthUnitIDField = value;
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
        
        public int m_nHeightUnitID {
            get {
                return this.m_nHeightUnitIDField;
            }
            set {
                this.m_nHeightUnitIDField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FQCArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private System.DateTime m_dtStartTimeField;
        
        private System.DateTime m_dtEndTimeField;
        
        private decimal m_dFqcMultipleQtyField;
        
        private bool m_bIsFqcMultipleQtyNullField;
        
        private int m_nFqcMultipleQtyUnitIDField;
        
        private bool m_bIsFqcMultipleQtyUnitIDNullField;
        
        private decimal m_dFqcRemainderQtyField;
        
        private bool m_bIsFqcRemainderQtyNullField;
        
        private int m_nFqcRemainderQtyUnitIDField;
        
        private bool m_bIsFqcRemainderQtyUnitIDNullField;
        
        private bool m_bIsOutStockField;
        
        private decimal m_dOutQtyField;
        
        private bool m_bIsOutQtyNullField;
        
        private int m_nOutQtyUnitIDField;
        
        private bool m_bIsOutQtyUnitIDNullField;
        
        private decimal m_dRemainderQtyField;
        
        private bool m_bIsRemainderQtyNullField;
        
        private int m_nRemainderQtyUnitIDField;
        
        private bool m_bIsRemainderQtyUnitIDNullField;
        
        private string m_sBackMaterialPositionField;
        
        private bool m_bQualifiedField;
        
        private int m_nOperateUserIDField;
        
        private System.DateTime m_dtOperateTimeField;
        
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
        
        public decimal m_dFqcMultipleQty {
            get {
                return this.m_dFqcMultipleQtyField;
            }
            set {
                this.m_dFqcMultipleQtyField = value;
            }
        }
        
        public bool m_bIsFqcMultipleQtyNull {
            get {
                return this.m_bIsFqcMultipleQtyNullField;
            }
            set {
                this.m_bIsFqcMultipleQtyNullField = value;
            }
        }
        
        public int m_nFqcMultipleQtyUnitID {
            get {
                return this.m_nFqcMultipleQtyUnitIDField;
            }
            set {
                this.m_nFqcMultipleQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsFqcMultipleQtyUnitIDNull {
            get {
                return this.m_bIsFqcMultipleQtyUnitIDNullField;
            }
            set {
                this.m_bIsFqcMultipleQtyUnitIDNullField = value;
            }
        }
        
        public decimal m_dFqcRemainderQty {
            get {
                return this.m_dFqcRemainderQtyField;
            }
            set {
                this.m_dFqcRemainderQtyField = value;
            }
        }
        
        public bool m_bIsFqcRemainderQtyNull {
            get {
                return this.m_bIsFqcRemainderQtyNullField;
            }
            set {
                this.m_bIsFqcRemainderQtyNullField = value;
            }
        }
        
        public int m_nFqcRemainderQtyUnitID {
            get {
                return this.m_nFqcRemainderQtyUnitIDField;
            }
            set {
                this.m_nFqcRemainderQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsFqcRemainderQtyUnitIDNull {
            get {
                return this.m_bIsFqcRemainderQtyUnitIDNullField;
            }
            set {
                this.m_bIsFqcRemainderQtyUnitIDNullField = value;
            }
        }
        
        public bool m_bIsOutStock {
            get {
                return this.m_bIsOutStockField;
            }
            set {
                this.m_bIsOutStockField = value;
            }
        }
        
        public decimal m_dOutQty {
            get {
                return this.m_dOutQtyField;
            }
            set {
                this.m_dOutQtyField = value;
            }
        }
        
        public bool m_bIsOutQtyNull {
            get {
                return this.m_bIsOutQtyNullField;
            }
            set {
                this.m_bIsOutQtyNullField = value;
            }
        }
        
        public int m_nOutQtyUnitID {
            get {
                return this.m_nOutQtyUnitIDField;
            }
            set {
                this.m_nOutQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsOutQtyUnitIDNull {
            get {
                return this.m_bIsOutQtyUnitIDNullField;
            }
            set {
                this.m_bIsOutQtyUnitIDNullField = value;
            }
        }
        
        public decimal m_dRemainderQty {
            get {
                return this.m_dRemainderQtyField;
            }
            set {
                this.m_dRemainderQtyField = value;
            }
        }
        
        public bool m_bIsRemainderQtyNull {
            get {
                return this.m_bIsRemainderQtyNullField;
            }
            set {
                this.m_bIsRemainderQtyNullField = value;
            }
        }
        
        public int m_nRemainderQtyUnitID {
            get {
                return this.m_nRemainderQtyUnitIDField;
            }
            set {
                this.m_nRemainderQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsRemainderQtyUnitIDNull {
            get {
                return this.m_bIsRemainderQtyUnitIDNullField;
            }
            set {
                this.m_bIsRemainderQtyUnitIDNullField = value;
            }
        }
        
        public string m_sBackMaterialPosition {
            get {
                return this.m_sBackMaterialPositionField;
            }
            set {
                this.m_sBackMaterialPositionField = value;
            }
        }
        
        public bool m_bQualified {
            get {
                return this.m_bQualifiedField;
            }
            set {
                this.m_bQualifiedField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class BaseFunInfoArgs : ArgsBase {
        
        private string funNameField;

        private string mneMonicField;

        private string funKindField;

        private string lastFunctionIDField;

        private string lastFunNameField;

        private string isInterfaceField;

        private string remarkField;

        private string erpFunIDField;

        private int menuSeqField;

        private string funENNameField;

        public string FunName {
            get {
                return this.funNameField;
            }
            set {
                this.funNameField = value;
            }
        }
        
        public string MneMonic {
            get {
                return this.mneMonicField;
            }
            set {
                this.mneMonicField = value;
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
        
        public string LastFunctionID {
            get {
                return this.lastFunctionIDField;
            }
            set {
                this.lastFunctionIDField = value;
            }
        }
        
        public string LastFunName {
            get {
                return this.lastFunNameField;
            }
            set {
                this.lastFunNameField = value;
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
        
        public string ErpFunID {
            get {
                return this.erpFunIDField;
            }
            set {
                this.erpFunIDField = value;
            }
        }
        
        public int MenuSeq {
            get {
                return this.menuSeqField;
            }
            set {
                this.menuSeqField = value;
            }
        }
        
        public string FunENName {
            get {
                return this.funENNameField;
            }
            set {
                this.funENNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MaterialCutArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private string m_sMaterialIDField;
        
        private string m_sMaterialNameField;
        
        private decimal m_dMaterialWidthField;
        
        private int m_nMaterialWidthUnitIDField;
        
        private decimal m_dMaterialHeightField;
        
        private int m_nMaterialHeightUnitIDField;
        
        private int m_nIsBackField;
        
        private decimal m_dLabelWidthField;
        
        private int m_nLabelWidthUnitIDField;
        
        private decimal m_dLabelHeightField;
        
        private int m_nLabelHeightUnitIDField;
        
        private decimal m_dQuantityField;
        
        private int m_nQuantityUnitIDField;
        
        private string m_sPmcRemarksField;
        
        private System.DateTime m_dtStartTimeField;
        
        private bool m_bIsStartTimeNullField;
        
        private System.DateTime m_dtEndTimeField;
        
        private bool m_bIsEndTimeNullField;
        
        private int m_nOperateUserIDField;
        
        private bool m_bIsOperateUserIDNullField;
        
        private System.DateTime m_dtOperateTimeField;
        
        private bool m_bIsOperateTimeNullField;
        
        private bool m_bAddupTimeField;
        
        private string m_sCutRemarksField;
        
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
        
        public string m_sMaterialID {
            get {
                return this.m_sMaterialIDField;
            }
            set {
                this.m_sMaterialIDField = value;
            }
        }
        
        public string m_sMaterialName {
            get {
                return this.m_sMaterialNameField;
            }
            set {
                this.m_sMaterialNameField = value;
            }
        }
        
        public decimal m_dMaterialWidth {
            get {
                return this.m_dMaterialWidthField;
            }
            set {
                this.m_dMaterialWidthField = value;
            }
        }
        
        public int m_nMaterialWidthUnitID {
            get {
                return this.m_nMaterialWidthUnitIDField;
            }
            set {
                this.m_nMaterialWidthUnitIDField = value;
            }
        }
        
        public decimal m_dMaterialHeight {
            get {
                return this.m_dMaterialHeightField;
            }
            set {
                this.m_dMaterialHeightField = value;
            }
        }
        
        public int m_nMaterialHeightUnitID {
            get {
                return this.m_nMaterialHeightUnitIDField;
            }
            set {
                this.m_nMaterialHeightUnitIDField = value;
            }
        }
        
        public int m_nIsBack {
            get {
                return this.m_nIsBackField;
            }
            set {
                this.m_nIsBackField = value;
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
        
        public int m_nLabelWidthUnitID {
            get {
                return this.m_nLabelWidthUnitIDField;
            }
            set {
                this.m_nLabelWidthUnitIDField = value;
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
        
        public int m_nLabelHeightUnitID {
            get {
                return this.m_nLabelHeightUnitIDField;
            }
            set {
                this.m_nLabelHeightUnitIDField = value;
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
        
        public int m_nQuantityUnitID {
            get {
                return this.m_nQuantityUnitIDField;
            }
            set {
                this.m_nQuantityUnitIDField = value;
            }
        }
        
        public string m_sPmcRemarks {
            get {
                return this.m_sPmcRemarksField;
            }
            set {
                this.m_sPmcRemarksField = value;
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
        
        public bool m_bIsStartTimeNull {
            get {
                return this.m_bIsStartTimeNullField;
            }
            set {
                this.m_bIsStartTimeNullField = value;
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
        
        public bool m_bIsOperateUserIDNull {
            get {
                return this.m_bIsOperateUserIDNullField;
            }
            set {
                this.m_bIsOperateUserIDNullField = value;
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
        
        public bool m_bIsOperateTimeNull {
            get {
                return this.m_bIsOperateTimeNullField;
            }
            set {
                this.m_bIsOperateTimeNullField = value;
            }
        }
        
        public bool m_bAddupTime {
            get {
                return this.m_bAddupTimeField;
            }
            set {
                this.m_bAddupTimeField = value;
            }
        }
        
        public string m_sCutRemarks {
            get {
                return this.m_sCutRemarksField;
            }
            set {
                this.m_sCutRemarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MaterialOutArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private string m_sMaterialIDField;
        
        private string m_sMaterialNameField;
        
        private decimal m_dLabelWidthField;
        
        private int m_nLabelWidthUnitIDField;
        
        private decimal m_dLabelHeightField;
        
        private int m_nLabelHeightIDField;
        
        private decimal m_dQuantityField;
        
        private int m_nQuantityUnitIDField;
        
        private string m_sPmcPositionField;
        
        private string m_sPmcRemarksField;
        
        private int m_nStockUserIDField;
        
        private bool m_bIsStockUserIDNullField;
        
        private System.DateTime m_dtStockOutTimeField;
        
        private bool m_bIsStockOutTimeNullField;
        
        private string m_sStockRemarksField;
        
        private int m_nProductUserIDField;
        
        private bool m_bIsProductUserIDNullField;
        
        private System.DateTime m_dtProductTimeField;
        
        private bool m_bIsProductTimeNullField;
        
        private string m_sProductRemarksField;
        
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
        
        public string m_sMaterialID {
            get {
                return this.m_sMaterialIDField;
            }
            set {
                this.m_sMaterialIDField = value;
            }
        }
        
        public string m_sMaterialName {
            get {
                return this.m_sMaterialNameField;
            }
            set {
                this.m_sMaterialNameField = value;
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
        
        public int m_nLabelWidthUnitID {
            get {
                return this.m_nLabelWidthUnitIDField;
            }
            set {
                this.m_nLabelWidthUnitIDField = value;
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
        
        public int m_nLabelHeightID {
            get {
                return this.m_nLabelHeightIDField;
            }
            set {
                this.m_nLabelHeightIDField = value;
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
        
        public int m_nQuantityUnitID {
            get {
                return this.m_nQuantityUnitIDField;
            }
            set {
                this.m_nQuantityUnitIDField = value;
            }
        }
        
        public string m_sPmcPosition {
            get {
                return this.m_sPmcPositionField;
            }
            set {
                this.m_sPmcPositionField = value;
            }
        }
        
        public string m_sPmcRemarks {
            get {
                return this.m_sPmcRemarksField;
            }
            set {
                this.m_sPmcRemarksField = value;
            }
        }
        
        public int m_nStockUserID {
            get {
                return this.m_nStockUserIDField;
            }
            set {
                this.m_nStockUserIDField = value;
            }
        }
        
        public bool m_bIsStockUserIDNull {
            get {
                return this.m_bIsStockUserIDNullField;
            }
            set {
                this.m_bIsStockUserIDNullField = value;
            }
        }
        
        public System.DateTime m_dtStockOutTime {
            get {
                return this.m_dtStockOutTimeField;
            }
            set {
                this.m_dtStockOutTimeField = value;
            }
        }
        
        public bool m_bIsStockOutTimeNull {
            get {
                return this.m_bIsStockOutTimeNullField;
            }
            set {
                this.m_bIsStockOutTimeNullField = value;
            }
        }
        
        public string m_sStockRemarks {
            get {
                return this.m_sStockRemarksField;
            }
            set {
                this.m_sStockRemarksField = value;
            }
        }
        
        public int m_nProductUserID {
            get {
                return this.m_nProductUserIDField;
            }
            set {
                this.m_nProductUserIDField = value;
            }
        }
        
        public bool m_bIsProductUserIDNull {
            get {
                return this.m_bIsProductUserIDNullField;
            }
            set {
                this.m_bIsProductUserIDNullField = value;
            }
        }
        
        public System.DateTime m_dtProductTime {
            get {
                return this.m_dtProductTimeField;
            }
            set {
                this.m_dtProductTimeField = value;
            }
        }
        
        public bool m_bIsProductTimeNull {
            get {
                return this.m_bIsProductTimeNullField;
            }
            set {
                this.m_bIsProductTimeNullField = value;
            }
        }
        
        public string m_sProductRemarks {
            get {
                return this.m_sProductRemarksField;
            }
            set {
                this.m_sProductRemarksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MaterialPlanArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private string m_sMaterialIDField;
        
        private string m_sMaterialNameField;
        
        private decimal m_dMaterialWidthField;
        
        private int m_nMaterialWidthUnitIDField;
        
        private decimal m_dMaterialHeightField;
        
        private int m_nMaterialHeightUnitIDField;
        
        private string m_sPmcRemarksField;
        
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
        
        public string m_sMaterialID {
            get {
                return this.m_sMaterialIDField;
            }
            set {
                this.m_sMaterialIDField = value;
            }
        }
        
        public string m_sMaterialName {
            get {
                return this.m_sMaterialNameField;
            }
            set {
                this.m_sMaterialNameField = value;
            }
        }
        
        public decimal m_dMaterialWidth {
            get {
                return this.m_dMaterialWidthField;
            }
            set {
                this.m_dMaterialWidthField = value;
            }
        }
        
        public int m_nMaterialWidthUnitID {
            get {
                return this.m_nMaterialWidthUnitIDField;
            }
            set {
                this.m_nMaterialWidthUnitIDField = value;
            }
        }
        
        public decimal m_dMaterialHeight {
            get {
                return this.m_dMaterialHeightField;
            }
            set {
                this.m_dMaterialHeightField = value;
            }
        }
        
        public int m_nMaterialHeightUnitID {
            get {
                return this.m_nMaterialHeightUnitIDField;
            }
            set {
                this.m_nMaterialHeightUnitIDField = value;
            }
        }
        
        public string m_sPmcRemarks {
            get {
                return this.m_sPmcRemarksField;
            }
            set {
                this.m_sPmcRemarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PackingArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private System.DateTime m_dtPackingDateField;
        
        private System.DateTime m_dtStartTimeField;
        
        private System.DateTime m_dtEndTimeField;
        
        private decimal m_dMultipleQtyField;
        
        private bool m_bIsMultipleQtyNullField;
        
        private int m_nMultipleQtyUnitIDField;
        
        private bool m_bIsMultipleQtyUnitIDNullField;
        
        private decimal m_dRemainderQtyField;
        
        private bool m_bIsRemainderQtyNullField;
        
        private int m_nRemainderQtyUnitIDField;
        
        private bool m_bIsRemainderQtyUnitIDNullField;
        
        private int m_nOperateUserIDField;
        
        private System.DateTime m_dtOperateTimeField;
        
        private int m_nFqcIDField;
        
        private bool m_bIsFqcIDNullField;
        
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
        
        public System.DateTime m_dtPackingDate {
            get {
                return this.m_dtPackingDateField;
            }
            set {
                this.m_dtPackingDateField = value;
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
        
        public decimal m_dMultipleQty {
            get {
                return this.m_dMultipleQtyField;
            }
            set {
                this.m_dMultipleQtyField = value;
            }
        }
        
        public bool m_bIsMultipleQtyNull {
            get {
                return this.m_bIsMultipleQtyNullField;
            }
            set {
                this.m_bIsMultipleQtyNullField = value;
            }
        }
        
        public int m_nMultipleQtyUnitID {
            get {
                return this.m_nMultipleQtyUnitIDField;
            }
            set {
                this.m_nMultipleQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsMultipleQtyUnitIDNull {
            get {
                return this.m_bIsMultipleQtyUnitIDNullField;
            }
            set {
                this.m_bIsMultipleQtyUnitIDNullField = value;
            }
        }
        
        public decimal m_dRemainderQty {
            get {
                return this.m_dRemainderQtyField;
            }
            set {
                this.m_dRemainderQtyField = value;
            }
        }
        
        public bool m_bIsRemainderQtyNull {
            get {
                return this.m_bIsRemainderQtyNullField;
            }
            set {
                this.m_bIsRemainderQtyNullField = value;
            }
        }
        
        public int m_nRemainderQtyUnitID {
            get {
                return this.m_nRemainderQtyUnitIDField;
            }
            set {
                this.m_nRemainderQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsRemainderQtyUnitIDNull {
            get {
                return this.m_bIsRemainderQtyUnitIDNullField;
            }
            set {
                this.m_bIsRemainderQtyUnitIDNullField = value;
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
        
        public int m_nFqcID {
            get {
                return this.m_nFqcIDField;
            }
            set {
                this.m_nFqcIDField = value;
            }
        }
        
        public bool m_bIsFqcIDNull {
            get {
                return this.m_bIsFqcIDNullField;
            }
            set {
                this.m_bIsFqcIDNullField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class StockGoodsArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private decimal m_dStockQtyField;
        
        private bool m_bIsStockQtyNullField;
        
        private int m_nStockQtyUnitIDField;
        
        private bool m_bIsStockQtyUnitIDNullField;
        
        private string m_sStockPositionField;
        
        private int m_nOperateUserIDField;
        
        private System.DateTime m_dtOperateTimeField;
        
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
        
        public decimal m_dStockQty {
            get {
                return this.m_dStockQtyField;
            }
            set {
                this.m_dStockQtyField = value;
            }
        }
        
        public bool m_bIsStockQtyNull {
            get {
                return this.m_bIsStockQtyNullField;
            }
            set {
                this.m_bIsStockQtyNullField = value;
            }
        }
        
        public int m_nStockQtyUnitID {
            get {
                return this.m_nStockQtyUnitIDField;
            }
            set {
                this.m_nStockQtyUnitIDField = value;
            }
        }
        
        public bool m_bIsStockQtyUnitIDNull {
            get {
                return this.m_bIsStockQtyUnitIDNullField;
            }
            set {
                this.m_bIsStockQtyUnitIDNullField = value;
            }
        }
        
        public string m_sStockPosition {
            get {
                return this.m_sStockPositionField;
            }
            set {
                this.m_sStockPositionField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SeparateGoodsArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private System.DateTime m_dtStartTimeField;
        
        private System.DateTime m_dtEndTimeField;
        
        private decimal m_dQuantityField;
        
        private int m_nQuantityUnitIDField;
        
        private int m_nOperateUserIDField;
        
        private System.DateTime m_dtOperateTimeField;
        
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
        
        public decimal m_dQuantity {
            get {
                return this.m_dQuantityField;
            }
            set {
                this.m_dQuantityField = value;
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
    }
}
