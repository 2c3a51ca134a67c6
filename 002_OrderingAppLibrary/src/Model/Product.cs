/*
 * Product entity with descriptive text, unit and measure details, a barcode, weight and cube,
 * unadjusted cost, order quantity, and references to its Department and Allowance. Zero numbers,
 * false flags and null references are dropped when serialized, so a receiver cannot tell a zero
 * from an unset value.
 */
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
    [DataContract]
    public class Product : Base
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Brand { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public float UnitCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string UnitSize { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MeasureUnitType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public float MeasureUnitValue { get; set; }

        /// <summary>
        /// Held as text, which keeps leading zeros and is the form Base.BarcodeCheckDigit accepts.
        /// That method rejects any non-digit character.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Barcode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public float Weight { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public float Cube { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal UnadjustedCost { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool IsVmc { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public float OrderQuantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Department Department { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Allowance Allowance { get; set; }
    }
}
