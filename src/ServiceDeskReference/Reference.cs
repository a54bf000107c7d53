namespace ServiceDesk._2018.OutlookPlugin.ServiceDeskReference {
    using System.Data;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFile2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFile2Request {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.AuthHeader AuthHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] f;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fileName;
        
        public UploadFile2Request() {
        }
        
        public UploadFile2Request(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.AuthHeader AuthHeader, byte[] f, string fileName) {
            this.AuthHeader = AuthHeader;
            this.f = f;
            this.fileName = fileName;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadAttachment", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadAttachmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] f;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string description;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string contentID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string computername;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string username;
        
        public UploadAttachmentRequest() {
        }
        
        public UploadAttachmentRequest(byte[] f, string fileName, string description, string contentID, string computername, string username) {
            this.f = f;
            this.fileName = fileName;
            this.description = description;
            this.contentID = contentID;
            this.computername = computername;
            this.username = username;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class AuthHeader {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFile", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] f;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fileName;
        
        public UploadFileRequest() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadFileResult;
        
        public UploadFileResponse() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFile2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFile2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadFile2Result;
        
        public UploadFile2Response() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadAttachmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadAttachmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadAttachmentResult;
        
        public UploadAttachmentResponse() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceDeskReference.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ProcessAll", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ProcessAll();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ProcessAll", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ProcessAllAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GDPRAnonymizeUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GDPRAnonymizeUser(int iUserID, string sUsername);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GDPRAnonymizeUser", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GDPRAnonymizeUserAsync(int iUserID, string sUsername);
        
        // CODEGEN: Generating message contract since element name UploadFileResult from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileResponse UploadFile(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileResponse> UploadFileAsync(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest request);

		// CODEGEN: Generating message contract since element name UploadFile2Result from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFile2", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Response UploadFile2(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFile2", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Response> UploadFile2Async(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateEmailAndTicket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateEmailAndTicket(int nOrgUnitID, int nUserID, string sTo, string sCc, string sSubject, string sBody, string sFromAddress, string sFromName, int nTicketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateEmailAndTicket", ReplyAction="*")]
        System.Threading.Tasks.Task CreateEmailAndTicketAsync(int nOrgUnitID, int nUserID, string sTo, string sCc, string sSubject, string sBody, string sFromAddress, string sFromName, int nTicketID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTickets", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetTickets(int nOrgUnitID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTickets", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTicketsAsync(int nOrgUnitID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProductsLibrary", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetProductsLibrary(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProductsLibrary", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetProductsLibraryAsync(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetLicense(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLicense", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetLicenseAsync(string key);
        
        // CODEGEN: Generating message contract since element name UploadAttachmentResult from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentResponse UploadAttachment(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentResponse> UploadAttachmentAsync(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        /// <remarks/>
        public ServiceSoapClient() {
        }
        
        /// <remarks/>
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string ProcessAll() {
            return base.Channel.ProcessAll();
        }
        
        public System.Threading.Tasks.Task<string> ProcessAllAsync() {
            return base.Channel.ProcessAllAsync();
        }
        
        public int GDPRAnonymizeUser(int iUserID, string sUsername) {
            return base.Channel.GDPRAnonymizeUser(iUserID, sUsername);
        }
        
        public System.Threading.Tasks.Task<int> GDPRAnonymizeUserAsync(int iUserID, string sUsername) {
            return base.Channel.GDPRAnonymizeUserAsync(iUserID, sUsername);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileResponse ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap.UploadFile(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest request) {
            return base.Channel.UploadFile(request);
        }
        
        public string UploadFile(byte[] f, string fileName) {
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest inValue = new ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest();
            inValue.f = f;
            inValue.fileName = fileName;
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileResponse retVal = ((ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap)(this)).UploadFile(inValue);
            return retVal.UploadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileResponse> ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap.UploadFileAsync(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest request) {
            return base.Channel.UploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileResponse> UploadFileAsync(byte[] f, string fileName) {
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest inValue = new ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFileRequest();
            inValue.f = f;
            inValue.fileName = fileName;
            return ((ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap)(this)).UploadFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Response ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap.UploadFile2(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request request) {
            return base.Channel.UploadFile2(request);
        }
        
        public string UploadFile2(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.AuthHeader AuthHeader, byte[] f, string fileName) {
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request inValue = new ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request();
            inValue.AuthHeader = AuthHeader;
            inValue.f = f;
            inValue.fileName = fileName;
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Response retVal = ((ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap)(this)).UploadFile2(inValue);
            return retVal.UploadFile2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Response> ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap.UploadFile2Async(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request request) {
            return base.Channel.UploadFile2Async(request);
        }
        
        public System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Response> UploadFile2Async(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.AuthHeader AuthHeader, byte[] f, string fileName) {
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request inValue = new ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadFile2Request();
            inValue.AuthHeader = AuthHeader;
            inValue.f = f;
            inValue.fileName = fileName;
            return ((ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap)(this)).UploadFile2Async(inValue);
        }
        
        public void CreateEmailAndTicket(int nOrgUnitID, int nUserID, string sTo, string sCc, string sSubject, string sBody, string sFromAddress, string sFromName, int nTicketID) {
            base.Channel.CreateEmailAndTicket(nOrgUnitID, nUserID, sTo, sCc, sSubject, sBody, sFromAddress, sFromName, nTicketID);
        }
        
        public System.Threading.Tasks.Task CreateEmailAndTicketAsync(int nOrgUnitID, int nUserID, string sTo, string sCc, string sSubject, string sBody, string sFromAddress, string sFromName, int nTicketID) {
            return base.Channel.CreateEmailAndTicketAsync(nOrgUnitID, nUserID, sTo, sCc, sSubject, sBody, sFromAddress, sFromName, nTicketID);
        }
        
        public System.Data.DataTable GetTickets(int nOrgUnitID) {
            return base.Channel.GetTickets(nOrgUnitID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTicketsAsync(int nOrgUnitID) {
            return base.Channel.GetTicketsAsync(nOrgUnitID);
        }
        
        public string GetProductsLibrary(string key) {
            return base.Channel.GetProductsLibrary(key);
        }
        
        public System.Threading.Tasks.Task<string> GetProductsLibraryAsync(string key) {
            return base.Channel.GetProductsLibraryAsync(key);
        }
        
        public string GetLicense(string key) {
            return base.Channel.GetLicense(key);
        }
        
        public System.Threading.Tasks.Task<string> GetLicenseAsync(string key) {
            return base.Channel.GetLicenseAsync(key);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentResponse ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap.UploadAttachment(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest request) {
            return base.Channel.UploadAttachment(request);
        }
        
        public string UploadAttachment(byte[] f, string fileName, string description, string contentID, string computername, string username) {
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest inValue = new ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest();
            inValue.f = f;
            inValue.fileName = fileName;
            inValue.description = description;
            inValue.contentID = contentID;
            inValue.computername = computername;
            inValue.username = username;
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentResponse retVal = ((ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap)(this)).UploadAttachment(inValue);
            return retVal.UploadAttachmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentResponse> ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap.UploadAttachmentAsync(ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest request) {
            return base.Channel.UploadAttachmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentResponse> UploadAttachmentAsync(byte[] f, string fileName, string description, string contentID, string computername, string username) {
            ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest inValue = new ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.UploadAttachmentRequest();
            inValue.f = f;
            inValue.fileName = fileName;
            inValue.description = description;
            inValue.contentID = contentID;
            inValue.computername = computername;
            inValue.username = username;
            return ((ServiceDesk._2018.OutlookPlugin.ServiceDeskReference.ServiceSoap)(this)).UploadAttachmentAsync(inValue);
        }
    }
}
