/*
 * Serializable invoice steps, pricing, sending and paying, numbered 0 to 2 in that order, each
 * tagged with a lowercase FieldCategory name.
 */
namespace ValsaVik.Business.Library.Model.Finance
{
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;

    #region InvoiceDataType

    [DataContract]
    public enum InvoiceDataType
    {
        [EnumMember]
        [FieldCategory(Name = "pricing")]
        Pricing = 0,

        [EnumMember]
        [FieldCategory(Name = "send")]
        Send = 1,

        [EnumMember]
        [FieldCategory(Name = "pay")]
        Pay = 2
    }

    #endregion
}
