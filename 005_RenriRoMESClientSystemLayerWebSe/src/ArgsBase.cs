namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Every request type is listed in XmlInclude so XmlSerializer can write and read the derived
    /// element types; a new subclass must be added here too.
    /// </summary>
    [DesignerCategory("code"), XmlInclude(typeof(BodyArgs)), XmlInclude(typeof(DeptArgs)), XmlInclude(typeof(MaterialBackArgs)), XmlInclude(typeof(ProductionArgs)), XmlInclude(typeof(DeliveryBillArgs)), XmlInclude(typeof(SeparateGoodsArgs)), XmlInclude(typeof(StockGoodsArgs)), XmlInclude(typeof(PackingArgs)), XmlInclude(typeof(MaterialPlanArgs)), XmlInclude(typeof(MaterialOutArgs)), XmlInclude(typeof(SettingInfoArgs)), XmlInclude(typeof(BaseFunInfoArgs)), XmlInclude(typeof(FQCArgs)), XmlInclude(typeof(DeliveryOrderArgs)), XmlInclude(typeof(WorkOrderArgs)), XmlInclude(typeof(WorkOrderProcessArgs)), XmlInclude(typeof(MachineHaltArgs)), XmlInclude(typeof(CustomerArgs)), XmlInclude(typeof(FileArgs)), XmlInclude(typeof(WorkLogArgs)), XmlInclude(typeof(MaterialCutArgs)), XmlInclude(typeof(SearchArgs)), XmlInclude(typeof(UserArgs)), XmlInclude(typeof(WorkProcessArgs)), XmlInclude(typeof(MasterFileProcessArgs)), XmlInclude(typeof(MachineArgs)), XmlInclude(typeof(HaltReasonArgs)), XmlInclude(typeof(MasterFileArgs)), XmlInclude(typeof(FunArgs)), XmlInclude(typeof(IdentityArgs)), XmlType(Namespace="http://tempuri.org/"), DebuggerStepThrough]
    public class ArgsBase
    {
        public bool OperatorResult;
        public string IsUserNameKind;
        public string UserID;
        public string UserCardID;
        public string UserName;
        public string FunID;
        /// <summary>
        /// object[] is serialized with xsi types, so each element's type must be known to the
        /// serializer.
        /// </summary>
        public object[] RowList;
        public DataSet DS;
        public int Hwnd;
        public int Page;
        public int ShowRecord;
        /// <summary>
        /// CompressType and IsCompress describe how the DataSet payloads are packed.
        /// </summary>
        public emCompressType CompressType;
        public emMainOperationFunction MainOperationFunction;
        public emSubOperationFunction SubOperationFunction;
        public emShowDataFunction ShowDataFunction;
        public bool IsCompress = false;
        public int ErrCodeID = 0;
        public DateTime SystemTime;
        public int m_nFlag = 0;
        public string ReturnMsg;
        public string m_sID;
        public string m_sName;
        public string m_sRemarks;
        public string ValueString;
        public string ValueString1;
        public string ValueString2;
        public string ValueString3;
        public DataSet DsExcel;
        public bool IsNeedGetUserID;
        /// <summary>
        /// Sent as base64 text, so the serialized size is about four thirds of the byte count.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] Photo;
        public string WorkDateTime;
        public string WorkLogUserID;
        public string WorkLogUser;
        public string ErrMsg;
        public DataSet ReturnData;
    }
}
