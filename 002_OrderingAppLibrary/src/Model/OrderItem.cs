/*
 * One order line holding the quantity, the entering user, the product, the pricing, a sub-store id
 * and a reference back to the owning Order. Zero and null members are omitted when serialized.
 */
using System;
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
	[DataContract]
	public class OrderItem : Base
	{
		[DataMember(EmitDefaultValue = false)]
		public float Quantity { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public String EnteredBy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Order Order { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Pricing Pricing { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Product Product { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public int SubStoreId { get; set; }
	}
}
