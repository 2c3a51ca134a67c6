/*
 * Query filter for article groups. Most fields wrap lists or intervals in Criteria and mirror
 * ArticleGroup's columns. The nested split and article predicates reach related entities, and the
 * trailing booleans are flags sent along with the query. Null members are left out of serialized
 * output.
 */
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class ArticleGroupPredicate : GenericPredicate
    {
        #region Complex

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        /// <summary>
        /// Nullable, so an unset filter can be told apart from an explicit false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Values { get; set; }

        /// <summary>
        /// Filtered by an AmountInterval, whereas ArticleGroup.Index is an int?.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Index { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> UpdatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> DeletedOn { get; set; }
        #endregion

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ArticleGroup>> ArticleGroups { get; set; }
        
        [DataMember(EmitDefaultValue = false)]
        public ArticleSplitPredicate ArticleSplitPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }

        /// <summary>
        /// These plain bools default to false and are left out of serialized output when false, so
        /// a receiver cannot tell an unset flag from an explicit false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool ArticleSplitIntersect { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool LoadArticles { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool LoadFilestreams { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool OmitArticleFilestreams { get; set; }
    }
}
