/*
 * Query filter for article bonds. It holds an explicit bond list criterion plus nested article and
 * group predicates, and each null member is left out of serialized output.
 */
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class ArticleBondPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ArticleBond>> ArticleBonds { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ArticleGroupPredicate ArticleGroupPredicate { get; set; }
    }
}
