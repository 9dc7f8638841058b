namespace IxmeRa.ExcelAddin.AdminWebServices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IxmeRaAdminServicesSoap", Namespace="http://services.example/_admin/services.asmx")]
    public partial class IxmeRaAdminServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIPAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAnalysisStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIssueTicketsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadCombinedx86x64MSIBuildsOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public IxmeRaAdminServices() {
            this.Url = global::IxmeRa.ExcelAddin.Properties.Settings.Default.IxmeRa_ExcelAddin_AdminWebServices_IxmeRaAdminServices;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        public event TestCompletedEventHandler TestCompleted;
        
        /// <remarks/>
        public event GetIPAddressCompletedEventHandler GetIPAddressCompleted;
        
        /// <remarks/>
        public event GetAnalysisStateCompletedEventHandler GetAnalysisStateCompleted;
        
        /// <remarks/>
        public event GetIssueTicketsCompletedEventHandler GetIssueTicketsCompleted;
        
        /// <remarks/>
        public event UploadCombinedx86x64MSIBuildsCompletedEventHandler UploadCombinedx86x64MSIBuildsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/Test", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Test() {
            object[] results = this.Invoke("Test", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void TestAsync() {
            this.TestAsync(null);
        }
        
        /// <remarks/>
        public void TestAsync(object userState) {
            if ((this.TestOperationCompleted == null)) {
                this.TestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestOperationCompleted);
            }
            this.InvokeAsync("Test", new object[0], this.TestOperationCompleted, userState);
        }
        
        private void OnTestOperationCompleted(object arg) {
            if ((this.TestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestCompleted(this, new TestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/GetIPAddress", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIPAddress() {
            object[] results = this.Invoke("GetIPAddress", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetIPAddressAsync() {
            this.GetIPAddressAsync(null);
        }
        
        /// <remarks/>
        public void GetIPAddressAsync(object userState) {
            if ((this.GetIPAddressOperationCompleted == null)) {
                this.GetIPAddressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPAddressOperationCompleted);
            }
            this.InvokeAsync("GetIPAddress", new object[0], this.GetIPAddressOperationCompleted, userState);
        }
        
        private void OnGetIPAddressOperationCompleted(object arg) {
            if ((this.GetIPAddressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIPAddressCompleted(this, new GetIPAddressCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/GetAnalysisState", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAnalysisState(int ticketID, out string analysisXML, out string fileExtension) {
            object[] results = this.Invoke("GetAnalysisState", new object[] {
                        ticketID});
            analysisXML = ((string)(results[1]));
            fileExtension = ((string)(results[2]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAnalysisStateAsync(int ticketID) {
            this.GetAnalysisStateAsync(ticketID, null);
        }
        
        /// <remarks/>
        public void GetAnalysisStateAsync(int ticketID, object userState) {
            if ((this.GetAnalysisStateOperationCompleted == null)) {
                this.GetAnalysisStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAnalysisStateOperationCompleted);
            }
            this.InvokeAsync("GetAnalysisState", new object[] {
                        ticketID}, this.GetAnalysisStateOperationCompleted, userState);
        }
        
        private void OnGetAnalysisStateOperationCompleted(object arg) {
            if ((this.GetAnalysisStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAnalysisStateCompleted(this, new GetAnalysisStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/GetIssueTickets", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetIssueTickets(int[] issueId) {
            object[] results = this.Invoke("GetIssueTickets", new object[] {
                        issueId});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void GetIssueTicketsAsync(int[] issueId) {
            this.GetIssueTicketsAsync(issueId, null);
        }
        
        /// <remarks/>
        public void GetIssueTicketsAsync(int[] issueId, object userState) {
            if ((this.GetIssueTicketsOperationCompleted == null)) {
                this.GetIssueTicketsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIssueTicketsOperationCompleted);
            }
            this.InvokeAsync("GetIssueTickets", new object[] {
                        issueId}, this.GetIssueTicketsOperationCompleted, userState);
        }
        
        private void OnGetIssueTicketsOperationCompleted(object arg) {
            if ((this.GetIssueTicketsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIssueTicketsCompleted(this, new GetIssueTicketsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/UploadCombinedx86x64MSIBuilds", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadCombinedx86x64MSIBuilds(string auth, SoftwareIDs id, string version, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] CombinedEXE, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] CombinedZIP, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] StandaloneMSI, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Standalone64MSI) {
            object[] results = this.Invoke("UploadCombinedx86x64MSIBuilds", new object[] {
                        auth,
                        id,
                        version,
                        CombinedEXE,
                        CombinedZIP,
                        StandaloneMSI,
                        Standalone64MSI});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadCombinedx86x64MSIBuildsAsync(string auth, SoftwareIDs id, string version, byte[] CombinedEXE, byte[] CombinedZIP, byte[] StandaloneMSI, byte[] Standalone64MSI) {
            this.UploadCombinedx86x64MSIBuildsAsync(auth, id, version, CombinedEXE, CombinedZIP, StandaloneMSI, Standalone64MSI, null);
        }
        
        /// <remarks/>
        public void UploadCombinedx86x64MSIBuildsAsync(string auth, SoftwareIDs id, string version, byte[] CombinedEXE, byte[] CombinedZIP, byte[] StandaloneMSI, byte[] Standalone64MSI, object userState) {
            if ((this.UploadCombinedx86x64MSIBuildsOperationCompleted == null)) {
                this.UploadCombinedx86x64MSIBuildsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadCombinedx86x64MSIBuildsOperationCompleted);
            }
            this.InvokeAsync("UploadCombinedx86x64MSIBuilds", new object[] {
                        auth,
                        id,
                        version,
                        CombinedEXE,
                        CombinedZIP,
                        StandaloneMSI,
                        Standalone64MSI}, this.UploadCombinedx86x64MSIBuildsOperationCompleted, userState);
        }
        
        private void OnUploadCombinedx86x64MSIBuildsOperationCompleted(object arg) {
            if ((this.UploadCombinedx86x64MSIBuildsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadCombinedx86x64MSIBuildsCompleted(this, new UploadCombinedx86x64MSIBuildsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAnalysisStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAnalysisStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string analysisXML {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public string fileExtension {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }
}
