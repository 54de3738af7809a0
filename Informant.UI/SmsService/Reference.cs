namespace Informant.UI.SmsService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Informant.Services.SmsMessaging/2010/04", ConfigurationName="SmsService.ISmsService", CallbackContract=typeof(ISmsServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ISmsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOn", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnAuthorizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOn", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnResponse")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOff", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffAuthorizationFaultFault" +
            "", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOff", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffResponse")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsAuthorizationFaultFault" +
            "", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void DeleteSms(string smsId);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsResponse")]
        System.IAsyncResult BeginDeleteSms(string smsId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsAuthorizationFaultF" +
            "ault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void MarkReadSms(string smsId, bool isRead);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsResponse")]
        System.IAsyncResult BeginMarkReadSms(string smsId, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndMarkReadSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsAuthorizationFaultF" +
            "ault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void RetrieveAllSms();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsResponse")]
        System.IAsyncResult BeginRetrieveAllSms(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsAuthorizationFaultFaul" +
            "t", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        [System.ServiceModel.FaultContractAttribute(typeof(SendSmsFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsSendSmsFaultFault", Name="SendSmsFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.SmsMessaging")]
        void SendSms(Sms sms);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsResponse")]
        System.IAsyncResult BeginSendSms(Sms sms, System.AsyncCallback callback, object asyncState);
        
        void EndSendSms(System.IAsyncResult result);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISmsServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnSmsServiceCallb" +
            "ack")]
        void LogOnSmsServiceCallback(bool loggedOn);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnSmsServiceCallb" +
            "ack")]
        System.IAsyncResult BeginLogOnSmsServiceCallback(bool loggedOn, System.AsyncCallback callback, object asyncState);
        
        void EndLogOnSmsServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffSmsServiceCallb" +
            "ack")]
        void LogOffSmsServiceCallback(bool loggedOff);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffSmsServiceCallb" +
            "ack")]
        System.IAsyncResult BeginLogOffSmsServiceCallback(bool loggedOff, System.AsyncCallback callback, object asyncState);
        
        void EndLogOffSmsServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsCallback")]
        void DeleteSmsCallback(string smsId, bool deleted);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsCallback")]
        System.IAsyncResult BeginDeleteSmsCallback(string smsId, bool deleted, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsCallback")]
        void MarkReadSmsCallback(string smsId, bool isRead);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsCallback")]
        System.IAsyncResult BeginMarkReadSmsCallback(string smsId, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndMarkReadSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsCallback")]
        void RetrieveAllSmsCallback(System.Collections.Generic.List<Sms> allSms);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsCallback")]
        System.IAsyncResult BeginRetrieveAllSmsCallback(System.Collections.Generic.List<Sms> allSms, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsCallback")]
        void SendSmsCallback(bool successful);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsCallback")]
        System.IAsyncResult BeginSendSmsCallback(bool successful, System.AsyncCallback callback, object asyncState);
        
        void EndSendSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsProgressCallback")]
        void SendSmsProgressCallback(int sent, int failed, int total);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsProgressCallback")]
        System.IAsyncResult BeginSendSmsProgressCallback(int sent, int failed, int total, System.AsyncCallback callback, object asyncState);
        
        void EndSendSmsProgressCallback(System.IAsyncResult result);
    }
}
