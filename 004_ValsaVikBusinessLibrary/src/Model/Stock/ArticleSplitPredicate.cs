/*
 * Query filter for article splits. It carries criteria over codes, action types and names,
 * nullable flag filters, an explicit split list and a nested organisation predicate, and null
 * members are left out when serialized.
 */
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class ArticleSplitPredicate : GenericPredicate
    {
        #region Complex

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<SplitActionType>> SplitActionTypes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }

        /// <summary>
        /// Nullable, unlike the plain bools on ArticleSplit, so leaving this filter unset differs
        /// from asking for false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsSystem { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? IsExclusive { get; set; }
        #endregion

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ArticleSplit>> ArticleSplits { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }
    }
}
