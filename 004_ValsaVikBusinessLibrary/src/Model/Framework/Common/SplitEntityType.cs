/*
 * Kinds of entity that can be split; only branches are listed, with zero left as the unset
 * default.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Common
{
    [DataContract]
    public enum SplitEntityType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "branch")]
        Branch = 1
    }
}
