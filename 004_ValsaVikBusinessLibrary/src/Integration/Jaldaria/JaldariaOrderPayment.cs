using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Integration;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// JaldariaOrderPayment
    /// </summary>
    [ExternalMapping("pay_order/", "", "{0}={1}&")]
    [DataContract]
    [DisplayName("Jaldaria order payment")]
    public class JaldariaOrderPayment : JaldariaGenericEntity
    {
		/// <summary>
		/// Transaction id
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("transaction_id")]
		[UndefinedValues(ConstantType.StringEmpty)]
		public String TransactionId { get; set; }

		/// <summary>
		/// Reference id
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("rrn_id")]
		[UndefinedValues(ConstantType.IntEmpty)]
		public String ReferenceId { get; set; }

		/// <summary>
		/// Order key
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("order_key")]
		[UndefinedValues(ConstantType.StringEmpty)]
		public String OrderKey { get; set; }
    }
}
