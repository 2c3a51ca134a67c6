using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Integration;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// JaldariaOrder
    /// </summary>
    [DataContract]
    [DisplayName("Jaldaria order")]
    public class JaldariaOrder : JaldariaGenericEntity
    {
        /// <summary>
        /// products
        /// </summary>
        public const string DISHES = "products";

        /// <summary>
        /// Order id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("order_id", true)]
        public Int32 OrderId { get; set; }

        /// <summary>
        /// User id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("user_id")]
		[UndefinedValues(ConstantType.StringEmpty)]		
		public String UserId { get; set; }

		/// <summary>
		/// Uid
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("Uid")]
		public String Uid { get; set; }

		/// <summary>
		/// Name
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("name")]
		[UndefinedValues(ConstantType.GuidEmpty)]		
		public String Name { get; set; }

		/// <summary>
		/// City
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("city")]
		public Int32 City { get; set; }

		/// <summary>
		/// Address
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("address")]
		public String Address { get; set; }

		/// <summary>
		/// Phone
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("phone")]
		public String Phone { get; set; }

		/// <summary>
		/// Email
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("email")]
		public String Email { get; set; }

		/// <summary>
		/// Pay type
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("paytype", false, true)]
		public PayType PayType { get; set; }

		/// <summary>
		/// Order type
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("ordertype", false, true)]
		public OrderType OrderType { get; set; }

		/// <summary>
		/// Hour
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("hour")]
		public Int32 Hour { get; set; }

		/// <summary>
		/// Minute
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("minute")]
		public Int32 Minute { get; set; }

		/// <summary>
		/// Street
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("street")]
		public String Street { get; set; }

		/// <summary>
		/// House
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("house")]
		public String House { get; set; }

		/// <summary>
		/// Apartment
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("apt")]
		public String Apartment { get; set; }

		/// <summary>
		/// Access
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("scara")]
		public String Access { get; set; }

		/// <summary>
		/// Floor
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("floor")]
		public String Floor { get; set; }

		/// <summary>
		/// Code
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("code")]
		public String Code { get; set; }

		/// <summary>
		/// Is card payed
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("payed_by_credit_card")]
		public Int32 IsCardPayed { get; set; }

		/// <summary>
		/// Persons
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("numpersons")]
		public Int32 Persons { get; set; }

		/// <summary>
		/// Comment
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("comment")]
		public String Comment { get; set; }

		/// <summary>
		/// Discount card
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("orderInfoDiscountCard")]
		public String DiscountCard { get; set; }

		/// <summary>
		/// Created on
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("orderTime")]
		public DateTime CreatedOn { get; set; }

		/// <summary>
		/// Delivery
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("delivery")]
		public Decimal Delivery { get; set; }

		/// <summary>
		/// Total
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("total")]
		public Decimal Total { get; set; }

		/// <summary>
		/// Key
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("order_key")]
		public String Key { get; set; }

		/// <summary>
		/// Order source
		/// </summary>
        [DataMember(EmitDefaultValue = false)]
        [ExternalReference("orderSource")]
		public OrderSource OrderSource { get; set; }

        /// <summary>
        /// Dishes
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public System.Collections.Generic.List<JaldariaOrderDish> Dishes { get; set; }
    }
}
