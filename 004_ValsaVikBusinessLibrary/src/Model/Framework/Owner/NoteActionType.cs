/*
 * What a note is attached to: a branch, an article group or a single article, with zero as unset.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum NoteActionType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "branch")]
        Branch = 1,
        [EnumMember, FieldCategory(Name = "article group")]
        ArticleGroup = 2,
        [EnumMember, FieldCategory(Name = "article")]
        Article = 3
    }
}
