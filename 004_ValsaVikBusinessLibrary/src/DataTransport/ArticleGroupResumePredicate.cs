/*
 * Bundles the filter input for loading article group resumes: a pricelist item predicate, an
 * article group predicate and a LoadData flag, added to whatever GenericPredicate carries.
 */
using ValsaVik.Business.Library.Model;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Model.Stock;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// Because EmitDefaultValue is false, a LoadData of false and any null predicate are left out
    /// of the serialized form and are read back as false and null.
    /// </summary>
    [DataContract]
    public class ArticleGroupResumePredicate : GenericPredicate
    {
        /// <summary>
        /// Pricelist item predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public PricelistItemPredicate PricelistItemPredicate { get; set; }

        /// <summary>
        /// Article group predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ArticleGroupPredicate ArticleGroupPredicate { get; set; }

        /// <summary>
        /// Load data
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadData { get; set; }
    }
}
