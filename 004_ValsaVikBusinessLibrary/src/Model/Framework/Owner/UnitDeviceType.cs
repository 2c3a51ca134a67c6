/*
 * Declares a data-contract enum where every member is marked EnumMember for serialization and
 * tagged with a FieldCategory name from the aliased Attach namespace.
 */
using System.Runtime.Serialization;
using Attach = ValsaVik.Business.Library.Attributes;
namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// With EnumMember and no Value set, the serialized form is the member name, so renaming a
    /// member changes what other services receive.
    /// </summary>
    [DataContract]
    public enum UnitDeviceType
    {
        /// <summary>
        /// Undefined is zero, so an unset value of this type reads as Undefined.
        /// </summary>
        [EnumMember, Attach.FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, Attach.FieldCategory(Name = "cash")]
        Cash = 1,
        [EnumMember, Attach.FieldCategory(Name = "scale")]
        Scale = 2,
        [EnumMember, Attach.FieldCategory(Name = "label printer")]
        LabelPrinter = 3,        
        [EnumMember, Attach.FieldCategory(Name = "thermal printer")]
        ThermalPrinter = 4,
        [EnumMember, Attach.FieldCategory(Name = "mobile scanner")]
        MobileScanner = 5,
        [EnumMember, Attach.FieldCategory(Name = "display adapter")]
        DisplayAdapter = 6,
        [EnumMember, Attach.FieldCategory(Name = "bank terminal")]
        BankTerminal = 7,
    }
}
