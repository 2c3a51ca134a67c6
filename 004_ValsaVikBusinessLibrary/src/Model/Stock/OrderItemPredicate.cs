/*
 * Describes a filter over order items. Criteria wrappers carry lists of codes, references or
 * items, and AmountInterval ranges for supplier and consumer quantity and sum. Nested
 * OrderPredicate and ArticlePredicate objects add the filters of those predicate types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class OrderItemPredicate : GenericPredicate
    {
        [DataMember( EmitDefaultValue = false )]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public Criteria<AmountInterval> SupplierQuantity { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public Criteria<AmountInterval> ConsumerQuantity { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public Criteria<AmountInterval> SupplierSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public Criteria<AmountInterval> ConsumerSum { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public Criteria<List<string>> References { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public Criteria<List<OrderItem>> OrderItems { get; set; }

        /// <summary>
        /// The nested predicates are plain objects, not Criteria wrappers. Like every member here,
        /// they are left out of the serialized form when null, because EmitDefaultValue is false.
        /// </summary>
        [DataMember( EmitDefaultValue = false )]
        public OrderPredicate OrderPredicate { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public ArticlePredicate ArticlePredicate { get; set; }

        [DataMember( EmitDefaultValue = false )]
        public DatePart DatePart { get; set; }
    }
}
