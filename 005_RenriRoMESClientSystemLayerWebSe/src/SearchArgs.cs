namespace RenriRo.MES.Client.SystemLayer.WebService
{
    using System.Xml.Serialization;
    using System;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8827")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class SearchArgs : ArgsBase {
        
        private int sQLItemIDField;
        
        private int searchFieldIDField;
        
        public int SQLItemID {
            get {
                return this.sQLItemIDField;
            }
            set {
                this.sQLItemIDField = value;
            }
        }
        
        public int SearchFieldID {
            get {
                return this.searchFieldIDField;
            }
            set {
                this.searchFieldIDField = value;
            }
        }
    }
}
