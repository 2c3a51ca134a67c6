/*
 * Query filter for balances. It uses date intervals for From, To and AppliedOn and amount
 * intervals for the quantity and each sum. It also holds an explicit balance list and nested lot
 * and article-split predicates. Null members, and LoadArticleGroups when false, are left out when
 * serialized.
 */
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class BalancePredicate : GenericPredicate
    {
        #region Complex

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> From { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> To { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Quantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> AppliedOn { get; set; }
        #endregion

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Balance>> Balances { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public LotPredicate LotPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ArticleSplitPredicate ArticleSplitPredicate { get; set; }

        /// <summary>
        /// Plain bool, false by default. Unlike the Criteria filters it cannot be null, so an unset
        /// flag reads the same as false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadArticleGroups { get; set; }
    }
}
