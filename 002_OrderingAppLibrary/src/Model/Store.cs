/*
 * Store entity with its name, postal address, state id and zip, counts of grocery and milk
 * delivery days, and a master flag. Zero counts and a false IsMaster are omitted when serialized.
 */
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
	[DataContract]
	public class Store : Base
	{
		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Address { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string City { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string StateId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Zip { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int GroceryDeliveryDays { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int MilkDeliveryDays { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IsMaster { get; set; }
	}
}
