/*
 * Cost figures for a product at a store: adjusted cost, freight charge, cost and unit cost. Unlike
 * the entities, it does not derive from Base, so it has no Id. Zero amounts and null references
 * are left out when serialized.
 */
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
    [DataContract]
    public class Pricing
    {
        [DataMember(EmitDefaultValue = false)]
        public decimal AdjustedCost { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal FreightCharge { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal Cost { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal UnitCost { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public Store Store { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public Product Product { get; set; }
    }
}
