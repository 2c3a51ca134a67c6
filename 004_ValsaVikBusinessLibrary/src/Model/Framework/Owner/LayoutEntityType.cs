/*
 * Kinds of layout, from discounts and prices to receipts, labels, documents and access, numbered 1
 * to 8 with zero as the unset default.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Since the serializer writes member names, renaming a member breaks stored or exchanged data
    /// even if its number stays the same.
    /// </summary>
    [DataContract]
    public enum LayoutEntityType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "discount")]
        Discount = 1,
        [EnumMember, FieldCategory(Name = "price")]
        Price = 2,
        [EnumMember, FieldCategory(Name = "receipt")]
        Receipt = 3,
        [EnumMember, FieldCategory(Name = "showcase")]
        Showcase = 4,
        [EnumMember, FieldCategory(Name = "label")]
        Label = 5,
        [EnumMember, FieldCategory(Name = "document")]
        Document = 6,
        [EnumMember, FieldCategory(Name = "pricing")]
        Pricing = 7,
        [EnumMember, FieldCategory(Name = "access")]
        Access = 8
    }
}
