using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines artcile barcode predicate.
    /// </summary>
    [DataContract]
    public class ArticleBarcodePredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets list of article barcodes.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ArticleBarcode>> ArticleBarcodes { get; set; }

        /// <summary>
        /// Gets or sets article predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }

        /// <summary>
        /// Gets or sets barcode values.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Values { get; set; }
    }
}
