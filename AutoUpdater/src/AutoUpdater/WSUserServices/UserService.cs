/*
 * Calls a remote SOAP service over HTTP and hands back its replies as ordinary .NET values. Each
 * remote operation has three entry points: a blocking method that packs its arguments in declared
 * order for Invoke and unpacks the returned object array, and a Begin/End pair that runs the same
 * operation in the background and unpacks the same array when it finishes. The results array holds
 * the operation's return value at index 0, followed by any out values in declared order. The
 * target endpoint is whatever Url holds when a call starts. The public AuthHeaderValue field is
 * the only shared state; only the four operations marked with SoapHeaderAttribute send it as a
 * SOAP header.
 */
namespace AutoUpdater.WSUserServices {
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these thin wrappers instead of into them.
    /// DesignerCategory("code") makes the designer open the file as code. WebServiceBinding names
    /// the SOAP binding and its XML namespace, and every SoapDocumentMethod below uses that same
    /// namespace for its request and response elements.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserServiceSoap", Namespace="http://www.service-vendor.example/UMS/UserService")]
    public class UserService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The value sent as a SOAP header by GetUpdatesToRun, GetUnlimitedBackupPlan,
        /// GetBackupHistoryByUserName and GetAllUserPaymentsByUserName, the four methods that name
        /// it in SoapHeaderAttribute. It is a public field, so callers set it on the instance
        /// before those calls, and one instance shares it across all of them. The attribute finds
        /// the field by its name, so renaming it without changing those four attribute strings
        /// breaks the header binding.
        /// </summary>
        public AuthHeader AuthHeaderValue;
        
        /// <summary>
        /// Uses a fixed default endpoint. Url can be set afterwards, and Invoke reads it when each
        /// request is built, so later calls go to the new address.
        /// </summary>
        public UserService() {
            this.Url = "http://test.service-vendor.example/ums/UserService/UserService.asmx";
        }
        
        /// <summary>
        /// Lets the caller choose the endpoint, for example a different server for each
        /// environment, without touching the compiled default.
        /// </summary>
        public UserService(string url) {
            this.Url = url;
        }
        
        /// <summary>
        /// The first argument is the SOAPAction HTTP header value the service uses to route the
        /// request. Literal use with Wrapped style sends the parameters as child elements of one
        /// wrapper element named after the operation. Each child element is named exactly after its
        /// C# parameter, so renaming a parameter changes what goes over the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsTrialAccount", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string IsTrialAccount(string UserName, string Password) {
            // Invoke finds this method's SOAP metadata by the name string, which must match the C#
            // method name. It serializes the array in positional order, posts it, and blocks until
            // the reply arrives or the protocol's Timeout runs out. A SOAP fault from the service
            // is thrown as SoapException, and a transport failure as WebException.
            object[] results = this.Invoke("IsTrialAccount", new object[] {
                        UserName,
                        Password});
            // Index 0 is the deserialized return element. A null there passes through the string
            // cast unchanged, so callers may get null instead of a string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The callback runs when the
        /// reply arrives, and asyncState comes back as the result's AsyncState. The returned
        /// IAsyncResult must later be passed to EndIsTrialAccount to get the answer.
        /// </summary>
        public System.IAsyncResult BeginIsTrialAccount(string UserName, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsTrialAccount", new object[] {
                        UserName,
                        Password}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call has not finished, then rethrows any fault or transport error
        /// from the call. After that, the result is unpacked exactly as in the blocking method.
        /// </summary>
        public string EndIsTrialAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The two string literals are constants concatenated at compile time, so the SOAPAction is
        /// one uninterrupted string; the split is only line wrapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetUpgradeBackupPlansByUserName" +
            "", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUpgradeBackupPlansByUserName(string UserName, string Password) {
            // Sends the same UserName-then-Password pair as IsTrialAccount but expects the reply
            // to deserialize as a DataSet instead of a string.
            object[] results = this.Invoke("GetUpgradeBackupPlansByUserName", new object[] {
                        UserName,
                        Password});
            // The DataSet is rebuilt from the XML in the reply. Its tables and columns come
            // entirely from the service, so readers of it depend on whatever the server sends.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// This is the asynchronous twin of GetUpgradeBackupPlansByUserName and carries the same
        /// two arguments in the same order.
        /// </summary>
        public System.IAsyncResult BeginGetUpgradeBackupPlansByUserName(string UserName, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpgradeBackupPlansByUserName", new object[] {
                        UserName,
                        Password}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet from the same index 0 slot as the blocking version once the
        /// background call has completed.
        /// </summary>
        public System.Data.DataSet EndGetUpgradeBackupPlansByUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Here the wire names differ from the C# name. RequestElementName and ResponseElementName
        /// put the wrapper elements on the wire as CreateAccountWithCustomerTypeCode and
        /// CreateAccountWithCustomerTypeCodeResponse, and the return attribute names the result
        /// element CreateAccountWithCustomerTypeCodeResult. Without these overrides, the serializer
        /// would derive those names from the C# method name instead.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/CreateAccountWithCustomerTypeCode", RequestElementName="CreateAccountWithCustomerTypeCode", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseElementName="CreateAccountWithCustomerTypeCodeResponse", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateAccountWithCustomerTypeCodeResult")]
        public ReturnCode CreateAccountWithCustomerType(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode) {
            // The string passed to Invoke is the C# method name, CreateAccountWithCustomerType,
            // not the wire element name, because Invoke uses it to find this method's metadata.
            // The five values must stay in parameter order, since the serializer maps them by
            // position.
            object[] results = this.Invoke("CreateAccountWithCustomerType", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode});
            // The reply element is deserialized into a ReturnCode and cast back from object.
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// This asynchronous form takes the same five arguments in the same order, followed by the
        /// callback and state.
        /// </summary>
        public System.IAsyncResult BeginCreateAccountWithCustomerType(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccountWithCustomerType", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginCreateAccountWithCustomerType. The element names from
        /// the attribute on the blocking method also govern how this reply is read.
        /// </summary>
        public ReturnCode EndCreateAccountWithCustomerType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// This operation uses default wrapper names and carries seven string elements, two more
        /// than CreateAccountWithCustomerType: SecretQuestion and Answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/CreateAccount2", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccount2(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, string SecretQuestion, string Answer) {
            // Positional order matters. For example, swapping SecretQuestion and Answer in this
            // array would send each value inside the other's element.
            object[] results = this.Invoke("CreateAccount2", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        SecretQuestion,
                        Answer});
            // The ReturnCode comes back from index 0; this operation has no out values.
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// This asynchronous form packs the seven arguments in the same order as CreateAccount2.
        /// </summary>
        public System.IAsyncResult BeginCreateAccount2(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, string SecretQuestion, string Answer, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccount2", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        SecretQuestion,
                        Answer}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the ReturnCode exactly as the blocking method does.
        /// </summary>
        public ReturnCode EndCreateAccount2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// This is the shortest account-creation request in the class: four string elements and no
        /// customer type code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/CreateAccount", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccount(string FirstName, string UserName, string Password, string EmailID) {
            // The array order FirstName, UserName, Password, EmailID must match the parameter
            // list, because the serializer pairs values with parameters by index.
            object[] results = this.Invoke("CreateAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID});
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// This asynchronous variant of CreateAccount takes the same four fields in the same order.
        /// </summary>
        public System.IAsyncResult BeginCreateAccount(string FirstName, string UserName, string Password, string EmailID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccount", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the ReturnCode after the background call has completed.
        /// </summary>
        public ReturnCode EndCreateAccount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// This is the first operation here with a non-string argument. PaymentPlanID is boxed into
        /// the object array and serialized as an XML integer element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/UpgradeAccountToSelectedPlan", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpgradeAccountToSelectedPlan(string UserName, string Password, int PaymentPlanID) {
            // The int is boxed here, and Invoke serializes it with its declared parameter type.
            object[] results = this.Invoke("UpgradeAccountToSelectedPlan", new object[] {
                        UserName,
                        Password,
                        PaymentPlanID});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The same three arguments are packed for the asynchronous form.
        /// </summary>
        public System.IAsyncResult BeginUpgradeAccountToSelectedPlan(string UserName, string Password, int PaymentPlanID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeAccountToSelectedPlan", new object[] {
                        UserName,
                        Password,
                        PaymentPlanID}, callback, asyncState);
        }
        
        /// <summary>
        /// The reply is a plain string, handed back unchanged from index 0.
        /// </summary>
        public string EndUpgradeAccountToSelectedPlan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The second wire element is named Username, following this method's parameter spelling,
        /// whereas the other operations send UserName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/UpgradeAccountToNextPlanSize", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpgradeAccountToNextPlanSize(string Username, string Password) {
            // Invoke maps the values by position, so the element names come from the parameter
            // list above.
            object[] results = this.Invoke("UpgradeAccountToNextPlanSize", new object[] {
                        Username,
                        Password});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This asynchronous form carries the same Username and Password pair.
        /// </summary>
        public System.IAsyncResult BeginUpgradeAccountToNextPlanSize(string Username, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeAccountToNextPlanSize", new object[] {
                        Username,
                        Password}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string reply of the asynchronous call.
        /// </summary>
        public string EndUpgradeAccountToNextPlanSize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The transformation happens on the remote service. This method only sends SourceString
        /// and returns the string the service replies with, and it does no cryptography locally.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/EncryptString", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string EncryptString(string SourceString) {
            // A one-element array sends SourceString as the only child of the wrapper element.
            object[] results = this.Invoke("EncryptString", new object[] {
                        SourceString});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends the same single string in the background.
        /// </summary>
        public System.IAsyncResult BeginEncryptString(string SourceString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EncryptString", new object[] {
                        SourceString}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's transformed string once the call completes.
        /// </summary>
        public string EndEncryptString(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This is the reverse operation to EncryptString and is likewise carried out entirely by
        /// the remote service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/DecryptString", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DecryptString(string SourceString) {
            // The argument is passed through unchanged; any formatting or encoding of SourceString
            // is up to the caller and the service.
            object[] results = this.Invoke("DecryptString", new object[] {
                        SourceString});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of DecryptString.
        /// </summary>
        public System.IAsyncResult BeginDecryptString(string SourceString, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DecryptString", new object[] {
                        SourceString}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the returned string from index 0.
        /// </summary>
        public string EndDecryptString(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This operation takes no parameters, so the request is an empty wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetLatestClientVersion", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLatestClientVersion() {
            // An empty array, rather than null, tells Invoke there are no parameter values to
            // serialize.
            object[] results = this.Invoke("GetLatestClientVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous form also passes an empty parameter array.
        /// </summary>
        public System.IAsyncResult BeginGetLatestClientVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLatestClientVersion", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the version string as sent by the service, with no parsing or validation here.
        /// </summary>
        public string EndGetLatestClientVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// SoapHeaderAttribute binds the AuthHeaderValue field to this call, so its current value
        /// travels in the SOAP header alongside UserName and Version in the body.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetUpdatesToRun", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetUpdatesToRun(string UserName, string Version, out string[] UrlToDownloadUpdate) {
            // Only the two inputs are sent. The out parameter is not packed, because out values
            // exist only in the reply.
            object[] results = this.Invoke("GetUpdatesToRun", new object[] {
                        UserName,
                        Version});
            // Index 1 holds the first out value, here an array of strings. Out values are assigned
            // before the return value is read, so every out parameter is set before the method
            // returns.
            UrlToDownloadUpdate = ((string[])(results[1]));
            // The bool return comes from index 0. Unboxing requires the slot to hold a bool, so a
            // null there would throw instead of yielding false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Only the inputs go into the asynchronous request; the out array is delivered through
        /// EndGetUpdatesToRun.
        /// </summary>
        public System.IAsyncResult BeginGetUpdatesToRun(string UserName, string Version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUpdatesToRun", new object[] {
                        UserName,
                        Version}, callback, asyncState);
        }
        
        /// <summary>
        /// The out parameter moves from the Begin call to the End call, because its value is known
        /// only after the reply arrives.
        /// </summary>
        public bool EndGetUpdatesToRun(System.IAsyncResult asyncResult, out string[] UrlToDownloadUpdate) {
            object[] results = this.EndInvoke(asyncResult);
            // Reads from the same slot layout as the blocking method: index 0 holds the bool and
            // index 1 the string array.
            UrlToDownloadUpdate = ((string[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This operation also sends AuthHeaderValue as a SOAP header, even though it takes no body
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetUnlimitedBackupPlan", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUnlimitedBackupPlan() {
            // An empty parameter array yields an empty request body; the header is the only
            // caller-supplied data.
            object[] results = this.Invoke("GetUnlimitedBackupPlan", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous form takes no inputs beyond the callback and state.
        /// </summary>
        public System.IAsyncResult BeginGetUnlimitedBackupPlan(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUnlimitedBackupPlan", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string reply.
        /// </summary>
        public string EndGetUnlimitedBackupPlan(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Another compile-time joined SOAPAction string. The operation takes one UserName and
        /// returns an AccountProcessStatus.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetUserAccountProcessStatusByUserNam" +
            "e", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountProcessStatus GetUserAccountProcessStatusByUserName(string UserName) {
            // The single-element array sends UserName as the only body element.
            object[] results = this.Invoke("GetUserAccountProcessStatusByUserName", new object[] {
                        UserName});
            // The reply is deserialized into AccountProcessStatus and unboxed or cast back from
            // object.
            return ((AccountProcessStatus)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of the status lookup.
        /// </summary>
        public System.IAsyncResult BeginGetUserAccountProcessStatusByUserName(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserAccountProcessStatusByUserName", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the lookup and returns the deserialized status.
        /// </summary>
        public AccountProcessStatus EndGetUserAccountProcessStatusByUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AccountProcessStatus)(results[0]));
        }
        
        /// <summary>
        /// The parameter named AccountProcessStatus has the type AccountProcessStatus1. The wire
        /// element name follows the parameter name, and the content is serialized according to the
        /// AccountProcessStatus1 type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/SetUserAccountProcessStatus", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetUserAccountProcessStatus(string UserName, AccountProcessStatus1 AccountProcessStatus) {
            // UserName and then the status value are sent in that order.
            object[] results = this.Invoke("SetUserAccountProcessStatus", new object[] {
                        UserName,
                        AccountProcessStatus});
            // The service's bool answer is unboxed from index 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the same UserName and AccountProcessStatus1 pair in the background.
        /// </summary>
        public System.IAsyncResult BeginSetUserAccountProcessStatus(string UserName, AccountProcessStatus1 AccountProcessStatus, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserAccountProcessStatus", new object[] {
                        UserName,
                        AccountProcessStatus}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool after the asynchronous call has completed.
        /// </summary>
        public bool EndSetUserAccountProcessStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// One input and two out values. The reply array holds three slots: the bool return, then
        /// UrlToDownload, then LatestVersionNumber.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsThereUpdateForThisVersion", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsThereUpdateForThisVersion(string CurrentVersionNumber, out string UrlToDownload, out string LatestVersionNumber) {
            // Only CurrentVersionNumber goes into the request; the other two values arrive in the
            // reply.
            object[] results = this.Invoke("IsThereUpdateForThisVersion", new object[] {
                        CurrentVersionNumber});
            // For example, a reply of {true, u, "2.1"} sets UrlToDownload to u at index 1 and
            // LatestVersionNumber to "2.1" at index 2, and the method returns true.
            UrlToDownload = ((string)(results[1]));
            LatestVersionNumber = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous request carries only CurrentVersionNumber.
        /// </summary>
        public System.IAsyncResult BeginIsThereUpdateForThisVersion(string CurrentVersionNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsThereUpdateForThisVersion", new object[] {
                        CurrentVersionNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the same three slots in the same order once the call completes.
        /// </summary>
        public bool EndIsThereUpdateForThisVersion(System.IAsyncResult asyncResult, out string UrlToDownload, out string LatestVersionNumber) {
            object[] results = this.EndInvoke(asyncResult);
            UrlToDownload = ((string)(results[1]));
            LatestVersionNumber = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Five reply slots: a bool return at index 0, then bThereIsUpdate, UrlToDownload,
        /// strOutLatestVersionNumber and strTraceOutput at indexes 1 to 4. The returned bool and
        /// bThereIsUpdate are separate values from the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsThereUpdateForThisVersion2", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsThereUpdateForThisVersion2(string CurrentVersionNumber, out bool bThereIsUpdate, out string UrlToDownload, out string strOutLatestVersionNumber, out string strTraceOutput) {
            // Sends only the current version number.
            object[] results = this.Invoke("IsThereUpdateForThisVersion2", new object[] {
                        CurrentVersionNumber});
            // Index 1 must hold a bool, and unboxing a different type throws InvalidCastException.
            // The following string slots accept null.
            bThereIsUpdate = ((bool)(results[1]));
            UrlToDownload = ((string)(results[2]));
            strOutLatestVersionNumber = ((string)(results[3]));
            // The fourth out value, strTraceOutput, comes from index 4 and is passed to the caller
            // as received.
            strTraceOutput = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the call in the background with just the version number.
        /// </summary>
        public System.IAsyncResult BeginIsThereUpdateForThisVersion2(string CurrentVersionNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsThereUpdateForThisVersion2", new object[] {
                        CurrentVersionNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// The four out values are filled from indexes 1 to 4 in declared order after EndInvoke
        /// returns.
        /// </summary>
        public bool EndIsThereUpdateForThisVersion2(System.IAsyncResult asyncResult, out bool bThereIsUpdate, out string UrlToDownload, out string strOutLatestVersionNumber, out string strTraceOutput) {
            object[] results = this.EndInvoke(asyncResult);
            bThereIsUpdate = ((bool)(results[1]));
            UrlToDownload = ((string)(results[2]));
            strOutLatestVersionNumber = ((string)(results[3]));
            strTraceOutput = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Two inputs, CurrentVersionNumber and EntityCode, and four out values: UrlToDownload,
        /// Md5, LatestVersionNumber and CumpulsoryUpdate, in reply slots 1 to 4 after the bool
        /// return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsThereUpdateForThisVersion3", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsThereUpdateForThisVersion3(string CurrentVersionNumber, string EntityCode, out string UrlToDownload, out string Md5, out string LatestVersionNumber, out bool CumpulsoryUpdate) {
            // The two inputs are packed in declared order; the out values are not part of the
            // request.
            object[] results = this.Invoke("IsThereUpdateForThisVersion3", new object[] {
                        CurrentVersionNumber,
                        EntityCode});
            UrlToDownload = ((string)(results[1]));
            // Md5 is a string taken from index 2 as sent; this method neither computes nor checks
            // it.
            Md5 = ((string)(results[2]));
            LatestVersionNumber = ((string)(results[3]));
            // CumpulsoryUpdate is unboxed from index 4, so that slot must contain a bool.
            CumpulsoryUpdate = ((bool)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous request carries the version and EntityCode.
        /// </summary>
        public System.IAsyncResult BeginIsThereUpdateForThisVersion3(string CurrentVersionNumber, string EntityCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsThereUpdateForThisVersion3", new object[] {
                        CurrentVersionNumber,
                        EntityCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Mirrors the blocking unpacking: string, string, string, bool from indexes 1 to 4.
        /// </summary>
        public bool EndIsThereUpdateForThisVersion3(System.IAsyncResult asyncResult, out string UrlToDownload, out string Md5, out string LatestVersionNumber, out bool CumpulsoryUpdate) {
            object[] results = this.EndInvoke(asyncResult);
            UrlToDownload = ((string)(results[1]));
            Md5 = ((string)(results[2]));
            LatestVersionNumber = ((string)(results[3]));
            CumpulsoryUpdate = ((bool)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same reply shape as IsThereUpdateForThisVersion3, but the second input is
        /// CustomerTypeCode, sent in an element of that name, instead of EntityCode.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsThereUpdateForThisVersion4", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsThereUpdateForThisVersion4(string CurrentVersionNumber, string CustomerTypeCode, out string UrlToDownload, out string Md5, out string LatestVersionNumber, out bool IsCumpulsoryUpdate) {
            // CurrentVersionNumber is sent first and CustomerTypeCode second.
            object[] results = this.Invoke("IsThereUpdateForThisVersion4", new object[] {
                        CurrentVersionNumber,
                        CustomerTypeCode});
            UrlToDownload = ((string)(results[1]));
            Md5 = ((string)(results[2]));
            LatestVersionNumber = ((string)(results[3]));
            // IsCumpulsoryUpdate is unboxed from index 4, like CumpulsoryUpdate in the previous
            // operation.
            IsCumpulsoryUpdate = ((bool)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the version 4 check in the background.
        /// </summary>
        public System.IAsyncResult BeginIsThereUpdateForThisVersion4(string CurrentVersionNumber, string CustomerTypeCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsThereUpdateForThisVersion4", new object[] {
                        CurrentVersionNumber,
                        CustomerTypeCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the four out values from the completed reply in declared order.
        /// </summary>
        public bool EndIsThereUpdateForThisVersion4(System.IAsyncResult asyncResult, out string UrlToDownload, out string Md5, out string LatestVersionNumber, out bool IsCumpulsoryUpdate) {
            object[] results = this.EndInvoke(asyncResult);
            UrlToDownload = ((string)(results[1]));
            Md5 = ((string)(results[2]));
            LatestVersionNumber = ((string)(results[3]));
            IsCumpulsoryUpdate = ((bool)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends a UserName and returns the speed as the raw string from the service; no numeric
        /// parsing happens here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetUploadSpeed", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUploadSpeed(string UserName) {
            // Single-element request.
            object[] results = this.Invoke("GetUploadSpeed", new object[] {
                        UserName});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetUploadSpeed.
        /// </summary>
        public System.IAsyncResult BeginGetUploadSpeed(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUploadSpeed", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the unparsed string.
        /// </summary>
        public string EndGetUploadSpeed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns the user's record as a DataSet whose shape is defined by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetUserByUserName", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserByUserName(string UserName) {
            // Sends only UserName; no password travels with this request.
            object[] results = this.Invoke("GetUserByUserName", new object[] {
                        UserName});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetUserByUserName.
        /// </summary>
        public System.IAsyncResult BeginGetUserByUserName(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserByUserName", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the deserialized DataSet.
        /// </summary>
        public System.Data.DataSet EndGetUserByUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// AuthHeaderValue is sent as a SOAP header here in addition to the UserName body element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetBackupHistoryByUserName", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBackupHistoryByUserName(string UserName) {
            // UserName is the only body parameter; the header comes from the field rather than
            // from this array.
            object[] results = this.Invoke("GetBackupHistoryByUserName", new object[] {
                        UserName});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the history lookup in the background.
        /// </summary>
        public System.IAsyncResult BeginGetBackupHistoryByUserName(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBackupHistoryByUserName", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the history DataSet after completion.
        /// </summary>
        public System.Data.DataSet EndGetBackupHistoryByUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The attribute order here is reversed compared with the other header-bearing methods,
        /// which makes no difference. Seven body parameters are sent, mixing two ints with five
        /// strings, and AuthHeaderValue goes in the header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetAllUserPaymentsByUserName", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetAllUserPaymentsByUserName(int EntityID, string Month, string Year, string DateStart, string DateEnd, string UserName, int SearchCriteria) {
            // The order EntityID, Month, Year, DateStart, DateEnd, UserName, SearchCriteria must
            // match the parameter list. The dates and month are strings sent exactly as the caller
            // formats them.
            object[] results = this.Invoke("GetAllUserPaymentsByUserName", new object[] {
                        EntityID,
                        Month,
                        Year,
                        DateStart,
                        DateEnd,
                        UserName,
                        SearchCriteria});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The same seven values are packed in the same order for the asynchronous request.
        /// </summary>
        public System.IAsyncResult BeginGetAllUserPaymentsByUserName(int EntityID, string Month, string Year, string DateStart, string DateEnd, string UserName, int SearchCriteria, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllUserPaymentsByUserName", new object[] {
                        EntityID,
                        Month,
                        Year,
                        DateStart,
                        DateEnd,
                        UserName,
                        SearchCriteria}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the payments DataSet once the background call completes.
        /// </summary>
        public System.Data.DataSet EndGetAllUserPaymentsByUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The SOAPAction is split across two literals and joined at compile time. The operation
        /// takes UserName and returns a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsAccountLockedForPhysicalMediaUpda" +
            "te", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAccountLockedForPhysicalMediaUpdate(string UserName) {
            // Sends UserName and blocks for the bool reply.
            object[] results = this.Invoke("IsAccountLockedForPhysicalMediaUpdate", new object[] {
                        UserName});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of the lock query.
        /// </summary>
        public System.IAsyncResult BeginIsAccountLockedForPhysicalMediaUpdate(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsAccountLockedForPhysicalMediaUpdate", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the bool from index 0.
        /// </summary>
        public bool EndIsAccountLockedForPhysicalMediaUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends UserName and returns the service's bool result; this method does not interpret it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/LockAccountForPhysicalMediaUpdate", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LockAccountForPhysicalMediaUpdate(string UserName) {
            // Single-element request.
            object[] results = this.Invoke("LockAccountForPhysicalMediaUpdate", new object[] {
                        UserName});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of LockAccountForPhysicalMediaUpdate.
        /// </summary>
        public System.IAsyncResult BeginLockAccountForPhysicalMediaUpdate(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LockAccountForPhysicalMediaUpdate", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool after the call completes.
        /// </summary>
        public bool EndLockAccountForPhysicalMediaUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Eight body elements: UserName, then ServiceTypeID, the address strings, and CountryID,
        /// with the two ints serialized as XML integers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/LockAccountForPhysicalMediaUpdateand" +
            "SendOutHDD", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LockAccountForPhysicalMediaUpdateandSendOutHDD(string UserName, int ServiceTypeID, string Name, string Street, string Town, string Zip, string State, int CountryID) {
            // Because mapping is positional, Name, Street, Town, Zip and State must stay in this
            // exact order, or the values would land in the wrong elements.
            object[] results = this.Invoke("LockAccountForPhysicalMediaUpdateandSendOutHDD", new object[] {
                        UserName,
                        ServiceTypeID,
                        Name,
                        Street,
                        Town,
                        Zip,
                        State,
                        CountryID});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous request packs the same eight values in the same order.
        /// </summary>
        public System.IAsyncResult BeginLockAccountForPhysicalMediaUpdateandSendOutHDD(string UserName, int ServiceTypeID, string Name, string Street, string Town, string Zip, string State, int CountryID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LockAccountForPhysicalMediaUpdateandSendOutHDD", new object[] {
                        UserName,
                        ServiceTypeID,
                        Name,
                        Street,
                        Town,
                        Zip,
                        State,
                        CountryID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool reply of the asynchronous call.
        /// </summary>
        public bool EndLockAccountForPhysicalMediaUpdateandSendOutHDD(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes one UserName and returns a bool, the same shape as the lock operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/UnlockAccountAfterPhysicalMediaUpda" +
            "te", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UnlockAccountAfterPhysicalMediaUpdate(string UserName) {
            // Sends UserName and waits for the reply.
            object[] results = this.Invoke("UnlockAccountAfterPhysicalMediaUpdate", new object[] {
                        UserName});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of UnlockAccountAfterPhysicalMediaUpdate.
        /// </summary>
        public System.IAsyncResult BeginUnlockAccountAfterPhysicalMediaUpdate(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnlockAccountAfterPhysicalMediaUpdate", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the bool result.
        /// </summary>
        public bool EndUnlockAccountAfterPhysicalMediaUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Differs from UnlockAccountAfterPhysicalMediaUpdate by a second, integer parameter,
        /// ServiceRequestID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/UnlockAccountAfterPhysicalMediaUpda" +
            "teSendOutHDD", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UnlockAccountAfterPhysicalMediaUpdateSendOutHDD(string UserName, int ServiceRequestID) {
            // UserName is sent first and the boxed ServiceRequestID second.
            object[] results = this.Invoke("UnlockAccountAfterPhysicalMediaUpdateSendOutHDD", new object[] {
                        UserName,
                        ServiceRequestID});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form with the same two inputs.
        /// </summary>
        public System.IAsyncResult BeginUnlockAccountAfterPhysicalMediaUpdateSendOutHDD(string UserName, int ServiceRequestID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnlockAccountAfterPhysicalMediaUpdateSendOutHDD", new object[] {
                        UserName,
                        ServiceRequestID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool once the call has completed.
        /// </summary>
        public bool EndUnlockAccountAfterPhysicalMediaUpdateSendOutHDD(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Returns a bool and also reports IsError and ErrorDescription as out values, read from
        /// reply slots 1 and 2.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/IsUnlimited", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUnlimited(string UserName, out bool IsError, out string ErrorDescription) {
            // Only UserName is sent; the two error values come back in the reply.
            object[] results = this.Invoke("IsUnlimited", new object[] {
                        UserName});
            // IsError is unboxed from index 1, and ErrorDescription, which may be null, comes from
            // index 2.
            IsError = ((bool)(results[1]));
            ErrorDescription = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of IsUnlimited.
        /// </summary>
        public System.IAsyncResult BeginIsUnlimited(string UserName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsUnlimited", new object[] {
                        UserName}, callback, asyncState);
        }
        
        /// <summary>
        /// The out values move to the End call and are read from the same slots after completion.
        /// </summary>
        public bool EndIsUnlimited(System.IAsyncResult asyncResult, out bool IsError, out string ErrorDescription) {
            object[] results = this.EndInvoke(asyncResult);
            IsError = ((bool)(results[1]));
            ErrorDescription = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The SOAPAction is joined at compile time. This operation returns an int rather than a
        /// string or bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/GetMerchantAccountIDByCustomerTypeC" +
            "ode", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMerchantAccountIDByCustomerTypeCode(string CustomerTypeCode) {
            // Sends CustomerTypeCode as the only body element.
            object[] results = this.Invoke("GetMerchantAccountIDByCustomerTypeCode", new object[] {
                        CustomerTypeCode});
            // Unboxing to int requires index 0 to hold an int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of the merchant account lookup.
        /// </summary>
        public System.IAsyncResult BeginGetMerchantAccountIDByCustomerTypeCode(string CustomerTypeCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMerchantAccountIDByCustomerTypeCode", new object[] {
                        CustomerTypeCode}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int from the completed call.
        /// </summary>
        public int EndGetMerchantAccountIDByCustomerTypeCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Seven parameters: five strings, the int PaymentPlanID in sixth place, and LicenseKey
        /// last.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/CreateAccountForPartner", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey) {
            // The int sits between CustomerTypeCode and LicenseKey in the array, matching the
            // parameter list.
            object[] results = this.Invoke("CreateAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        LicenseKey});
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous request packs the same seven values in the same order.
        /// </summary>
        public System.IAsyncResult BeginCreateAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string LicenseKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        LicenseKey}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ReturnCode after completion.
        /// </summary>
        public ReturnCode EndCreateAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// The longest request in the class, with nine parameters. It adds SecretQuestion and
        /// Answer between PaymentPlanID and LicenseKey compared with CreateAccountForPartner.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.service-vendor.example/UMS/UserService/CreateNonUltraSafeAccountForPartner" +
            "", RequestNamespace="http://www.service-vendor.example/UMS/UserService", ResponseNamespace="http://www.service-vendor.example/UMS/UserService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnCode CreateNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey) {
            // The positional order must match the nine parameters above, because the serializer
            // pairs array slots with parameters by index.
            object[] results = this.Invoke("CreateNonUltraSafeAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer,
                        LicenseKey});
            return ((ReturnCode)(results[0]));
        }
        
        /// <summary>
        /// The asynchronous request packs the same nine values before the callback and state.
        /// </summary>
        public System.IAsyncResult BeginCreateNonUltraSafeAccountForPartner(string FirstName, string UserName, string Password, string EmailID, string CustomerTypeCode, int PaymentPlanID, string SecretQuestion, string Answer, string LicenseKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateNonUltraSafeAccountForPartner", new object[] {
                        FirstName,
                        UserName,
                        Password,
                        EmailID,
                        CustomerTypeCode,
                        PaymentPlanID,
                        SecretQuestion,
                        Answer,
                        LicenseKey}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the partner account call and returns its ReturnCode from index 0.
        /// </summary>
        public ReturnCode EndCreateNonUltraSafeAccountForPartner(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnCode)(results[0]));
        }
    }
}
