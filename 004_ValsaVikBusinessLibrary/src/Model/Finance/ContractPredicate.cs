using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Multicurrency;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Contract predicate
    /// </summary>
    [DataContract]
    public class ContractPredicate : GenericPredicate
    {
        /// <summary>
        /// Codes
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Emails { get; set; }

        /// <summary>
        /// Promos
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Promos { get; set; }

        /// <summary>
        /// Created on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> CreatedOn { get; set; }

        /// <summary>
        /// Locked on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> LockedOn { get; set; }

        /// <summary>
        /// Invoice last
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> InvoiceLast { get; set; }

        /// <summary>
        /// Invoice next
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> InvoiceNext { get; set; }

        /// <summary>
        /// Restricted on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> RestrictedOn { get; set; }

        /// <summary>
        /// Invoiced on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> InvoicedOn { get; set; }

        /// <summary>
        /// Discount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Discount { get; set; }

        /// <summary>
        /// Descriptions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        /// <summary>
        /// Dealer Contracts
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Contract>> Contracts { get; set; }

        /// <summary>
        /// Organisation predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }

        /// <summary>
        /// Currency predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public CurrencyPredicate CurrencyPredicate { get; set; }

        /// <summary>
        /// Layout predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public LayoutPredicate LayoutPredicate { get; set; }

        /// <summary>
        /// Dealer predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate DealerPredicate { get; set; }

        /// <summary>
        /// Customer predicate
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate CustomerPredicate { get; set; }
    }
}
