using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines article supplement predicate.
    /// </summary>
    [DataContract]
    public class ArticleSupplementPredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets list of supplement principal ids.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Guid?>> PrincipalIds { get; set; }

        /// <summary>
        /// Gets or sets list of article supplements.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ArticleSupplement>> ArticleSupplements { get; set; }

        /// <summary>
        /// Gets or sets article predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }

        /// <summary>
        /// Gets or sets article supplement price.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> Price { get; set; }

        /// <summary>
        /// Gets or sets value that indicates if supplement is chargeable.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsChargeable { get; set; }
    }
}
