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
    /// SOAP client for the MES server's ASMX service: the blocking calls the client makes.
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

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetData(ref ArgsBase args) {
            // results[0] is the method's return value. The ref parameters follow in declaration
            // order from results[1].
            object[] results = this.Invoke("GetData", new object[] {
                        args});
            // The ref argument is replaced by the reply object, so the caller's original instance
            // is not updated.
            args = ((ArgsBase)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFileList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFileList(string SystemName, int FileID, ref System.Data.DataSet ds, ref string ErrorMsg) {
            object[] results = this.Invoke("GetFileList", new object[] {
                        SystemName,
                        FileID,
                        ds,
                        ErrorMsg});
            // The DataSet and the message are the server's replies. They replace whatever the
            // caller passed in.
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
    }
}
