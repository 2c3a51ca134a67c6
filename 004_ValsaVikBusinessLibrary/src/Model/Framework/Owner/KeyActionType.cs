/*
 * What a key is for: authentication or the second named purpose; zero leaves it undefined.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum KeyActionType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "Authentication")]
        Authentication = 1,
        [EnumMember, FieldCategory(Name = "EdenRed")]
        Edenred = 2
    }
}
