using System;
using System.ServiceModel;
using System.CodeDom.Compiler;

namespace PortableServices.BonusService
{
    [ServiceContractAttribute(Namespace = "http://edi.md/", ConfigurationName = "BonusService.ISExternalDiscountManager")]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISExternalDiscountManager
    {
        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/Authorize", ReplyAction = "http://edi.md/ISExternalDiscountManager/AuthorizeResponse")]
        IAsyncResult BeginAuthorize(ExternalUser userData, AsyncCallback callback, object asyncState);
        AuthorizationResult EndAuthorize(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/GetClientCard", ReplyAction = "http://edi.md/ISExternalDiscountManager/GetClientCardResponse")]
        IAsyncResult BeginGetClientCard(ExternalSystemAuthToken token, ExternalDiscountCard card, AsyncCallback callback, object asyncState);
        DiscountCardSearchResult EndGetClientCard(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/RegisterClientCard", ReplyAction = "http://edi.md/ISExternalDiscountManager/RegisterClientCardResponse")]
        IAsyncResult BeginRegisterClientCard(ExternalSystemAuthToken token, ExternalDiscountCard card, AsyncCallback callback, object asyncState);
        DiscountCardSearchResult EndRegisterClientCard(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/CheckDiscountsForBill", ReplyAction = "http://edi.md/ISExternalDiscountManager/CheckDiscountsForBillResponse")]
        IAsyncResult BeginCheckDiscountsForBill(ExternalSystemAuthToken token, ExternalBill bill, ExternalDiscountCard card, AsyncCallback callback, object asyncState);
        BillOperationResult EndCheckDiscountsForBill(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/CheckBonuses", ReplyAction = "http://edi.md/ISExternalDiscountManager/CheckBonusesResponse")]
        IAsyncResult BeginCheckBonuses(ExternalSystemAuthToken token, ExternalDiscountCard card, AsyncCallback callback, object asyncState);
        DiscountCardSearchResult EndCheckBonuses(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/RequestPin", ReplyAction = "http://edi.md/ISExternalDiscountManager/RequestPinResponse")]
        IAsyncResult BeginRequestPin(ExternalSystemAuthToken token, ExternalDiscountCard card, AsyncCallback callback, object asyncState);
        DiscountCardSearchResult EndRequestPin(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/GetBonusRules", ReplyAction = "http://edi.md/ISExternalDiscountManager/GetBonusRulesResponse")]
        IAsyncResult BeginGetBonusRules(ExternalSystemAuthToken token, AsyncCallback callback, object asyncState);
        GetBonusRulesOperationResult EndGetBonusRules(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/AssignBillWithCard", ReplyAction = "http://edi.md/ISExternalDiscountManager/AssignBillWithCardResponse")]
        IAsyncResult BeginAssignBillWithCard(ExternalSystemAuthToken token, ExternalDiscountCard card, System.Guid billUid, AsyncCallback callback, object asyncState);
        BillOperationResult EndAssignBillWithCard(IAsyncResult result);

        [OperationContractAttribute(AsyncPattern = true, Action = "http://edi.md/ISExternalDiscountManager/CombineCards", ReplyAction = "http://edi.md/ISExternalDiscountManager/CombineCardsResponse")]
        IAsyncResult BeginCombineCards(ExternalSystemAuthToken token, System.Guid cardFromUid, System.Guid cardIntoUid, AsyncCallback callback, object asyncState);
        DiscountCardSearchResult EndCombineCards(IAsyncResult result);
    }
}
