namespace IxmeRa.Services.WebServices {
    
    
    /// <summary>
    /// The support call of the same web service: the one the trouble-shooter's Send to support
    /// makes (IxmeRaTroubleShooter/src/TroubleShooter/WebServices), which hands a report's text to the Ixmera
    /// server. FeedbackDialog sends through it.
    /// </summary>
    public partial class LicenceServices {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/SubmitSupportReport", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitSupportReport(string report) {
            this.Invoke("SubmitSupportReport", new object[] {
                        report});
        }
    }
}
