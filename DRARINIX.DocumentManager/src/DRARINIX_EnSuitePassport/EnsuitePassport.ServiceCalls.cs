#pragma warning disable 1591

namespace DRARINIX.DocumentManager.DRARINIX_EnSuitePassport {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class EnsuitePassport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ChangePasswordCompletedEventHandler ChangePasswordCompleted;
        
        /// <remarks/>
        public event DeleteUserCompletedEventHandler DeleteUserCompleted;
        
        /// <remarks/>
        public event CustomerLoginCompletedEventHandler CustomerLoginCompleted;
        
        /// <remarks/>
        public event UpdateDisabledFlagCompletedEventHandler UpdateDisabledFlagCompleted;
        
        /// <remarks/>
        public event UpdateActiveFlagCompletedEventHandler UpdateActiveFlagCompleted;
        
        /// <remarks/>
        public event DisableUserCompletedEventHandler DisableUserCompleted;
        
        /// <remarks/>
        public event EditIsActiveCompletedEventHandler EditIsActiveCompleted;
        
        /// <remarks/>
        public event GetEnabledUsersForWatchCompletedEventHandler GetEnabledUsersForWatchCompleted;
        
        /// <remarks/>
        public event IsUserAdminForTheOrderCompletedEventHandler IsUserAdminForTheOrderCompleted;
        
        /// <remarks/>
        public event GenerateAndAttachOrderCompletedEventHandler GenerateAndAttachOrderCompleted;
        
        /// <remarks/>
        public event AttachUserToOrderCompletedEventHandler AttachUserToOrderCompleted;
        
        /// <remarks/>
        public event IsAppSupportsMultipleLoginCompletedEventHandler IsAppSupportsMultipleLoginCompleted;
        
        /// <remarks/>
        public event LogUserInfoCompletedEventHandler LogUserInfoCompleted;
        
        /// <remarks/>
        public event GetUserLogCompletedEventHandler GetUserLogCompleted;
        
        /// <remarks/>
        public event GetOrderInfoFromSessionCompletedEventHandler GetOrderInfoFromSessionCompleted;
        
        /// <remarks/>
        public event Add_Login_HistoryCompletedEventHandler Add_Login_HistoryCompleted;
        
        /// <remarks/>
        public event GetUserApplicationDetails_For_ProductCompletedEventHandler GetUserApplicationDetails_For_ProductCompleted;
        
        /// <remarks/>
        public event GetPcodeFrom_ProductNameCompletedEventHandler GetPcodeFrom_ProductNameCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://passport-service.example/EnsuitePassport/Labs_logfilecount", RequestNamespace="http://passport-service.example/EnsuitePassport", ResponseNamespace="http://passport-service.example/EnsuitePassport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Labs_logfilecount(string emailid, string CPUID, string OtherCPUIDs, string MotherSN, string BiasSN, string PCInfo) {
            // The operation name given to Invoke must equal this method's name, because the base
            // class looks up the SoapDocumentMethod metadata by that name. The array order must
            // also match the parameter order, since the values are serialized in sequence into the
            // wrapped request element.
            object[] results = this.Invoke("Labs_logfilecount", new object[] {
                        emailid,
                        CPUID,
                        OtherCPUIDs,
                        MotherSN,
                        BiasSN,
                        PCInfo});
            // The single return value arrives in results[0], and the cast unboxes it to int. A
            // response of any other type makes the cast throw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void Labs_logfilecountAsync(string emailid, string CPUID, string OtherCPUIDs, string MotherSN, string BiasSN, string PCInfo) {
            // Passes null as userState, so completions of calls started through this overload
            // cannot be told apart by their state object.
            this.Labs_logfilecountAsync(emailid, CPUID, OtherCPUIDs, MotherSN, BiasSN, PCInfo, null);
        }
        
        /// <remarks/>
        public void Labs_logfilecountAsync(string emailid, string CPUID, string OtherCPUIDs, string MotherSN, string BiasSN, string PCInfo, object userState) {
            // The callback delegate is created on first use only and kept in a field, so every
            // later async call reuses the same delegate.
            if ((this.Labs_logfilecountOperationCompleted == null)) {
                this.Labs_logfilecountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLabs_logfilecountOperationCompleted);
            }
            // Starts the request without blocking. When it ends, the base class hands
            // InvokeCompletedEventArgs to the stored callback, posted to the synchronization
            // context captured when the call began, for example the UI thread in a Windows Forms
            // app.
            this.InvokeAsync("Labs_logfilecount", new object[] {
                        emailid,
                        CPUID,
                        OtherCPUIDs,
                        MotherSN,
                        BiasSN,
                        PCInfo}, this.Labs_logfilecountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an async Labs_logfilecount call finishes, whether it succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OnLabs_logfilecountOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any Error, and nothing is
            // thrown to the caller.
            if ((this.Labs_logfilecountCompleted != null)) {
                // The base class passes InvokeCompletedEventArgs as the callback argument, so a
                // direct cast is used here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed to the typed event argument,
                // so a handler can read the int result and match it to the call through UserState.
                this.Labs_logfilecountCompleted(this, new Labs_logfilecountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://passport-service.example/EnsuitePassport/checkConnection", RequestNamespace="http://passport-service.example/EnsuitePassport", ResponseNamespace="http://passport-service.example/EnsuitePassport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int checkConnection() {
            // The operation takes no parameters, so an empty array is sent. The reply still
            // carries its value in results[0].
            object[] results = this.Invoke("checkConnection", new object[0]);
            // A missing or non-int result makes this unboxing cast throw, and nothing here catches
            // it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void checkConnectionAsync() {
            // Forwards null as userState, the same pattern as the other parameterless async
            // overloads.
            this.checkConnectionAsync(null);
        }
        
        /// <remarks/>
        public void checkConnectionAsync(object userState) {
            // The delegate is created lazily and then reused for every checkConnection async call
            // on this proxy instance.
            if ((this.checkConnectionOperationCompleted == null)) {
                this.checkConnectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckConnectionOperationCompleted);
            }
            // Uses the same empty argument array as the blocking call, so both paths send an
            // identical request.
            this.InvokeAsync("checkConnection", new object[0], this.checkConnectionOperationCompleted, userState);
        }
        
        private void OncheckConnectionOperationCompleted(object arg) {
            // The event is read just before it is raised, so a handler attached after the request
            // started still receives the result.
            if ((this.checkConnectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed argument exposes the int result along with Error, so handlers should
                // check Error and Cancelled before reading the value.
                this.checkConnectionCompleted(this, new checkConnectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://passport-service.example/EnsuitePassport/IsAllowedIP", RequestNamespace="http://passport-service.example/EnsuitePassport", ResponseNamespace="http://passport-service.example/EnsuitePassport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAllowedIP(string sessionID, string appName, string IP) {
            // The three strings are serialized in this order as child elements of the wrapped
            // IsAllowedIP request.
            object[] results = this.Invoke("IsAllowedIP", new object[] {
                        sessionID,
                        appName,
                        IP});
            // The boolean answer is unboxed from results[0]. A null result would make this cast
            // throw rather than yield false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsAllowedIPAsync(string sessionID, string appName, string IP) {
            // Delegates to the full overload with no userState.
            this.IsAllowedIPAsync(sessionID, appName, IP, null);
        }
        
        /// <remarks/>
        public void IsAllowedIPAsync(string sessionID, string appName, string IP, object userState) {
            // Shares the lazy-creation pattern: one callback per operation, built on the first
            // async call.
            if ((this.IsAllowedIPOperationCompleted == null)) {
                this.IsAllowedIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAllowedIPOperationCompleted);
            }
            // The argument array mirrors the blocking call so both paths produce the same SOAP
            // body.
            this.InvokeAsync("IsAllowedIP", new object[] {
                        sessionID,
                        appName,
                        IP}, this.IsAllowedIPOperationCompleted, userState);
        }
        
        private void OnIsAllowedIPOperationCompleted(object arg) {
            // Without a subscriber the completion, including any Error, is silently discarded.
            if ((this.IsAllowedIPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The bool result reaches handlers only through the typed event argument built
                // here.
                this.IsAllowedIPCompleted(this, new IsAllowedIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://passport-service.example/EnsuitePassport/GetMaxBorrowDays", RequestNamespace="http://passport-service.example/EnsuitePassport", ResponseNamespace="http://passport-service.example/EnsuitePassport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxBorrowDays() {
            // A parameterless call whose int answer is read from the first element of the results.
            object[] results = this.Invoke("GetMaxBorrowDays", new object[0]);
            // Unboxing fails if the service omits the value.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetMaxBorrowDaysAsync() {
            // Passes null userState on to the full overload.
            this.GetMaxBorrowDaysAsync(null);
        }
        
        /// <remarks/>
        public void GetMaxBorrowDaysAsync(object userState) {
            // The callback field stays null until the first async call of this operation.
            if ((this.GetMaxBorrowDaysOperationCompleted == null)) {
                this.GetMaxBorrowDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaxBorrowDaysOperationCompleted);
            }
            // The completion is routed to OnGetMaxBorrowDaysOperationCompleted through the stored
            // delegate.
            this.InvokeAsync("GetMaxBorrowDays", new object[0], this.GetMaxBorrowDaysOperationCompleted, userState);
        }
        
        private void OnGetMaxBorrowDaysOperationCompleted(object arg) {
            if ((this.GetMaxBorrowDaysCompleted != null)) {
                // The cast matches what InvokeAsync passes to its completion callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaxBorrowDaysCompleted(this, new GetMaxBorrowDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://passport-service.example/EnsuitePassport/LogLabProductUsage", RequestNamespace="http://passport-service.example/EnsuitePassport", ResponseNamespace="http://passport-service.example/EnsuitePassport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LogLabProductUsage(string ProductName, string EmailID, string FirstName, string LastName, string ReadStr, string WriteStr, string FeatStr, int VersionNumber, string Comments) {
            // VersionNumber is boxed into the array and serialized as an integer element. All nine
            // values must stay in this order to line up with the parameters of the request.
            object[] results = this.Invoke("LogLabProductUsage", new object[] {
                        ProductName,
                        EmailID,
                        FirstName,
                        LastName,
                        ReadStr,
                        WriteStr,
                        FeatStr,
                        VersionNumber,
                        Comments});
            // The bool result comes from results[0], as in the other blocking calls.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LogLabProductUsageAsync(string ProductName, string EmailID, string FirstName, string LastName, string ReadStr, string WriteStr, string FeatStr, int VersionNumber, string Comments) {
            // Supplies null userState, so overlapping calls started this way cannot be
            // distinguished in the handler by state.
            this.LogLabProductUsageAsync(ProductName, EmailID, FirstName, LastName, ReadStr, WriteStr, FeatStr, VersionNumber, Comments, null);
        }
        
        /// <remarks/>
        public void LogLabProductUsageAsync(string ProductName, string EmailID, string FirstName, string LastName, string ReadStr, string WriteStr, string FeatStr, int VersionNumber, string Comments, object userState) {
            // The callback is built once and reused for every LogLabProductUsage async call.
            if ((this.LogLabProductUsageOperationCompleted == null)) {
                this.LogLabProductUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogLabProductUsageOperationCompleted);
            }
            // The argument list repeats the blocking call's order. Changing one list without the
            // other would send differently ordered requests.
            this.InvokeAsync("LogLabProductUsage", new object[] {
                        ProductName,
                        EmailID,
                        FirstName,
                        LastName,
                        ReadStr,
                        WriteStr,
                        FeatStr,
                        VersionNumber,
                        Comments}, this.LogLabProductUsageOperationCompleted, userState);
        }
        
        private void OnLogLabProductUsageOperationCompleted(object arg) {
            // Handlers attached after the call started still see the result, because the event is
            // checked only at completion.
            if ((this.LogLabProductUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data in the typed argument for LogLabProductUsage
                // subscribers.
                this.LogLabProductUsageCompleted(this, new LogLabProductUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://passport-service.example/EnsuitePassport/LoginWithIP", RequestNamespace="http://passport-service.example/EnsuitePassport", ResponseNamespace="http://passport-service.example/EnsuitePassport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoginWithIP(string loginID, string password, string productName, string IP) {
            // The four values, including the password, are placed in the request in parameter
            // order and sent as ordinary SOAP arguments.
            object[] results = this.Invoke("LoginWithIP", new object[] {
                        loginID,
                        password,
                        productName,
                        IP});
            // The reply is deserialized into a DataSet. Unlike the int and bool casts above, a
            // null results[0] yields null here instead of throwing, so callers should check for
            // null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void LoginWithIPAsync(string loginID, string password, string productName, string IP) {
            // Forwards null userState to the full overload.
            this.LoginWithIPAsync(loginID, password, productName, IP, null);
        }
        
        /// <remarks/>
        public void LoginWithIPAsync(string loginID, string password, string productName, string IP, object userState) {
            // The LoginWithIP callback is created lazily on the first async login and then kept
            // for reuse.
            if ((this.LoginWithIPOperationCompleted == null)) {
                this.LoginWithIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginWithIPOperationCompleted);
            }
            // Queues the same four arguments as the blocking login. The result reaches subscribers
            // only through the operation's completion callback.
            this.InvokeAsync("LoginWithIP", new object[] {
                        loginID,
                        password,
                        productName,
                        IP}, this.LoginWithIPOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
