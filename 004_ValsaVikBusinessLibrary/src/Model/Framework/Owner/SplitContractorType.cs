/*
 * How contractors are split; region is the only split, and zero means none.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum SplitContractorType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,
        [EnumMember, FieldCategory(Name = "region")]
        Region = 1
    }
}
