/*
 * GiftcardPredicate holds query criteria for Giftcard: lists of codes, a value interval and date
 * intervals for the three timestamps. It can also carry explicit Giftcard items and nested
 * predicates for the linked organisation, lot and payoff. All members are omitted from serialized
 * output when left unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class GiftcardPredicate : GenericPredicate
    {
        /// <summary>
        /// Codes takes a list of strings, while Giftcard stores a single code per card.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<String>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Value { get; set; }

        /// <summary>
        /// RegisteredOn, RestrictedOn and RedeemedOn each take a DateInterval for the
        /// DateTimeOffset? field of the same name on Giftcard.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> RegisteredOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> RestrictedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> RedeemedOn { get; set; }

        //Items
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Giftcard>> Giftcards { get; set; }

        //Links
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }

        /// <summary>
        /// LotPredicate and PayoffPredicate correspond to the Lot and Payoff references on
        /// Giftcard.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate LotPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public PayoffPredicate PayoffPredicate { get; set; }
    }
}
