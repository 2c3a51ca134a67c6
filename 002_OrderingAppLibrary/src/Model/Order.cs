/*
 * Serializable order header linking a store, an order type and its line items. Defaults such as a
 * zero Number or MinValue dates are omitted when serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
	[DataContract]
	public class Order : Base
	{
		[DataMember(EmitDefaultValue = false)]
		public DateTime? DeliveredOn { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public String MachineId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime UnloadedOn { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int Number { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string TransmittedBy { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime TransmittedOn { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Store Store { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public OrderType OrderType { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string DeviceId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public List<OrderItem> OrderItems { get; set; }

		/// <summary>
		/// Sets the machine id, stamps UnloadedOn with the local current time, and attaches an
		/// OrderType carrying only Id 1. Any values already set on these members are replaced.
		/// </summary>
		public override void SetDefaults()
		{
			MachineId = "Add-ons";
			UnloadedOn = DateTime.Now;
			OrderType = new OrderType() { Id = 1 };
		}
	}
}
