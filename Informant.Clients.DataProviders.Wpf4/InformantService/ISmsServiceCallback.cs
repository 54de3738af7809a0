namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISmsServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnSmsServiceCallbac" +
            "k")]
        void LogOnSmsServiceCallback(bool loggedOn);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnSmsServiceCallbac" +
            "k")]
        System.IAsyncResult BeginLogOnSmsServiceCallback(bool loggedOn, System.AsyncCallback callback, object asyncState);
        
        void EndLogOnSmsServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffSmsServiceCallbac" +
            "k")]
        void LogOffSmsServiceCallback(bool loggedOff);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffSmsServiceCallbac" +
            "k")]
        System.IAsyncResult BeginLogOffSmsServiceCallback(bool loggedOff, System.AsyncCallback callback, object asyncState);
        
        void EndLogOffSmsServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsCallback")]
        void DeleteSmsCallback(string smsId, bool deleted);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsCallback" +
            "")]
        System.IAsyncResult BeginDeleteSmsCallback(string smsId, bool deleted, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsCallback" +
            "")]
        void MarkReadSmsCallback(string smsId, bool isRead);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsCallback" +
            "")]
        System.IAsyncResult BeginMarkReadSmsCallback(string smsId, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndMarkReadSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsCallbac" +
            "k")]
        void RetrieveAllSmsCallback(System.Collections.Generic.List<Sms> allSms);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsCallbac" +
            "k")]
        System.IAsyncResult BeginRetrieveAllSmsCallback(System.Collections.Generic.List<Sms> allSms, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsCallback")]
        void SendSmsCallback(bool successful);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsCallback" +
            "")]
        System.IAsyncResult BeginSendSmsCallback(bool successful, System.AsyncCallback callback, object asyncState);
        
        void EndSendSmsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsProgressCallbac" +
            "k")]
        void SendSmsProgressCallback(int sent, int failed, int total);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsProgressCallbac" +
            "k")]
        System.IAsyncResult BeginSendSmsProgressCallback(int sent, int failed, int total, System.AsyncCallback callback, object asyncState);
        
        void EndSendSmsProgressCallback(System.IAsyncResult result);
    }
}
