namespace DRARINIX.DocumentManager.DRARINIX_EnSuitePassport {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EnsuitePassportSoap", Namespace="http://www.passport-service.example/EnsuitePassport")]
    public partial class EnsuitePassport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Labs_logfilecountOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkConnectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsAllowedIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaxBorrowDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogLabProductUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginWithIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback BorrowLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginWithCPUIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginWithPCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ForgotPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmailPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoginIDFromSessionIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserFromApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserFromOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSessionOrderInCCEDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSessionOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentUsersForAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserApplicationDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsValidSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsSessionValidForProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback HasUserLoggedInOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutUserFromAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserAvailableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateBorrowLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeActivateBorrowLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddApplicationForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddBorrowOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteBorrowOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddBorrowHistoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback LinkUserAndOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback MakeUserAsAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserLoginDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompanyNameFromOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubUsersListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAdminForTheOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenewSessionLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteApplicationForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllUsersWithRetriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePasswordNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CustomerLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDisabledFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateActiveFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditIsActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnabledUsersForWatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserAdminForTheOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateAndAttachOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttachUserToOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsAppSupportsMultipleLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrderInfoFromSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_Login_HistoryOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserApplicationDetails_For_ProductOperationCompleted;
            
        private System.Threading.SendOrPostCallback GetPcodeFrom_ProductNameOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public EnsuitePassport() {
            this.Url = global::DRARINIX.DocumentManager.Properties.Settings.Default.DocumentManager_DRARINIX_EnSuitePassport_EnsuitePassport;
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
        public event Labs_logfilecountCompletedEventHandler Labs_logfilecountCompleted;
        
        /// <remarks/>
        public event checkConnectionCompletedEventHandler checkConnectionCompleted;
        
        /// <remarks/>
        public event IsAllowedIPCompletedEventHandler IsAllowedIPCompleted;
        
        /// <remarks/>
        public event GetMaxBorrowDaysCompletedEventHandler GetMaxBorrowDaysCompleted;
        
        /// <remarks/>
        public event LogLabProductUsageCompletedEventHandler LogLabProductUsageCompleted;
        
        /// <remarks/>
        public event LoginWithIPCompletedEventHandler LoginWithIPCompleted;
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event BorrowLoginCompletedEventHandler BorrowLoginCompleted;
        
        /// <remarks/>
        public event LoginWithCPUIDCompletedEventHandler LoginWithCPUIDCompleted;
        
        /// <remarks/>
        public event LoginWithPCodeCompletedEventHandler LoginWithPCodeCompleted;
        
        /// <remarks/>
        public event ForgotPasswordCompletedEventHandler ForgotPasswordCompleted;
        
        /// <remarks/>
        public event EmailPasswordCompletedEventHandler EmailPasswordCompleted;
        
        /// <remarks/>
        public event GetLoginIDFromSessionIDCompletedEventHandler GetLoginIDFromSessionIDCompleted;
        
        /// <remarks/>
        public event DeleteUserFromApplicationCompletedEventHandler DeleteUserFromApplicationCompleted;
        
        /// <remarks/>
        public event DeleteUserFromOrderCompletedEventHandler DeleteUserFromOrderCompleted;
        
        /// <remarks/>
        public event DeleteSessionOrderInCCEDBCompletedEventHandler DeleteSessionOrderInCCEDBCompleted;
        
        /// <remarks/>
        public event DeleteSessionOrderCompletedEventHandler DeleteSessionOrderCompleted;
        
        /// <remarks/>
        public event GetCurrentUsersForAdminCompletedEventHandler GetCurrentUsersForAdminCompleted;
        
        /// <remarks/>
        public event GetUserApplicationDetailsCompletedEventHandler GetUserApplicationDetailsCompleted;
    }
}
