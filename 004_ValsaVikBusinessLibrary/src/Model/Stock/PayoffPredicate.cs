/*
 * PayoffPredicate holds query criteria for Payoff: code lists, value and change intervals,
 * explicit Payoff items and nested document and tender predicates. It adds a DatePart and an
 * optional HasGiftcard flag, which do not mirror any Payoff column. All members are omitted from
 * serialized output when unset.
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
    public class PayoffPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<String>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Value { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Change { get; set; }

        //Items
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Payoff>> Payoffs { get; set; }

        //Links
        [DataMember(EmitDefaultValue = false)]
        public DocumentPredicate DocumentPredicate { get; set; }

        /// <summary>
        /// TenderPredicate and DocumentPredicate line up with the Document and Tender references on
        /// Payoff.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public TenderPredicate TenderPredicate { get; set; }

        //Other parameters
        [DataMember(EmitDefaultValue = false)]
        public DatePart DatePart { get; set; }

        /// <summary>
        /// HasGiftcard is nullable, so null is kept distinct from an explicit false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean? HasGiftcard { get; set; }
    }
}
