/*
 * BondPredicate holds query criteria for Bond. Its interval criteria match Bond's quantity and
 * each of its six sum fields. It can also carry explicit Bond items, and it nests LotPredicate
 * objects that describe the credit and debit lots separately. Every member uses EmitDefaultValue =
 * false, so criteria left null are omitted when serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class BondPredicate : GenericPredicate
    {
        /// <summary>
        /// Quantity and the sum criteria below each wrap an AmountInterval, one per Decimal? field
        /// of the same name on Bond.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Quantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> IncomeCreditSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> IncomeCreditVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> IncomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> IncomeDebitVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> OutcomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> OutcomeDebitVatSum { get; set; }

        //Items
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Bond>> Bonds { get; set; }

        //Links
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate CreditLotPredicate { get; set; }

        /// <summary>
        /// This LotPredicate is kept separate from CreditLotPredicate, so the lot on each side of a
        /// bond can be described with different criteria.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate DebitLotPredicate { get; set; }
    }
}
