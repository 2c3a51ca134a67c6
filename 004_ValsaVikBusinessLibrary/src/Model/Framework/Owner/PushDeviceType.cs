/*
 * Platform of a device receiving push messages: Android, iOS or web, with zero when unknown.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum PushDeviceType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "android")]
        Android = 1,
        [EnumMember, FieldCategory(Name = "ios")]
        IOS = 2,
        [EnumMember, FieldCategory(Name = "web")]
        Web = 3
    }
}
