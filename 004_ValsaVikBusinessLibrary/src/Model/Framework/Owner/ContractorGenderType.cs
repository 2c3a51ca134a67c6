/*
 * Gender recorded for a contractor; zero is the default when none was given.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum ContractorGenderType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "male")]
        Male = 1,
        [EnumMember, FieldCategory(Name = "female")]
        Female = 2
    }
}
