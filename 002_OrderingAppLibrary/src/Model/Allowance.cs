/*
 * Serializable allowance value with its effective window and type id. Because EmitDefaultValue is
 * false, a zero value and DateTime.MinValue dates are omitted from the output.
 */
using System;
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
	[DataContract]
	public class Allowance
	{
		[DataMember(EmitDefaultValue = false)]
		public DateTime EffectiveOn { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime ExpiredOn { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public decimal Value { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int AllowanceTypeId { get; set; }
	}
}
