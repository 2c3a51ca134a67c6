using ValsaVik.Business.Library.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Dealer Invoice Predicate
    /// </summary>
    [DataContract]
    public class InvoicePredicate : GenericPredicate
    {
        /// <summary>
        /// Codes
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        /// <summary>
        /// References
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> References { get; set; }

        /// <summary>
        /// Amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Amount { get; set; }

        /// <summary>
        /// Created on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> CreatedOn { get; set; }

        /// <summary>
        /// Approved on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> ApprovedOn { get; set; }

        /// <summary>
        /// Sent on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> SentOn { get; set; }

        /// <summary>
        /// Reminded on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> RemindedOn { get; set; }

        /// <summary>
        /// Paid on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> PaidOn { get; set; }

        /// <summary>
        /// Descriptions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        /// <summary>
        /// Invoices
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Invoice>> Invoices { get; set; }

        /// <summary>
        /// Dealer Contract predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ContractPredicate ContractPredicate { get; set; }
    }
}
