/*
 * Sex recorded for a person, with zero as the default when none was given.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum PersonSexType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "male")]
        Male = 1,
        [EnumMember, FieldCategory(Name = "female")]
        Female = 2
    }
}
