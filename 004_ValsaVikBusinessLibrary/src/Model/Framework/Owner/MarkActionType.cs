/*
 * Kind of mark, like or dislike, with zero when none is set.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum MarkActionType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "like")]
        Like = 1,
        [EnumMember, FieldCategory(Name = "dislike")]
        Dislike = 2
    }
}
