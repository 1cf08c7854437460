namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP client for the MES server's ASMX service; each operation has a blocking call and a
    /// Begin/End pair.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileObject))]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service() {
            // Default address used only until ThreadWebService.SetWebServiceInfo overrides Url.
            this.Url = "http://localhost:60845/RenriRo.MES.Server/Service.asmx";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HelloWorld", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld() {
            // Invoke returns the outputs in order, with the return value first.
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("HelloWorld", new object[0], callback, asyncState);
        }
        
        public string EndHelloWorld(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetData(ref ArgsBase args) {
            object[] results = this.Invoke("GetData", new object[] {
                        args});
            // The ref argument is replaced by the reply object, so the caller's original instance
            // is not updated.
            args = ((ArgsBase)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetData(ArgsBase args, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetData", new object[] {
                        args}, callback, asyncState);
        }
        
        public bool EndGetData(System.IAsyncResult asyncResult, out ArgsBase args) {
            object[] results = this.EndInvoke(asyncResult);
            args = ((ArgsBase)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAppData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAppData(string subOperationFunction, string param1, string param2, string param3, string param4, string param5, string param6, string param7, string param8, string param9, string param10, string param11, string param12, string param13, string param14, string param15) {
            object[] results = this.Invoke("GetAppData", new object[] {
                        subOperationFunction,
                        param1,
                        param2,
                        param3,
                        param4,
                        param5,
                        param6,
                        param7,
                        param8,
                        param9,
                        param10,
                        param11,
                        param12,
                        param13,
                        param14,
                        param15});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppData(string subOperationFunction, string param1, string param2, string param3, string param4, string param5, string param6, string param7, string param8, string param9, string param10, string param11, string param12, string param13, string param14, string param15, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppData", new object[] {
                        subOperationFunction,
                        param1,
                        param2,
                        param3,
                        param4,
                        param5,
                        param6,
                        param7,
                        param8,
                        param9,
                        param10,
                        param11,
                        param12,
                        param13,
                        param14,
                        param15}, callback, asyncState);
        }
        
        public string EndGetAppData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFileList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFileList(string SystemName, int FileID, ref System.Data.DataSet ds, ref string ErrorMsg) {
            object[] results = this.Invoke("GetFileList", new object[] {
                        SystemName,
                        FileID,
                        ds,
                        ErrorMsg});
            ds = ((System.Data.DataSet)(results[1]));
            ErrorMsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFileList(string SystemName, int FileID, System.Data.DataSet ds, string ErrorMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFileList", new object[] {
                        SystemName,
                        FileID,
                        ds,
                        ErrorMsg}, callback, asyncState);
        }
        
        public bool EndGetFileList(System.IAsyncResult asyncResult, out System.Data.DataSet ds, out string ErrorMsg) {
            object[] results = this.EndInvoke(asyncResult);
            ds = ((System.Data.DataSet)(results[1]));
            ErrorMsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFileDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFileDataList(string sFileID, ref System.Data.DataSet ds, ref string ErrorMsg) {
            object[] results = this.Invoke("GetFileDataList", new object[] {
                        sFileID,
                        ds,
                        ErrorMsg});
            ds = ((System.Data.DataSet)(results[1]));
            ErrorMsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFileDataList(string sFileID, System.Data.DataSet ds, string ErrorMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFileDataList", new object[] {
                        sFileID,
                        ds,
                        ErrorMsg}, callback, asyncState);
        }
        
        public bool EndGetFileDataList(System.IAsyncResult asyncResult, out System.Data.DataSet ds, out string ErrorMsg) {
            object[] results = this.EndInvoke(asyncResult);
            ds = ((System.Data.DataSet)(results[1]));
            ErrorMsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DownloadFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadFile(string SystemName, int FileID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] ref byte[] fs, ref string ErrorMsg) {
            object[] results = this.Invoke("DownloadFile", new object[] {
                        SystemName,
                        FileID,
                        fs,
                        ErrorMsg});
            fs = ((byte[])(results[1]));
            ErrorMsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDownloadFile(string SystemName, int FileID, byte[] fs, string ErrorMsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DownloadFile", new object[] {
                        SystemName,
                        FileID,
                        fs,
                        ErrorMsg}, callback, asyncState);
        }
        
        /// <summary>
        /// out values follow the same order as the blocking call: result, content, then error text.
        /// </summary>
        public bool EndDownloadFile(System.IAsyncResult asyncResult, out byte[] fs, out string ErrorMsg) {
            object[] results = this.EndInvoke(asyncResult);
            fs = ((byte[])(results[1]));
            ErrorMsg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
    }
}
