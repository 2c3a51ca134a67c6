using ValsaVik.Business.Library.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Balance predicate
    /// </summary>
    [DataContract]
    public class BalancePredicate : GenericPredicate
    {
        /// <summary>
        /// From
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> From { get; set; }

        /// <summary>
        /// To
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> To { get; set; }

        /// <summary>
        /// Amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Amount { get; set; }

        /// <summary>
        /// Applied on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> AppliedOn { get; set; }

        /// <summary>
        /// Balances
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Balance>> Balances { get; set; }

        /// <summary>
        /// Dealer Contract predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ContractPredicate ContractPredicate { get; set; }
    }
}
