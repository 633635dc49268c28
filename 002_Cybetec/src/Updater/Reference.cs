namespace Updater {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [WebServiceBindingAttribute(Name="UpdaterServiceSoap", Namespace="http://tempuri.org/")]
    public partial class UpdaterService : SoapHttpClientProtocol {
        
        /// <remarks/>
        public UpdaterService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["UpdaterUrl"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost:8765/Updater.asmx";
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/OvereniLicence")]
        public string OvereniLicence(string ico, string hodnota) {
            object[] results = this.Invoke("OvereniLicence", new object[] {
                        ico,
                        hodnota});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/OvereniModulu")]
        public string OvereniModulu(string ico, string hodnota, string modul) {
            object[] results = this.Invoke("OvereniModulu", new object[] {
                        ico,
                        hodnota,
                        modul});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/AktivaceLicence")]
        public string AktivaceLicence(string klic, System.DateTime datum, bool aktivni, string ico, string email, string metadata) {
            object[] results = this.Invoke("AktivaceLicence", new object[] {
                        klic,
                        datum,
                        aktivni,
                        ico,
                        email,
                        metadata});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/Ping")]
        public string Ping(string klic, string ico, string verze) {
            object[] results = this.Invoke("Ping", new object[] {
                        klic,
                        ico,
                        verze});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/DostupnaVerze")]
        public string DostupnaVerze(string verze, int programId, bool aktivni) {
            object[] results = this.Invoke("DostupnaVerze", new object[] {
                        verze,
                        programId,
                        aktivni});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/NazevSouboruNoveVerze")]
        public string NazevSouboruNoveVerze(int programId, bool aktivni) {
            object[] results = this.Invoke("NazevSouboruNoveVerze", new object[] {
                        programId,
                        aktivni});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/StahnoutSoubory")]
        public File[] StahnoutSoubory(int programId, bool aktivni, string verze) {
            object[] results = this.Invoke("StahnoutSoubory", new object[] {
                        programId,
                        aktivni,
                        verze});
            return ((File[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class File {
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void OvereniModuluCompletedEventHandler(object sender, OvereniModuluCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public partial class OvereniModuluCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal OvereniModuluCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public partial class PingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
}
