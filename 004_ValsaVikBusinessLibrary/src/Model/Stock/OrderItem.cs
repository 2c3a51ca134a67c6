/*
 * Describes one line of a stock order as a serializable entity: the owning Order, the Article, a
 * code, supplier and consumer quantities and sums, and a reference. Quantities and sums are
 * nullable decimals, so an item can leave them unset. Order.SetDefaults in OrderPredicate.cs
 * trims, deduplicates or assigns these item codes and adds each item's sums into the order totals.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Stock;

#endregion

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("OrderItem")]
    [DatabaseMapping(StoredProcedure = "[Stock].[OrderItem.Action]")]
    public class OrderItem : GenericEntity
    {
        #region Properties
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemId", IsIdentity = true)]
        [DisplayName("Order item id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Nullable<System.Guid> Id
        {
            get { return id; }

            set { id = value; }
        }

        /// <summary>
        /// Order and Article carry no DatabaseColumn attribute, unlike the scalar members below.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Order")]
        [UndefinedValues(ConstantType.NullReference)]
        public Order Order { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Order item article")]
        [UndefinedValues(ConstantType.NullReference)]
        public Article Article { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemCode")]
        [DisplayName("Order item code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }

            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierQuantity")]
        [DisplayName("Order item supplier quantity")]
        public Nullable<decimal> SupplierQuantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerQuantity")]
        [DisplayName("Order item consumer quantity")]
        public Nullable<decimal> ConsumerQuantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemSupplierSum")]
        [DisplayName("Order item supplier sum")]
        public Nullable<decimal> SupplierSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemConsumerSum")]
        [DisplayName("Order item consumer sum")]
        public Nullable<decimal> ConsumerSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemReference")]
        [DisplayName("Order item reference")]
        public string Reference { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "OrderItemVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }
        #endregion

        #region Functions
        public override List<string> GetNaturalKeys()
        {
            var naturalKeys = new List<string>();
            // Both keys contain the order key, so an item with no order produces an empty list.
            if (HasValue(this.Order))
            {
                String orderKey = this.Order.GetIdCode();
                // Order key "O7" with code "a1" gives "O7A1"; codes that differ only by case give
                // the same key.
                if (!String.IsNullOrEmpty(Code))
                    naturalKeys.Add(orderKey + Code.ToUpper());
                // This key puts the article's key before the order key, e.g. "ART3O7" for article
                // "ART3", and is added even when Code is empty, so the same article twice in one
                // order gives equal keys.
                if (HasValue(this.Article))
                    naturalKeys.Add(this.Article.GetIdCode() + orderKey);
            }
            return naturalKeys;
        }
        #endregion
    }
}
