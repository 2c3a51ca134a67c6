using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Stock;
using ValsaVik.Business.Library.Model.Framework.Owner;
using Branch = ValsaVik.Business.Library.Model.Framework.Owner.Branch;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// ValsaVik 1.0 OrderItemResume native entity.
    /// </summary>
    [DataContract]
    [DatabaseMapping(DisableIndexing = true)]
    public class OrderItemResume : GenericEntity
    {
        #region Properties

        #region Joined attributes

        /// <summary>
        /// Article property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Order item article")]
        public Article Article { get; set; }

        /// <summary>
        /// Supplier property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Supplier")]
        [DisplayName("Order supplier")]
        public Branch Supplier { get; set; }

        /// <summary>
        /// Consumer property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Consumer")]
        [DisplayName("Order consumer")]
        public Branch Consumer { get; set; }

        #endregion


        #region Aggregation attributes

        /// <summary>
        /// OrderSuppliedOn property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSuppliedOn")]
        [DisplayName("Order supplied on")]
        public int? SuppliedOn { get; set; }

        /// <summary>
        /// OrderConsumedOn property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumedOn")]
        [DisplayName("Order consumed on")]
        public int? ConsumedOn { get; set; }

        /// <summary>
        /// OrderCount property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderCount")]
        [DisplayName("Order count")]
        public int? Count { get; set; }


        /// <summary>
        /// OrderItemSupplierQuantity Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierQuantityMin")]
        [DisplayName("Order item supplier quantity min")]
        public decimal? SupplierQuantityMin { get; set; }

        /// <summary>
        /// OrderItemSupplierQuantity Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierQuantityMax")]
        [DisplayName("Order item supplier quantity max")]
        public decimal? SupplierQuantityMax { get; set; }

        /// <summary>
        /// OrderItemSupplierQuantity Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierQuantityAvg")]
        [DisplayName("Order item supplier quantity avg")]
        public decimal? SupplierQuantityAvg { get; set; }

        /// <summary>
        /// OrderItemSupplierQuantity Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierQuantitySum")]
        [DisplayName("Order item supplier quantity sum")]
        public decimal? SupplierQuantitySum { get; set; }


        /// <summary>
        /// OrderItemSupplierSum Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierSumMin")]
        [DisplayName("Order item supplier sum min")]
        public decimal? SupplierSumMin { get; set; }

        /// <summary>
        /// OrderItemSupplierSum Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierSumMax")]
        [DisplayName("Order item supplier sum max")]
        public decimal? SupplierSumMax { get; set; }

        /// <summary>
        /// OrderItemSupplierSum Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierSumAvg")]
        [DisplayName("Order item supplier sum avg")]
        public decimal? SupplierSumAvg { get; set; }

        /// <summary>
        /// OrderItemSupplierSum Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierSumSum")]
        [DisplayName("Order item supplier sum sum")]
        public decimal? SupplierSumSum { get; set; }


        /// <summary>
        /// OrderItemConsumerQuantity Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerQuantityMin")]
        [DisplayName("Order item consumer quantity min")]
        public decimal? ConsumerQuantityMin { get; set; }

        /// <summary>
        /// OrderItemConsumerQuantity Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerQuantityMax")]
        [DisplayName("Order item consumer quantity max")]
        public decimal? ConsumerQuantityMax { get; set; }

        /// <summary>
        /// OrderItemConsumerQuantity Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerQuantityAvg")]
        [DisplayName("Order item consumer quantity avg")]
        public decimal? ConsumerQuantityAvg { get; set; }

        /// <summary>
        /// OrderItemConsumerQuantity Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerQuantitySum")]
        [DisplayName("Order item consumer quantity sum")]
        public decimal? ConsumerQuantitySum { get; set; }


        /// <summary>
        /// OrderItemConsumerSum Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerSumMin")]
        [DisplayName("Order item consumer sum min")]
        public decimal? ConsumerSumMin { get; set; }

        /// <summary>
        /// OrderItemConsumerSum Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerSumMax")]
        [DisplayName("Order item consumer sum max")]
        public decimal? ConsumerSumMax { get; set; }

        /// <summary>
        /// OrderItemConsumerSum Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerSumAvg")]
        [DisplayName("Order item consumer sum avg")]
        public decimal? ConsumerSumAvg { get; set; }

        /// <summary>
        /// OrderItemConsumerSum Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerSumSum")]
        [DisplayName("Order item consumer sum sum")]
        public decimal? ConsumerSumSum { get; set; }

        #endregion

        #endregion
    }
}
