/*
 * Reconciliation derives from GenericPredicate rather than GenericEntity, yet it carries a
 * DatabaseMapping to "[Stock.Flow].[Reconciliation.Action]" with DisableIndexing set. It groups a
 * single Lot, a LotPredicate and parameters for write-off, rounding and a date range. It has no
 * Id, Version or GetNaturalKeys.
 */
using System;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("Reconciliation")]
    [DatabaseMapping(StoredProcedure = "[Stock.Flow].[Reconciliation.Action]", DisableIndexing = true)]
    public class Reconciliation : GenericPredicate
    {
        /// <summary>
        /// Lot names one lot, and LotPredicate describes lots by criteria. The class places no rule
        /// on which of the two, if either, is set.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Reconciliation lot"), UndefinedValues(ConstantType.NullReference)]
        public Lot Lot { get; set; }

        //Links
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Reconciliation lot predicate")]
        public LotPredicate LotPredicate { get; set; }

        //Other parameters
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Reconciliation sort")]
        public String WriteOff { get; set; }

        /// <summary>
        /// RoundDecimals, MinDate and MaxDate are nullable, so each can be left unset and is then
        /// omitted from serialized data.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Reconciliation round decimals")]
        public Int32? RoundDecimals { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Reconciliation minimal date")]
        public DateTime? MinDate { get; set; }

        /// <summary>
        /// MaxDate and MinDate are plain DateTime values, not DateTimeOffset like the timestamps on
        /// Giftcard.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Reconciliation maximal date")]
        public DateTime? MaxDate { get; set; }
    }
}
