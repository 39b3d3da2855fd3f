/*
 * Wraps the data web service the same way as the update proxy: each call sends its arguments in
 * declared order through Invoke and returns the first element of the answer as a string. GetData
 * and GetStencilXML answer with a DataTable serialized as XML text, which norneto.Service turns
 * back into a table.
 */
namespace Client.localhost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 数据服务代理：地址取自设置 Client_localhost_JMPimService；表格以XML序列化的DataTable返回
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="JMPimServiceSoap", Namespace="http://tempuri.org/")]
    public partial class JMPimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// norneto.Service builds one of these per instance, so each Service keeps the endpoint
        /// that was set when it was created.
        /// </summary>
        public JMPimService() {
            this.Url = global::Client.Properties.Settings.Default.Client_localhost_JMPimService;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetData(string sql) {
            object[] results = this.Invoke("GetData", new object[] {
                        sql});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStencilXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetStencilXML(string fileName, string xpath) {
            object[] results = this.Invoke("GetStencilXML", new object[] {
                        fileName,
                        xpath});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUrl", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUrl(string name, bool isVip, bool isWeb) {
            // The two flags travel as boolean elements beside name. The answer is returned
            // unchanged.
            object[] results = this.Invoke("GetUrl", new object[] {
                        name,
                        isVip,
                        isWeb});
            return ((string)(results[0]));
        }
    }
}
