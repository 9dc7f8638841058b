namespace IxmeRa.Services.WebServices {
    
    
    /// <summary>
    /// The support tickets of the same web service, as the admin web service of the add-in has them
    /// (IxmeRaExcelAddin/src/AdminWebServices): the tickets filed for an issue, and the workbook
    /// and analysis state a ticket's report was sent with. The add-in's debug commands Fetch Ticket
    /// and Rerun Issues read them.
    /// </summary>
    public partial class LicenceServices {
        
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/_admin/services.asmx/GetIssueTickets", RequestNamespace="http://services.example/_admin/services.asmx", ResponseNamespace="http://services.example/_admin/services.asmx", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetIssueTickets(int[] issueId) {
            object[] results = this.Invoke("GetIssueTickets", new object[] {
                        issueId});
            return ((int[])(results[0]));
        }
    }
}
