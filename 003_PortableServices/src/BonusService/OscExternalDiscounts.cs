using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace PortableServices.BonusService
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EErrorCode", Namespace = "http://schemas.datacontract.org/2004/07/OscExternalDiscounts")]
    public enum EErrorCode
    {
        [EnumMemberAttribute]
        OK,

        [EnumMemberAttribute]
        UnknownInternalError,

        [EnumMemberAttribute]
        UnknownServerError,

        [EnumMemberAttribute]
        ServerUnvailable,

        [EnumMemberAttribute]
        IncorrectParameter,

        [EnumMemberAttribute]
        SecurityTokenError = 100,

        [EnumMemberAttribute]
        SecurityAccessDenied,

        [EnumMemberAttribute]
        SecurityConfirmationRequired,

        [EnumMemberAttribute]
        CardNotFound = 200,

        [EnumMemberAttribute]
        CardInactive,

        [EnumMemberAttribute]
        CardQuestReq,

        [EnumMemberAttribute]
        NotEnoughBonuses = 300
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EPayment", Namespace = "http://schemas.datacontract.org/2004/07/OscExternalDiscounts")]
    public enum EPayment
    {
        [EnumMemberAttribute]
        Unknown = -1,

        [EnumMemberAttribute]
        Cash,

        [EnumMemberAttribute]
        CreditCard,

        [EnumMemberAttribute]
        Bonus
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ETokenPeriod", Namespace = "http://schemas.datacontract.org/2004/07/OscExternalDiscounts")]
    public enum ETokenPeriod
    {
        [EnumMemberAttribute]
        Period,

        [EnumMemberAttribute]
        Unlimited,

        [EnumMemberAttribute]
        Once
    }
}
