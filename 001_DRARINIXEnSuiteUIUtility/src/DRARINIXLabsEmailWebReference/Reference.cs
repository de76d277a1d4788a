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
}
