namespace DRARINIX.EnSuiteUIUtility.DRARINIXLabsEmailWebReference {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void drarinix_SendEmail_HTMLCompletedEventHandler(object sender, drarinix_SendEmail_HTMLCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void drarinix_SendEmail_PlainCompletedEventHandler(object sender, drarinix_SendEmail_PlainCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void drarinix_SendEmail_Plain_AttachCompletedEventHandler(object sender, drarinix_SendEmail_Plain_AttachCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DRARINIX_EmailSoap", Namespace="http://email-service.example/DRARINIX_Email")]
    public partial class DRARINIX_Email : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public DRARINIX_Email() {
            this.Url = "http://127.0.0.1:8731/Email.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://email-service.example/DRARINIX_Email/drarinix_SendEmail_Plain", RequestNamespace="http://email-service.example/DRARINIX_Email", ResponseNamespace="http://email-service.example/DRARINIX_Email", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int drarinix_SendEmail_Plain(string ToAddress, string UserName, string cc, string Subject, string EmailBody) {
            object[] results = this.Invoke("drarinix_SendEmail_Plain", new object[] {
                        ToAddress,
                        UserName,
                        cc,
                        Subject,
                        EmailBody});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://email-service.example/DRARINIX_Email/drarinix_SendEmail_Plain_Attach", RequestNamespace="http://email-service.example/DRARINIX_Email", ResponseNamespace="http://email-service.example/DRARINIX_Email", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void drarinix_SendEmail_Plain_Attach(string ToAddress, string UserName, string cc, string Subject, string EmailBody, byte[][] AttachFiles, string[] AttachFileNames) {
            this.Invoke("drarinix_SendEmail_Plain_Attach", new object[] {
                        ToAddress,
                        UserName,
                        cc,
                        Subject,
                        EmailBody,
                        AttachFiles,
                        AttachFileNames});
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class drarinix_SendEmail_HTMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal drarinix_SendEmail_HTMLCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class drarinix_SendEmail_PlainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal drarinix_SendEmail_PlainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class drarinix_SendEmail_Plain_AttachCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal drarinix_SendEmail_Plain_AttachCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
