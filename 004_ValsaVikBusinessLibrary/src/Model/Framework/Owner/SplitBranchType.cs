/*
 * How branches are split into groups, by city or by service; None, at zero, means no split.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum SplitBranchType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,
        [EnumMember, FieldCategory(Name = "city")]
        City = 1,
        [EnumMember, FieldCategory(Name = "service")]
        Service = 2
    }
}
