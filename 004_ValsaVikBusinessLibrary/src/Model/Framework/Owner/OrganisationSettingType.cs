/*
 * Keys for organisation-level settings; the labels mark three of them as holding a bool.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum OrganisationSettingType
    {
        /// <summary>
        /// Notification is 0, so an unset key reads as this setting; there is no undefined member.
        /// </summary>
        [EnumMember, FieldCategory(Name = "notification")]
        Notification = 0,
        [EnumMember, FieldCategory(Name = "new arrives group id")]
        NewArrivesGroupId = 1,
        [EnumMember, FieldCategory(Name = "MultiLanguageContent (bool)")]
        MultiLanguageContent = 2,
        [EnumMember, FieldCategory(Name = "UseOrders (bool)")]
        UseOrders = 3,
        [EnumMember, FieldCategory(Name = "UseRestaurant (bool)")]
        UseRestaurant = 4
    }
}
