/*
 * Order type entity with a name and three flags. Since EmitDefaultValue is false, a false flag is
 * omitted rather than written.
 */
using System.Runtime.Serialization;

namespace OrderingApp.Library.Model
{
	[DataContract]
	public class OrderType : Base
	{
		[DataMember(EmitDefaultValue = false)]
		public string Name { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IncludeInLists { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool IsAffiliatedOrder { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool InPriceBook { get; set; }
	}
}
