using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Integration;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// JaldariaOrders
    /// </summary>
	[ExternalMapping("get_orders/", "", "{0}={1}&")]
    [DataContract]
    [DisplayName("Jaldaria orders")]
    public class JaldariaOrders : JaldariaGenericEntity
    {
        /// <summary>
        /// resultOrders
        /// </summary>
        public const string ORDERS = "resultOrders";

        /// <summary>
        /// Order id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("order_id")]
        public Int32 OrderId { get; set; }

        /// <summary>
        /// User id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("user_id")]
        [UndefinedValues(ConstantType.StringEmpty)]
        public String UserId { get; set; }

        /// <summary>
        /// Limit
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("limit")]
        public Int32 Limit { get; set; }

        /// <summary>
        /// Orders
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public System.Collections.Generic.List<JaldariaOrder> Orders { get; set; }
    }
}
