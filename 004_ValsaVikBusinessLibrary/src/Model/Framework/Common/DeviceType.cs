/*
 * Serializable kinds of peripheral device at a point of sale, each with a readable FieldCategory
 * name. Undefined is 0, so an unset value names no device kind; the others run from cash register
 * at 1 to bank terminal at 6.
 */
namespace ValsaVik.Business.Library.Model.Framework.Common
{
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;

    #region DeviceType

    [DataContract]
    public enum DeviceType
    {
        [EnumMember]
        [FieldCategory(Name = "undefined")]
        Undefined = 0,

        [EnumMember]
        [FieldCategory(Name = "cash register")]
        CashRegister = 1,

        [EnumMember]
        [FieldCategory(Name = "label printer")]
        LabelPrinter = 2,

        [EnumMember]
        [FieldCategory(Name = "thermal printer")]
        ThermalPrinter = 3,

        [EnumMember]
        [FieldCategory(Name = "scale")]
        Scale = 4,

        [EnumMember]
        [FieldCategory(Name = "display adapter")]
        DisplayAdapter = 5,

        [EnumMember]
        [FieldCategory(Name = "bank terminal")]
        BankTerminal = 6
    }

    #endregion
}
