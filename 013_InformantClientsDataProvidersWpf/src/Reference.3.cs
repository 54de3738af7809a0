namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Informant.Services.Contacts/2010/04", ConfigurationName="InformantService.IContactService", CallbackContract=typeof(Informant.Clients.DataProviders.Wpf4.InformantService.IContactServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IContactService {
        
        // Methods
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOn", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnAuthorizationFault" +
            "Fault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOn", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOnResponse")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOff", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffAuthorizationFaul" +
            "tFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOff", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOffResponse")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllConta" +
            "cts", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsAut" +
            "horizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void RetrieveAllContacts();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllConta" +
            "cts", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsResp" +
            "onse")]
        System.IAsyncResult BeginRetrieveAllContacts(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContacts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroups", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsAuthoriz" +
            "ationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void RetrieveAllGroups();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroups", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsRespon" +
            "se")]
        System.IAsyncResult BeginRetrieveAllGroups(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroups(System.IAsyncResult result);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IContactServiceCallback {
        
        // Methods
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnContactServic" +
            "eCallback")]
        void LogOnContactServiceCallback(bool loggedOn);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnContactServic" +
            "eCallback")]
        System.IAsyncResult BeginLogOnContactServiceCallback(bool loggedOn, System.AsyncCallback callback, object asyncState);
        
        void EndLogOnContactServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffContactServi" +
            "ceCallback")]
        void LogOffContactServiceCallback(bool loggedOff);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffContactServi" +
            "ceCallback")]
        System.IAsyncResult BeginLogOffContactServiceCallback(bool loggedOff, System.AsyncCallback callback, object asyncState);
        
        void EndLogOffContactServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContacts" +
            "Callback")]
        void RetrieveAllContactsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Contact> contacts);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContacts" +
            "Callback")]
        System.IAsyncResult BeginRetrieveAllContactsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Contact> contacts, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContactsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsCal" +
            "lback")]
        void RetrieveAllGroupsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Group> groups);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsCal" +
            "lback")]
        System.IAsyncResult BeginRetrieveAllGroupsCallback(System.Collections.Generic.List<Informant.Clients.DataProviders.Wpf4.InformantService.Group> groups, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroupsCallback(System.IAsyncResult result);
    }
}


namespace Informant.Clients.DataProviders.Wpf4.InformantService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Informant.Services.SmsMessaging/2010/04", ConfigurationName="InformantService.ISmsService", CallbackContract=typeof(Informant.Clients.DataProviders.Wpf4.InformantService.ISmsServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ISmsService {
        
        // Methods
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOn", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnAuthorizatio" +
            "nFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOn", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOnResponse")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOff", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffAuthorizati" +
            "onFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOff", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/LogOffResponse")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsAuthorizat" +
            "ionFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void DeleteSms(string smsId);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/DeleteSmsResponse")]
        System.IAsyncResult BeginDeleteSms(string smsId, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsAuthori" +
            "zationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void MarkReadSms(string smsId, bool isRead);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/MarkReadSmsResponse" +
            "")]
        System.IAsyncResult BeginMarkReadSms(string smsId, bool isRead, System.AsyncCallback callback, object asyncState);
        
        void EndMarkReadSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSms" +
            "", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsAut" +
            "horizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void RetrieveAllSms();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSms" +
            "", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/RetrieveAllSmsResponse")]
        System.IAsyncResult BeginRetrieveAllSms(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllSms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.AuthorizationFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsAuthorizat" +
            "ionFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.Clients.DataProviders.Wpf4.InformantService.SendSmsFault), Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsSendSmsFaultF" +
            "ault", Name="SendSmsFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.Faults")]
        void SendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, AsyncPattern=true, Action="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSms", ReplyAction="http://Informant.Services.SmsMessaging/2010/04/ISmsService/SendSmsResponse")]
        System.IAsyncResult BeginSendSms(Informant.Clients.DataProviders.Wpf4.InformantService.Sms sms, System.AsyncCallback callback, object asyncState);
        
        void EndSendSms(System.IAsyncResult result);
    }
}
