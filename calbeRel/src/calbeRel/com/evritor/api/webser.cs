#pragma warning disable 1591

namespace calbeRel.com.evritor.api {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="webserSoap", Namespace="http://tempuri.org/")]
    public class webser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback activeOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateOperationCompleted;
        
        private System.Threading.SendOrPostCallback languageListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback valdeLioStoreDownloadOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public webser() {
            // The service address is the "webser" setting in calbeRel.exe.config, else this default.
            this.Url = "http://api.labservice.example/webser.asmx";
            if ((System.Configuration.ConfigurationManager.AppSettings["webser"] != null)) {
                this.Url = System.Configuration.ConfigurationManager.AppSettings["webser"];
            }
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event activeCompletedEventHandler activeCompleted;
        
        /// <remarks/>
        public event updateCompletedEventHandler updateCompleted;
        
        /// <remarks/>
        public event languageListCompletedEventHandler languageListCompleted;
        
        /// <remarks/>
        public event getDaysCompletedEventHandler getDaysCompleted;
        
        /// <remarks/>
        public event valdeLioStoreDownloadCompletedEventHandler valdeLioStoreDownloadCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/active", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string active(int SN_software, int SN_device, string version, string windows, int Language, string Login) {
            object[] results = this.Invoke("active", new object[] {
                        SN_software,
                        SN_device,
                        version,
                        windows,
                        Language,
                        Login});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void activeAsync(int SN_software, int SN_device, string version, string windows, int Language, string Login) {
            this.activeAsync(SN_software, SN_device, version, windows, Language, Login, null);
        }
        
        /// <remarks/>
        public void activeAsync(int SN_software, int SN_device, string version, string windows, int Language, string Login, object userState) {
            if ((this.activeOperationCompleted == null)) {
                this.activeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnactiveOperationCompleted);
            }
            this.InvokeAsync("active", new object[] {
                        SN_software,
                        SN_device,
                        version,
                        windows,
                        Language,
                        Login}, this.activeOperationCompleted, userState);
        }
        
        private void OnactiveOperationCompleted(object arg) {
            if ((this.activeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.activeCompleted(this, new activeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/update", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string update(int SN_software, string oldversion, string newversion, string IP, string Login) {
            object[] results = this.Invoke("update", new object[] {
                        SN_software,
                        oldversion,
                        newversion,
                        IP,
                        Login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void updateAsync(int SN_software, string oldversion, string newversion, string IP, string Login) {
            this.updateAsync(SN_software, oldversion, newversion, IP, Login, null);
        }
        
        /// <remarks/>
        public void updateAsync(int SN_software, string oldversion, string newversion, string IP, string Login, object userState) {
            if ((this.updateOperationCompleted == null)) {
                this.updateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateOperationCompleted);
            }
            this.InvokeAsync("update", new object[] {
                        SN_software,
                        oldversion,
                        newversion,
                        IP,
                        Login}, this.updateOperationCompleted, userState);
        }
        
        private void OnupdateOperationCompleted(object arg) {
            if ((this.updateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCompleted(this, new updateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/languageList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string languageList(string Login) {
            object[] results = this.Invoke("languageList", new object[] {
                        Login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void languageListAsync(string Login) {
            this.languageListAsync(Login, null);
        }
        
        /// <remarks/>
        public void languageListAsync(string Login, object userState) {
            if ((this.languageListOperationCompleted == null)) {
                this.languageListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlanguageListOperationCompleted);
            }
            this.InvokeAsync("languageList", new object[] {
                        Login}, this.languageListOperationCompleted, userState);
        }
        
        private void OnlanguageListOperationCompleted(object arg) {
            if ((this.languageListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.languageListCompleted(this, new languageListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getDays", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getDays(int versionId, string Login) {
            object[] results = this.Invoke("getDays", new object[] {
                        versionId,
                        Login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getDaysAsync(int versionId, string Login) {
            this.getDaysAsync(versionId, Login, null);
        }
        
        /// <remarks/>
        public void getDaysAsync(int versionId, string Login, object userState) {
            if ((this.getDaysOperationCompleted == null)) {
                this.getDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDaysOperationCompleted);
            }
            this.InvokeAsync("getDays", new object[] {
                        versionId,
                        Login}, this.getDaysOperationCompleted, userState);
        }
        
        private void OngetDaysOperationCompleted(object arg) {
            if ((this.getDaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDaysCompleted(this, new getDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/valdeLioStoreDownload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string valdeLioStoreDownload(int ID_eLifestore, int ID_software, string Login) {
            object[] results = this.Invoke("valdeLioStoreDownload", new object[] {
                        ID_eLifestore,
                        ID_software,
                        Login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void valdeLioStoreDownloadAsync(int ID_eLifestore, int ID_software, string Login) {
            this.valdeLioStoreDownloadAsync(ID_eLifestore, ID_software, Login, null);
        }
        
        /// <remarks/>
        public void valdeLioStoreDownloadAsync(int ID_eLifestore, int ID_software, string Login, object userState) {
            if ((this.valdeLioStoreDownloadOperationCompleted == null)) {
                this.valdeLioStoreDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OneLifeStoreDownloadOperationCompleted);
            }
            this.InvokeAsync("valdeLioStoreDownload", new object[] {
                        ID_eLifestore,
                        ID_software,
                        Login}, this.valdeLioStoreDownloadOperationCompleted, userState);
        }
        
        private void OneLifeStoreDownloadOperationCompleted(object arg) {
            if ((this.valdeLioStoreDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.valdeLioStoreDownloadCompleted(this, new valdeLioStoreDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
