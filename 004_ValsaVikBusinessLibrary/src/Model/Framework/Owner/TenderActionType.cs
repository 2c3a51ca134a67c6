/*
 * Payment methods a sale can be tendered with: cash, card, voucher, credit and three further named
 * tenders.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum TenderActionType
    {
        /// <summary>
        /// Zero is named Undefined but labelled none, so code reading the label sees none.
        /// </summary>
        [EnumMember, FieldCategory(Name = "none")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "cash")]
        Cash = 1,
        [EnumMember, FieldCategory(Name = "card")]
        Card = 2,
        [EnumMember, FieldCategory(Name = "voucher")]
        Voucher = 3,
        [EnumMember, FieldCategory(Name = "credit")]
        Credit = 4,
        [EnumMember, FieldCategory(Name = "cec")]
        Cec = 5,
        [EnumMember, FieldCategory(Name = "tme")]
        TmE = 6,
        [EnumMember, FieldCategory(Name = "tmh")]
        TmH = 7
    }
}
