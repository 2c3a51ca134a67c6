/*
 * Flat carrier for a product's id, barcode and name, without the nested objects of Product. Unset
 * members are omitted.
 */
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Transport
{
	[DataContract]
	public class PricingTransport
	{
		[DataMember(EmitDefaultValue = false)]
		public int ProductId { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public string Barcode { get; set; }
		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }
	}
}
