namespace Informant.UI.SmsService {
    using System;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Informant.Services.Contacts/2010/04", ConfigurationName="SmsService.IContactService", CallbackContract=typeof(IContactServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IContactService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOn", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOnResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.UI.SmsService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnAuthorizationFaultFa" +
            "ult", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void LogOn(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOn", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOnResponse")]
        System.IAsyncResult BeginLogOn(string username, string password, System.AsyncCallback callback, object asyncState);
        
        void EndLogOn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, IsTerminating=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOff", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOffResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.UI.SmsService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffAuthorizationFault" +
            "Fault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void LogOff();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, IsTerminating=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOff", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/LogOffResponse")]
        System.IAsyncResult BeginLogOff(System.AsyncCallback callback, object asyncState);
        
        void EndLogOff(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, IsTerminating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContacts" +
            "", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.UI.SmsService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsAuth" +
            "orizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void RetrieveAllContacts();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, IsTerminating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContact" +
            "s", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContactsRe" +
            "sponse")]
        System.IAsyncResult BeginRetrieveAllContacts(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContacts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, IsTerminating=false, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroups", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Informant.UI.SmsService.AuthorizationFault), Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsAutho" +
            "rizationFaultFault", Name="AuthorizationFault", Namespace="http://schemas.datacontract.org/2004/07/Informant.Services.CommonFaults")]
        void RetrieveAllGroups();
        
        [System.ServiceModel.OperationContractAttribute(IsInitiating=false, IsTerminating=false, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroups" +
            "", ReplyAction="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsRespon" +
            "se")]
        System.IAsyncResult BeginRetrieveAllGroups(System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroups(System.IAsyncResult result);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IContactServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnContactServiceCa" +
            "llback")]
        void LogOnContactServiceCallback(bool loggedOn);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOnContactServiceCa" +
            "llback")]
        System.IAsyncResult BeginLogOnContactServiceCallback(bool loggedOn, System.AsyncCallback callback, object asyncState);
        
        void EndLogOnContactServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffContactSer" +
            "viceCallback")]
        void LogOffContactServiceCallback(bool loggedOff);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/LogOffContactSer" +
            "viceCallback")]
        System.IAsyncResult BeginLogOffContactServiceCallback(bool loggedOff, System.AsyncCallback callback, object asyncState);
        
        void EndLogOffContactServiceCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContacts" +
            "Callback")]
        void RetrieveAllContactsCallback(System.Collections.Generic.List<Informant.UI.SmsService.Contact> contacts);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllContact" +
            "sCallback")]
        System.IAsyncResult BeginRetrieveAllContactsCallback(System.Collections.Generic.List<Informant.UI.SmsService.Contact> contacts, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllContactsCallback(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsCal" +
            "lback")]
        void RetrieveAllGroupsCallback(System.Collections.Generic.List<Informant.UI.SmsService.Group> groups);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Informant.Services.Contacts/2010/04/IContactService/RetrieveAllGroupsCal" +
            "lback")]
        System.IAsyncResult BeginRetrieveAllGroupsCallback(System.Collections.Generic.List<Informant.UI.SmsService.Group> groups, System.AsyncCallback callback, object asyncState);
        
        void EndRetrieveAllGroupsCallback(System.IAsyncResult result);
    }
}
