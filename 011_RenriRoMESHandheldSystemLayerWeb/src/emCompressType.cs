namespace RenriRo.MES.Handheld.SystemLayer.WebService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum emCompressType {
        
        /// <remarks/>
        None,

        /// <remarks/>
        ZLib,

        /// <remarks/>
        SharpZipLib,
    }
}
