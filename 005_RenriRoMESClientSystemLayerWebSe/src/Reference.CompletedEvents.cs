namespace RenriRo.MES.Client.SystemLayer.WebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825"),
System.Diagnostics.DebuggerStepThroughAttribute(),
System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825")]
    public delegate void GetDataCompletedEventHandler(object sender, GetDataCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825"),
System.Diagnostics.DebuggerStepThroughAttribute(),
System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public ArgsBase args {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ArgsBase)(this.results[1]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825")]
    public delegate void GetAppDataCompletedEventHandler(object sender, GetAppDataCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825"),
System.Diagnostics.DebuggerStepThroughAttribute(),
System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAppDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAppDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825")]
    public delegate void GetFileListCompletedEventHandler(object sender, GetFileListCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825"),
System.Diagnostics.DebuggerStepThroughAttribute(),
System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetFileListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetFileListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet ds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825")]
    public delegate void GetFileDataListCompletedEventHandler(object sender, GetFileDataListCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825"),
System.Diagnostics.DebuggerStepThroughAttribute(),
System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetFileDataListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetFileDataListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public System.Data.DataSet ds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825")]
    public delegate void DownloadFileCompletedEventHandler(object sender, DownloadFileCompletedEventArgs e);
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8825"),
System.Diagnostics.DebuggerStepThroughAttribute(),
System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DownloadFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DownloadFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public byte[] fs {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string ErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeliveryBillArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private string m_sDeliveryNoField;
        
        private System.DateTime m_dtDeliveryDateField;
        
        private decimal m_dMultipleQtyField;
        
        private bool m_bIsMultipleQtyNullField;
        
        private int m_nMultipleQtyUnitIDField;
        
        private bool m_bIsMultipleQtyUnitIDNullField;
        
        private decimal m_dRemainderQtyField;
        
        private bool m_bIsRemainderQtyNullField;
        
        private int m_nRemainderQtyUnitIDField;
        
        private bool m_bIsRemainderQtyUnitIDNullField;
        
        private decimal m_dMultiplePerCartonField;
        
        private bool m_bIsMultiplePerCartonNullField;
        
        private int m_nMultiplePerCartonUnitIDField;
        
        private bool m_bIsMultiplePerCartonUnitIDNullField;
        
        private decimal m_dMultipleCartonsField;
        
        private bool m_bIsMultipleCartonsNullField;
        
        private int m_nMultipleCartonsUnitIDField;
        
        private bool m_bIsMultipleCartonsUnitIDNullField;
        
        private string m_sMultipleCartonNoField;
        
        private decimal m_dRemainderPerCartonField;
        
        private bool m_bIsRemainderPerCartonNullField;
        
        private int m_nRemainderPerCartonUnitIDField;
        
        private bool m_bIsRemainderPerCartonUnitIDNullField;
        
        private decimal m_dRemainderCartonsField;
        
        private bool m_bIsRemainderCartonsNullField;
        
        private int m_nRemainderCartonsUnitIDField;
        
        private bool m_bIsRemainderCartonsUnitIDNullField;
        
        private string m_sRemainderCartonNoField;
        
        private string m_sReceiverField;
        
        private int m_nOperateUserIDField;
        
        private System.DateTime m_dtOperateTimeField;

        /// <remarks/>
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        /// <remarks/>
        public int m_nWorkOrderID {
            get {
                return this.m_nWorkOrderIDField;
            }
            set {
                this.m_nWorkOrderIDField = value;
            }
        }
        
        /// <remarks/>
        public string m_sDeliveryNo {
            get {
                return this.m_sDeliveryNoField;
            }
            set {
                this.m_sDeliveryNoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtDeliveryDate {
            get {
                return this.m_dtDeliveryDateField;
            }
            set {
                this.m_dtDeliveryDateField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dMultipleQty {
            get {
                return this.m_dMultipleQtyField;
            }
            set {
                this.m_dMultipleQtyField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsMultipleQtyNull {
            get {
                return this.m_bIsMultipleQtyNullField;
            }
            set {
                this.m_bIsMultipleQtyNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nMultipleQtyUnitID {
            get {
                return this.m_nMultipleQtyUnitIDField;
            }
            set {
                this.m_nMultipleQtyUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsMultipleQtyUnitIDNull {
            get {
                return this.m_bIsMultipleQtyUnitIDNullField;
            }
            set {
                this.m_bIsMultipleQtyUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dRemainderQty {
            get {
                return this.m_dRemainderQtyField;
            }
            set {
                this.m_dRemainderQtyField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsRemainderQtyNull {
            get {
                return this.m_bIsRemainderQtyNullField;
            }
            set {
                this.m_bIsRemainderQtyNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nRemainderQtyUnitID {
            get {
                return this.m_nRemainderQtyUnitIDField;
            }
            set {
                this.m_nRemainderQtyUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsRemainderQtyUnitIDNull {
            get {
                return this.m_bIsRemainderQtyUnitIDNullField;
            }
            set {
                this.m_bIsRemainderQtyUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dMultiplePerCarton {
            get {
                return this.m_dMultiplePerCartonField;
            }
            set {
                this.m_dMultiplePerCartonField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsMultiplePerCartonNull {
            get {
                return this.m_bIsMultiplePerCartonNullField;
            }
            set {
                this.m_bIsMultiplePerCartonNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nMultiplePerCartonUnitID {
            get {
                return this.m_nMultiplePerCartonUnitIDField;
            }
            set {
                this.m_nMultiplePerCartonUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsMultiplePerCartonUnitIDNull {
            get {
                return this.m_bIsMultiplePerCartonUnitIDNullField;
            }
            set {
                this.m_bIsMultiplePerCartonUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dMultipleCartons {
            get {
                return this.m_dMultipleCartonsField;
            }
            set {
                this.m_dMultipleCartonsField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsMultipleCartonsNull {
            get {
                return this.m_bIsMultipleCartonsNullField;
            }
            set {
                this.m_bIsMultipleCartonsNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nMultipleCartonsUnitID {
            get {
                return this.m_nMultipleCartonsUnitIDField;
            }
            set {
                this.m_nMultipleCartonsUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsMultipleCartonsUnitIDNull {
            get {
                return this.m_bIsMultipleCartonsUnitIDNullField;
            }
            set {
                this.m_bIsMultipleCartonsUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public string m_sMultipleCartonNo {
            get {
                return this.m_sMultipleCartonNoField;
            }
            set {
                this.m_sMultipleCartonNoField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dRemainderPerCarton {
            get {
                return this.m_dRemainderPerCartonField;
            }
            set {
                this.m_dRemainderPerCartonField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsRemainderPerCartonNull {
            get {
                return this.m_bIsRemainderPerCartonNullField;
            }
            set {
                this.m_bIsRemainderPerCartonNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nRemainderPerCartonUnitID {
            get {
                return this.m_nRemainderPerCartonUnitIDField;
            }
            set {
                this.m_nRemainderPerCartonUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsRemainderPerCartonUnitIDNull {
            get {
                return this.m_bIsRemainderPerCartonUnitIDNullField;
            }
            set {
                this.m_bIsRemainderPerCartonUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dRemainderCartons {
            get {
                return this.m_dRemainderCartonsField;
            }
            set {
                this.m_dRemainderCartonsField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsRemainderCartonsNull {
            get {
                return this.m_bIsRemainderCartonsNullField;
            }
            set {
                this.m_bIsRemainderCartonsNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nRemainderCartonsUnitID {
            get {
                return this.m_nRemainderCartonsUnitIDField;
            }
            set {
                this.m_nRemainderCartonsUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsRemainderCartonsUnitIDNull {
            get {
                return this.m_bIsRemainderCartonsUnitIDNullField;
            }
            set {
                this.m_bIsRemainderCartonsUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public string m_sRemainderCartonNo {
            get {
                return this.m_sRemainderCartonNoField;
            }
            set {
                this.m_sRemainderCartonNoField = value;
            }
        }
        
        /// <remarks/>
        public string m_sReceiver {
            get {
                return this.m_sReceiverField;
            }
            set {
                this.m_sReceiverField = value;
            }
        }
        
        /// <remarks/>
        public int m_nOperateUserID {
            get {
                return this.m_nOperateUserIDField;
            }
            set {
                this.m_nOperateUserIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime {
            get {
                return this.m_dtOperateTimeField;
            }
            set {
                this.m_dtOperateTimeField = value;
            }
        }
    }
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ProductionArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private int m_nSerialField;
        
        private System.DateTime m_dtSetupTimeField;
        
        private System.DateTime m_dtStartTimeField;
        
        private bool m_bIsStartTimeNullField;
        
        private decimal m_dSimpleQtyField;
        
        private bool m_bIsSimpleQtyNullField;
        
        private int m_nSimpleQtyUnitIDField;
        
        private bool m_bIsSimpleQtyUnitIDNullField;
        
        private int m_nQualifiedField;
        
        private int m_nInspectUserIDField;
        
        private bool m_bIsInspectUserIDNullField;
        
        private System.DateTime m_dtInspectStartTimeField;
        
        private bool m_bIsInspectStartTimeNullField;
        
        private System.DateTime m_dtInspectEndTimeField;
        
        private bool m_bIsInspectEndTimeNullField;
        
        private string m_sInspectRemarksField;
        
        private bool m_bIsInspectRemarksNullField;
        
        private bool m_bCuttedField;
        
        private bool m_bIsCuttedNullField;
        
        private System.DateTime m_dtEndTimeField;
        
        private bool m_bIsEndTimeNullField;
        
        private int m_nCountTypeField;
        
        private bool m_bIsCountTypeNullField;
        
        private decimal m_dCountQuantityField;
        
        private bool m_bIsCountQuantityNullField;
        
        private int m_nCountQuantityUnitIDField;
        
        private bool m_bIsCountQuantityUnitIDNullField;
        
        private decimal m_dProductQuantityField;
        
        private bool m_bIsProductQuantityNullField;
        
        private int m_nProductQuantityUnitIDField;
        
        private bool m_bIsProductQuantityUnitIDNullField;
        
        private int m_nProductUserIDField;
        
        private bool m_bIsProductUserIDNullField;
        
        private System.DateTime m_dtProductTimeField;
        
        private bool m_bIsProductTimeNullField;
        
        private int m_nFinishedField;
        
        private bool m_bIsFinishedNullField;
        
        private string m_sProductionRemarksField;
        
        private bool m_bIsProductionRemarksNullField;

        /// <remarks/>
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        /// <remarks/>
        public int m_nWorkOrderID {
            get {
                return this.m_nWorkOrderIDField;
            }
            set {
                this.m_nWorkOrderIDField = value;
            }
        }
        
        /// <remarks/>
        public int m_nSerial {
            get {
                return this.m_nSerialField;
            }
            set {
                this.m_nSerialField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtSetupTime {
            get {
                return this.m_dtSetupTimeField;
            }
            set {
                this.m_dtSetupTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtStartTime {
            get {
                return this.m_dtStartTimeField;
            }
            set {
                this.m_dtStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsStartTimeNull {
            get {
                return this.m_bIsStartTimeNullField;
            }
            set {
                this.m_bIsStartTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dSimpleQty {
            get {
                return this.m_dSimpleQtyField;
            }
            set {
                this.m_dSimpleQtyField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsSimpleQtyNull {
            get {
                return this.m_bIsSimpleQtyNullField;
            }
            set {
                this.m_bIsSimpleQtyNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nSimpleQtyUnitID {
            get {
                return this.m_nSimpleQtyUnitIDField;
            }
            set {
                this.m_nSimpleQtyUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsSimpleQtyUnitIDNull {
            get {
                return this.m_bIsSimpleQtyUnitIDNullField;
            }
            set {
                this.m_bIsSimpleQtyUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nQualified {
            get {
                return this.m_nQualifiedField;
            }
            set {
                this.m_nQualifiedField = value;
            }
        }
        
        /// <remarks/>
        public int m_nInspectUserID {
            get {
                return this.m_nInspectUserIDField;
            }
            set {
                this.m_nInspectUserIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsInspectUserIDNull {
            get {
                return this.m_bIsInspectUserIDNullField;
            }
            set {
                this.m_bIsInspectUserIDNullField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtInspectStartTime {
            get {
                return this.m_dtInspectStartTimeField;
            }
            set {
                this.m_dtInspectStartTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsInspectStartTimeNull {
            get {
                return this.m_bIsInspectStartTimeNullField;
            }
            set {
                this.m_bIsInspectStartTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtInspectEndTime {
            get {
                return this.m_dtInspectEndTimeField;
            }
            set {
                this.m_dtInspectEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsInspectEndTimeNull {
            get {
                return this.m_bIsInspectEndTimeNullField;
            }
            set {
                this.m_bIsInspectEndTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public string m_sInspectRemarks {
            get {
                return this.m_sInspectRemarksField;
            }
            set {
                this.m_sInspectRemarksField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsInspectRemarksNull {
            get {
                return this.m_bIsInspectRemarksNullField;
            }
            set {
                this.m_bIsInspectRemarksNullField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bCutted {
            get {
                return this.m_bCuttedField;
            }
            set {
                this.m_bCuttedField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsCuttedNull {
            get {
                return this.m_bIsCuttedNullField;
            }
            set {
                this.m_bIsCuttedNullField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtEndTime {
            get {
                return this.m_dtEndTimeField;
            }
            set {
                this.m_dtEndTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsEndTimeNull {
            get {
                return this.m_bIsEndTimeNullField;
            }
            set {
                this.m_bIsEndTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nCountType {
            get {
                return this.m_nCountTypeField;
            }
            set {
                this.m_nCountTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsCountTypeNull {
            get {
                return this.m_bIsCountTypeNullField;
            }
            set {
                this.m_bIsCountTypeNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dCountQuantity {
            get {
                return this.m_dCountQuantityField;
            }
            set {
                this.m_dCountQuantityField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsCountQuantityNull {
            get {
                return this.m_bIsCountQuantityNullField;
            }
            set {
                this.m_bIsCountQuantityNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nCountQuantityUnitID {
            get {
                return this.m_nCountQuantityUnitIDField;
            }
            set {
                this.m_nCountQuantityUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsCountQuantityUnitIDNull {
            get {
                return this.m_bIsCountQuantityUnitIDNullField;
            }
            set {
                this.m_bIsCountQuantityUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dProductQuantity {
            get {
                return this.m_dProductQuantityField;
            }
            set {
                this.m_dProductQuantityField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsProductQuantityNull {
            get {
                return this.m_bIsProductQuantityNullField;
            }
            set {
                this.m_bIsProductQuantityNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nProductQuantityUnitID {
            get {
                return this.m_nProductQuantityUnitIDField;
            }
            set {
                this.m_nProductQuantityUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsProductQuantityUnitIDNull {
            get {
                return this.m_bIsProductQuantityUnitIDNullField;
            }
            set {
                this.m_bIsProductQuantityUnitIDNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nProductUserID {
            get {
                return this.m_nProductUserIDField;
            }
            set {
                this.m_nProductUserIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsProductUserIDNull {
            get {
                return this.m_bIsProductUserIDNullField;
            }
            set {
                this.m_bIsProductUserIDNullField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtProductTime {
            get {
                return this.m_dtProductTimeField;
            }
            set {
                this.m_dtProductTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsProductTimeNull {
            get {
                return this.m_bIsProductTimeNullField;
            }
            set {
                this.m_bIsProductTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public int m_nFinished {
            get {
                return this.m_nFinishedField;
            }
            set {
                this.m_nFinishedField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsFinishedNull {
            get {
                return this.m_bIsFinishedNullField;
            }
            set {
                this.m_bIsFinishedNullField = value;
            }
        }
        
        /// <remarks/>
        public string m_sProductionRemarks {
            get {
                return this.m_sProductionRemarksField;
            }
            set {
                this.m_sProductionRemarksField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsProductionRemarksNull {
            get {
                return this.m_bIsProductionRemarksNullField;
            }
            set {
                this.m_bIsProductionRemarksNullField = value;
            }
        }
    }
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MaterialBackArgs : ArgsBase {
        
        private int m_nIDField;
        
        private int m_nWorkOrderIDField;
        
        private int m_nBackTypeField;
        
        private string m_sMaterialIDField;
        
        private string m_sMaterialNameField;
        
        private decimal m_dLabelWidthField;
        
        private int m_nLabelWidthUnitIDField;
        
        private decimal m_dLabelHeightField;
        
        private int m_nLabelHeightUnitIDField;
        
        private decimal m_dQuantityField;
        
        private int m_nQuantityUnitIDField;
        
        private string m_sProductRemarksField;
        
        private int m_nOperateUserIDField;
        
        private System.DateTime m_dtOperateTimeField;
        
        private int m_nQCConfirmUserIDField;
        
        private bool m_bIsQCConfirmUserIDNullField;
        
        private System.DateTime m_dtQCConfirmTimeField;
        
        private bool m_bIsQCConfirmTimeNullField;
        
        private string m_sQCRemarksField;
        
        private int m_nStockConfirmUserIDField;
        
        private bool m_bIsStockConfirmUserIDNullField;
        
        private System.DateTime m_dtStockConfirmTimeField;
        
        private bool m_bIsStockConfirmTimeNullField;
        
        private string m_sStockRemarksField;

        /// <remarks/>
        public int m_nID {
            get {
                return this.m_nIDField;
            }
            set {
                this.m_nIDField = value;
            }
        }
        
        /// <remarks/>
        public int m_nWorkOrderID {
            get {
                return this.m_nWorkOrderIDField;
            }
            set {
                this.m_nWorkOrderIDField = value;
            }
        }
        
        /// <remarks/>
        public int m_nBackType {
            get {
                return this.m_nBackTypeField;
            }
            set {
                this.m_nBackTypeField = value;
            }
        }
        
        /// <remarks/>
        public string m_sMaterialID {
            get {
                return this.m_sMaterialIDField;
            }
            set {
                this.m_sMaterialIDField = value;
            }
        }
        
        /// <remarks/>
        public string m_sMaterialName {
            get {
                return this.m_sMaterialNameField;
            }
            set {
                this.m_sMaterialNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dLabelWidth {
            get {
                return this.m_dLabelWidthField;
            }
            set {
                this.m_dLabelWidthField = value;
            }
        }
        
        /// <remarks/>
        public int m_nLabelWidthUnitID {
            get {
                return this.m_nLabelWidthUnitIDField;
            }
            set {
                this.m_nLabelWidthUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dLabelHeight {
            get {
                return this.m_dLabelHeightField;
            }
            set {
                this.m_dLabelHeightField = value;
            }
        }
        
        /// <remarks/>
        public int m_nLabelHeightUnitID {
            get {
                return this.m_nLabelHeightUnitIDField;
            }
            set {
                this.m_nLabelHeightUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public decimal m_dQuantity {
            get {
                return this.m_dQuantityField;
            }
            set {
                this.m_dQuantityField = value;
            }
        }
        
        /// <remarks/>
        public int m_nQuantityUnitID {
            get {
                return this.m_nQuantityUnitIDField;
            }
            set {
                this.m_nQuantityUnitIDField = value;
            }
        }
        
        /// <remarks/>
        public string m_sProductRemarks {
            get {
                return this.m_sProductRemarksField;
            }
            set {
                this.m_sProductRemarksField = value;
            }
        }
        
        /// <remarks/>
        public int m_nOperateUserID {
            get {
                return this.m_nOperateUserIDField;
            }
            set {
                this.m_nOperateUserIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtOperateTime {
            get {
                return this.m_dtOperateTimeField;
            }
            set {
                this.m_dtOperateTimeField = value;
            }
        }
        
        /// <remarks/>
        public int m_nQCConfirmUserID {
            get {
                return this.m_nQCConfirmUserIDField;
            }
            set {
                this.m_nQCConfirmUserIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsQCConfirmUserIDNull {
            get {
                return this.m_bIsQCConfirmUserIDNullField;
            }
            set {
                this.m_bIsQCConfirmUserIDNullField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtQCConfirmTime {
            get {
                return this.m_dtQCConfirmTimeField;
            }
            set {
                this.m_dtQCConfirmTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsQCConfirmTimeNull {
            get {
                return this.m_bIsQCConfirmTimeNullField;
            }
            set {
                this.m_bIsQCConfirmTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public string m_sQCRemarks {
            get {
                return this.m_sQCRemarksField;
            }
            set {
                this.m_sQCRemarksField = value;
            }
        }
        
        /// <remarks/>
        public int m_nStockConfirmUserID {
            get {
                return this.m_nStockConfirmUserIDField;
            }
            set {
                this.m_nStockConfirmUserIDField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsStockConfirmUserIDNull {
            get {
                return this.m_bIsStockConfirmUserIDNullField;
            }
            set {
                this.m_bIsStockConfirmUserIDNullField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime m_dtStockConfirmTime {
            get {
                return this.m_dtStockConfirmTimeField;
            }
            set {
                this.m_dtStockConfirmTimeField = value;
            }
        }
        
        /// <remarks/>
        public bool m_bIsStockConfirmTimeNull {
            get {
                return this.m_bIsStockConfirmTimeNullField;
            }
            set {
                this.m_bIsStockConfirmTimeNullField = value;
            }
        }
        
        /// <remarks/>
        public string m_sStockRemarks {
            get {
                return this.m_sStockRemarksField;
            }
            set {
                this.m_sStockRemarksField = value;
            }
        }
    }
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DeptArgs : ArgsBase {
        
        private string deptIDField;
        
        private string deptNameField;
        
        private string lastDeptIDField;
        
        private string deptAbbrField;
        
        private bool isEndField;
        
        private string reaponseManField;
        
        private string nBillIDField;

        /// <remarks/>
        public string DeptID {
            get {
                return this.deptIDField;
            }
            set {
                this.deptIDField = value;
            }
        }
        
        /// <remarks/>
        public string DeptName {
            get {
                return this.deptNameField;
            }
            set {
                this.deptNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastDeptID {
            get {
                return this.lastDeptIDField;
            }
            set {
                this.lastDeptIDField = value;
            }
        }
        
        /// <remarks/>
        public string DeptAbbr {
            get {
                return this.deptAbbrField;
            }
            set {
                this.deptAbbrField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEnd {
            get {
                return this.isEndField;
            }
            set {
                this.isEndField = value;
            }
        }
        
        /// <remarks/>
        public string ReaponseMan {
            get {
                return this.reaponseManField;
            }
            set {
                this.reaponseManField = value;
            }
        }
        
        /// <remarks/>
        public string nBillID {
            get {
                return this.nBillIDField;
            }
            set {
                this.nBillIDField = value;
            }
        }
    }
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BodyArgs : ArgsBase {
        
        private string idField;
        
        private string pIDField;
        
        private string bodyTableField;

        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string PID {
            get {
                return this.pIDField;
            }
            set {
                this.pIDField = value;
            }
        }
        
        /// <remarks/>
        public string BodyTable {
            get {
                return this.bodyTableField;
            }
            set {
                this.bodyTableField = value;
            }
        }
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    public enum emCompressType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        ZLib,
        
        /// <remarks/>
        SharpZipLib,
    }
}
