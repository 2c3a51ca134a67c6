/*
 * Keys for per-branch contact settings.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum BranchSettingType
    {
        /// <summary>
        /// 000 is plain decimal 0, so an unset value reads as BranchContactReferenceId; there is no
        /// undefined member.
        /// </summary>
        [EnumMember, FieldCategory(Name = "branch contact reference id")]
        BranchContactReferenceId = 000,
        [EnumMember, FieldCategory(Name = "branch contact photo file name")]
        BranchContactPhoto = 001
    }
}
