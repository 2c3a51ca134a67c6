/*
 * Codes for splitting a branch-level entity by kitchen or by state; zero is the unset default and
 * each member carries a readable label.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Common
{
    [DataContract]
    public enum SplitEntityCode
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "branch kitchen")]
        BranchKitchen = 1,
        [EnumMember, FieldCategory(Name = "branch state")]
        BranchState = 2
    }
}
