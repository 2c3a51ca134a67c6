/*
 * Bit flags placing a post as public, in the slider or on the blog; e.g. Public | Blog is 5.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [Flags, DataContract]
    public enum PostActionType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,
        [EnumMember, FieldCategory(Name = "public")]
        Public = 1,
        [EnumMember, FieldCategory(Name = "slider")]
        Slider = 2,
        [EnumMember, FieldCategory(Name = "blog")]
        Blog = 4
    }
}
