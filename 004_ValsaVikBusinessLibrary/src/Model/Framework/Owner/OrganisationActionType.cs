/*
 * Bit flags describing an organisation as public, private, framework or dealer; values may
 * combine, e.g. Public | Dealer is 9.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [Flags, DataContract]
    public enum OrganisationActionType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,
        [EnumMember, FieldCategory(Name = "public")]
        Public = 1,
        [EnumMember, FieldCategory(Name = "private")]
        Private = 2,
        [EnumMember, FieldCategory(Name = "framework")]
        Framework = 4,
        [EnumMember, FieldCategory(Name = "dealer")]
        Dealer = 8
    }
}
