/*
 * Bit flags marking which of supplier ordering, consumer ordering, stock and public a branch has.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Values combine, e.g. Stock | Public is 12; test one with (value &amp; Stock) != 0.
    /// </summary>
    [Flags, DataContract]
    public enum BranchActionType
    {
        [EnumMember, FieldCategory(Name = "none")]
        None = 0,
        [EnumMember, FieldCategory(Name = "order supplier")]
        OrderSupplier = 1,
        [EnumMember, FieldCategory(Name = "order consumer")]
        OrderConsumer = 2,
        [EnumMember, FieldCategory(Name = "stock")]
        Stock = 4,
        [EnumMember, FieldCategory(Name = "public")]
        Public = 8
    }
}
