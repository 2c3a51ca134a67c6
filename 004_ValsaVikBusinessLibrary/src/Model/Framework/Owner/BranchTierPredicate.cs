/*
 * Search filter for branch tiers: criteria on the notes text and on a list of tiers, plus nested
 * predicates for the supplier branch, the consumer branch and the employee. Any member left null
 * is omitted from the serialized filter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public class BranchTierPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<String>> Notes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<BranchTier>> BranchTiers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public BranchPredicate SupplierPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public BranchPredicate ConsumerPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public EmployeePredicate EmployeePredicate { get; set; }
    }
}
