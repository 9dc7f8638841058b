namespace IxmeRa.ExcelAddin.AdminWebServices {
    
    
    /// <summary>
    /// The trouble-shooter's part of the admin web-service proxy: the call behind the Progress
    /// window's Send to support, which hands the report text to the Ixmera server. Only the
    /// trouble-shooter builds this part.
    /// </summary>
    public partial class IxmeRaAdminServices {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/SubmitSupportReport", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitSupportReport(string report) {
            this.Invoke("SubmitSupportReport", new object[] {
                        report});
        }
    }
}
