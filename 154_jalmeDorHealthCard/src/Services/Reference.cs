// Client of the regional health-card web service (the service reference jalmeDor.HealthCard.Services, whose generated
// file the tree lacks): written from clsHealthCardManager's calls, only the operations and message members it uses.
// The card platform itself is an outside server that is not rebuilt here; the client posts to the address in the
// appSetting "HealthCardServiceUrl" (default http://127.0.0.1:8090/CardService), so with no service running every
// call fails with a communication exception, which clsHealthCardManager catches and reports as -1.
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace jalmeDor.HealthCard.Services
{
    [Serializable]
    public class CommonCardAuthObject
    {
        public string InstitutionCode { get; set; }
        public string departmentCode { get; set; }
        public string staffNo { get; set; }
        public string Name { get; set; }
        public string role { get; set; }
        public string passWord { get; set; }
    }

    [Serializable]
    public class CardType
    {
        public string type { get; set; }
        public string number { get; set; }
        public string verfyNumber { get; set; }
        public string assigningAuthorityName { get; set; }
        public string statusCode { get; set; }
        public string status { get; set; }
        public DateTime issuedDate { get; set; }
        public DateTime validDate { get; set; }
        public string passWord { get; set; }
    }

    [Serializable]
    public class AddressType
    {
        public string province { get; set; }
        public string city { get; set; }
        public string county { get; set; }
        public string town { get; set; }
        public string village { get; set; }
        public string houseNumber { get; set; }
        public string administrativeDivisionsCode { get; set; }
        public string postcode { get; set; }
    }

    [Serializable]
    public class ContactPersonType
    {
        public string Name { get; set; }
        public string telephoneNumber { get; set; }
        public string mobilePhoneNumber { get; set; }
        public string relationship { get; set; }
        public AddressType Address { get; set; }
    }

    [Serializable]
    public class EmployerType
    {
        public string name { get; set; }
        public string telephoneNumber { get; set; }
        public AddressType address { get; set; }
    }

    [Serializable]
    public class PersonType
    {
        public CardType[] cards { get; set; }
        public CardType[] ids { get; set; }
        public string name { get; set; }
        public string gender { get; set; }
        public DateTime? birthDay { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public bool birthDaySpecified { get; set; }
        public AddressType addressOfResidence { get; set; }
        public string nationality { get; set; }
        public string nation { get; set; }
        public string maritalStatus { get; set; }
        public string occupationalCategory { get; set; }
        public string educationLevel { get; set; }
        public AddressType addressRegisteredResidence { get; set; }
        public string telephoneNumber { get; set; }
        public string mobilePhoneNumber { get; set; }
        public string emailAddress { get; set; }
        public ContactPersonType contactPerson { get; set; }
        public EmployerType asEmployer { get; set; }
    }

    [Serializable]
    public class SimplePersonType
    {
        public CardType id { get; set; }
        public string name { get; set; }
    }

    [Serializable]
    public class ErrorType
    {
        public string errorCode { get; set; }
        public string errorContext { get; set; }
    }

    [Serializable]
    public class GeneralResponse
    {
        public string status { get; set; }
        public ErrorType error { get; set; }
    }

    [Serializable]
    public class QuestPersonResponseType : GeneralResponse
    {
        public int size { get; set; }
        public PersonType[] persons { get; set; }
    }

    [Serializable]
    public class CardStatusQuestResponse : GeneralResponse
    {
        public CardType card { get; set; }
    }

    [Serializable]
    public class QueryPersonRequestType
    {
        public CommonCardAuthObject authObject { get; set; }
        public CardType card { get; set; }
        public string name { get; set; }
        public string telephone { get; set; }
    }

    [Serializable]
    public class NewCardRequestType
    {
        public CommonCardAuthObject authObject { get; set; }
        public CardType newCard { get; set; }
        public PersonType person { get; set; }
        public string secrecyLevel { get; set; }
        public string onlineEnquiry { get; set; }
        public string accessToEHR { get; set; }
    }

    [Serializable]
    public class ChangeCardRequestType : NewCardRequestType
    {
        public SimplePersonType applyPerson { get; set; }
        public string reason { get; set; }
        public string type { get; set; }
    }

    [Serializable]
    public class CardRequestType
    {
        public CommonCardAuthObject authObject { get; set; }
        public CardType card { get; set; }
        public SimplePersonType applyPerson { get; set; }
        public string reason { get; set; }
        public string type { get; set; }
    }

    [Serializable]
    public class CardStatusRequestType
    {
        public CommonCardAuthObject authObject { get; set; }
        public CardType queryCard { get; set; }
    }

    [Serializable]
    public class CheckPasswordRequestType
    {
        public CommonCardAuthObject authObject { get; set; }
        public CardType card { get; set; }
    }

    [Serializable]
    public class PasswordRequestType
    {
        public CommonCardAuthObject authObject { get; set; }
        public CardType card { get; set; }
        public string newPassword { get; set; }
    }

    [ServiceContract(Name = "CardServicePortType")]
    [XmlSerializerFormat]
    public interface CardServicePortType
    {
        [OperationContract] QuestPersonResponseType queryPerson(QueryPersonRequestType request);
        [OperationContract] GeneralResponse newCard(NewCardRequestType request);
        [OperationContract] GeneralResponse changeCard(ChangeCardRequestType request);
        [OperationContract] GeneralResponse lostCard(CardRequestType request);
        [OperationContract] GeneralResponse unlostCard(CardRequestType request);
        [OperationContract] GeneralResponse lockCard(CardRequestType request);
        [OperationContract] GeneralResponse unlockCard(CardRequestType request);
        [OperationContract] CardStatusQuestResponse QueryCardStatus(CardStatusRequestType request);
        [OperationContract] GeneralResponse updatePerson(NewCardRequestType request);
        [OperationContract] GeneralResponse checkPassword(CheckPasswordRequestType request);
        [OperationContract] GeneralResponse changePassword(PasswordRequestType request);
        [OperationContract] GeneralResponse resetPassword(PasswordRequestType request);
        [OperationContract] GeneralResponse logoutCard(CardRequestType request);
    }

    public class CardServicePortTypeClient : ClientBase<CardServicePortType>, CardServicePortType
    {
        public CardServicePortTypeClient()
            : base(new BasicHttpBinding(), new EndpointAddress(ConfigurationManager.AppSettings["HealthCardServiceUrl"] ?? "http://127.0.0.1:8090/CardService"))
        {
        }

        public QuestPersonResponseType queryPerson(QueryPersonRequestType request) { return Channel.queryPerson(request); }
        public GeneralResponse newCard(NewCardRequestType request) { return Channel.newCard(request); }
        public GeneralResponse changeCard(ChangeCardRequestType request) { return Channel.changeCard(request); }
        public GeneralResponse lostCard(CardRequestType request) { return Channel.lostCard(request); }
        public GeneralResponse unlostCard(CardRequestType request) { return Channel.unlostCard(request); }
        public GeneralResponse lockCard(CardRequestType request) { return Channel.lockCard(request); }
        public GeneralResponse unlockCard(CardRequestType request) { return Channel.unlockCard(request); }
        public CardStatusQuestResponse QueryCardStatus(CardStatusRequestType request) { return Channel.QueryCardStatus(request); }
        public GeneralResponse updatePerson(NewCardRequestType request) { return Channel.updatePerson(request); }
        public GeneralResponse checkPassword(CheckPasswordRequestType request) { return Channel.checkPassword(request); }
        public GeneralResponse changePassword(PasswordRequestType request) { return Channel.changePassword(request); }
        public GeneralResponse resetPassword(PasswordRequestType request) { return Channel.resetPassword(request); }
        public GeneralResponse logoutCard(CardRequestType request) { return Channel.logoutCard(request); }
    }
}
