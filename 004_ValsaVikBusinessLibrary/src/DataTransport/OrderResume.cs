using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model;
using Branch = ValsaVik.Business.Library.Model.Framework.Owner.Branch;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// ValsaVik 1.0 OrderResume native entity.
    /// </summary>
    [DataContract]
    [DatabaseMapping(DisableIndexing = true)]
    public class OrderResume : GenericEntity
    {
        #region Properties

        #region Joined attributes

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
        /// OrderSupplier Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSupplierMin")]
        [DisplayName("Order supplier min")]
        public decimal? SupplierMin { get; set; }

        /// <summary>
        /// OrderSupplier Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSupplierMax")]
        [DisplayName("Order supplier max")]
        public decimal? SupplierMax { get; set; }

        /// <summary>
        /// OrderSupplier Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSupplierAvg")]
        [DisplayName("Order supplier avg")]
        public decimal? SupplierAvg { get; set; }

        /// <summary>
        /// OrderSupplier Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderSupplierSum")]
        [DisplayName("Order supplier sum")]
        public decimal? SupplierSum { get; set; }


        /// <summary>
        /// OrderConsumer Min property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumerMin")]
        [DisplayName("Order consumer min")]
        public decimal? ConsumerMin { get; set; }

        /// <summary>
        /// OrderConsumer Max property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumerMax")]
        [DisplayName("Order consumer max")]
        public decimal? ConsumerMax { get; set; }

        /// <summary>
        /// OrderConsumer Avg property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumerAvg")]
        [DisplayName("Order consumer avg")]
        public decimal? ConsumerAvg { get; set; }

        /// <summary>
        /// OrderConsumer Sum property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderConsumerSum")]
        [DisplayName("Order consumer sum")]
        public decimal? ConsumerSum { get; set; }

        #endregion

        #endregion
    }
}
