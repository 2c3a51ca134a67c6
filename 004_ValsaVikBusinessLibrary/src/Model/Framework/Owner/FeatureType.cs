/*
 * Feature kinds with no undefined member, so an unset value of 0 means the first member rather
 * than none.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum FeatureType
    {
        [EnumMember, FieldCategory(Name = "Edenred")]
        Edenred = 0,
        [EnumMember, FieldCategory(Name = "gift card")]
        Giftcard = 1
    }
}
