namespace IxmeRa.Services.WebServices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <summary>
    /// The licence server's web service, the SOAP service the admin web service of the add-in also
    /// lives on (IxmeRaExcelAddin/src/AdminWebServices): the licence calls of LicenceManager.
    /// Each answers with the licence record or state the server issues, or fails with a SOAP fault
    /// whose message says why. The URL is the setting IxmeRa_Services_WebServices_LicenceServices.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IxmeRaAdminServicesSoap", Namespace="http://services.example/_admin/services.asmx")]
    public partial class LicenceServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public LicenceServices() {
            this.Url = global::IxmeRa.Services.Properties.Settings.Default.IxmeRa_Services_WebServices_LicenceServices;
        }
        
        /// <summary>
        /// Activates the product key for the site (this user on this computer); returns the licence
        /// record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/ActivateLicence", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ActivateLicence(string productKey, string siteId, string product, string version) {
            object[] results = this.Invoke("ActivateLicence", new object[] {
                        productKey,
                        siteId,
                        product,
                        version});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts a free trial of the edition with the given features for the site; returns the
        /// licence record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/StartFreeTrial", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StartFreeTrial(string features, string siteId, string product, string version) {
            object[] results = this.Invoke("StartFreeTrial", new object[] {
                        features,
                        siteId,
                        product,
                        version});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Releases the activation of the product key on the site, so it can be activated elsewhere.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/DeactivateLicence", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeactivateLicence(string productKey, string siteId) {
            this.Invoke("DeactivateLicence", new object[] {
                        productKey,
                        siteId});
        }
        
        /// <summary>
        /// Takes (or renews) a seat of a floating licence for the site; returns the name of the
        /// LicenceManager.AcquireStates the server gives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/AcquireLicence", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AcquireLicence(string productKey, string siteId) {
            object[] results = this.Invoke("AcquireLicence", new object[] {
                        productKey,
                        siteId});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Gives back the seat of a floating licence the site holds.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/RelinquishLicence", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RelinquishLicence(string productKey, string siteId) {
            this.Invoke("RelinquishLicence", new object[] {
                        productKey,
                        siteId});
        }
    }
}
