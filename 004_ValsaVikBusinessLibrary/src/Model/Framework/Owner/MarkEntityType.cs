/*
 * Kinds of record a like or dislike can be attached to.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum MarkEntityType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "branch")]
        Branch = 1,
        [EnumMember, FieldCategory(Name = "post")]
        Post = 2,
        /// <summary>
        /// Numbered 101, not 3, so stored numbers skip from 2 to 101.
        /// </summary>
        [EnumMember, FieldCategory(Name = "article")]
        Article = 101
    }
}
