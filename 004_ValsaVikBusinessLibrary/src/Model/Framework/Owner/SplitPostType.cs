/*
 * Section a post is split into, menu, slider or news, with None at zero.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public enum SplitPostType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,
        [EnumMember, FieldCategory(Name = "menu")]
        Menu = 1,
        [EnumMember, FieldCategory(Name = "slider")]
        Slider = 2,
        [EnumMember, FieldCategory(Name = "news")]
        News = 3
    }
}
