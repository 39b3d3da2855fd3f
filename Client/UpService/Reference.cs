/*
 * Wraps the update web service as a synchronous SOAP client. Each method packs its arguments into
 * an object array in declared order, passes them to Invoke under the method name and casts the
 * first element of the answer to its result type. All three calls use the tempuri namespace and
 * the document/literal wrapped style, where the arguments travel as child elements of an element
 * named after the method.
 */
namespace Client.UpService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 升级服务代理：地址取自设置 Client_UpService_UpService
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UpServiceSoap", Namespace="http://tempuri.org/")]
    public partial class UpService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Url is read from the settings once, when the proxy is built, so a later change to the
        /// setting does not reach a proxy that already exists; a caller can still set Url itself
        /// before calling.
        /// </summary>
        public UpService() {
            this.Url = global::Client.Properties.Settings.Default.Client_UpService_UpService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckVer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckVer(string pid, System.DateTime dt, System.DateTime dt1) {
            // Invoke blocks until the answer arrives; a SOAP fault comes back as a SoapException
            // rather than as a value.
            object[] results = this.Invoke("CheckVer", new object[] {
                        pid,
                        dt,
                        dt1});
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUpProTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUpProTime(string pid) {
            object[] results = this.Invoke("GetUpProTime", new object[] {
                        pid});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetFile(string pid, string fileName, long offset, int length) {
            // The result element carries base64 text, which the return attribute turns back into
            // bytes. The offset is a long, so positions beyond int.MaxValue can be asked for,
            // while one chunk's length stays an int.
            object[] results = this.Invoke("GetFile", new object[] {
                        pid,
                        fileName,
                        offset,
                        length});
            return ((byte[])(results[0]));
        }
    }
}
