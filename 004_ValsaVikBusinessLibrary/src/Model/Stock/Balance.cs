/*
 * Holds a quantity plus credit and debit sums, each with its VAT part, for one lot over a From–To
 * period, and is saved through the balance stored procedure. Amounts and dates are nullable, so a
 * missing value stays distinct from zero. SetDefaults fills AppliedOn only when it is still unset.
 */
using System;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("Balance")]
    [DatabaseMapping(
        StoredProcedure = "[Stock.Flow].[Balance.Action]")]
    public class Balance : GenericEntity
    {
        /// <summary>
        /// Hides the base Id to attach balance-specific column and identity metadata, and keeps its
        /// value in the inherited id field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "BalanceId",
                IsIdentity = true)]
        [DisplayName("Balance id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Nested lot with no DatabaseColumn attribute. BalancePredicate filters on it through
        /// LotPredicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Balance lot")]
        [UndefinedValues(ConstantType.NullReference)]
        public Lot Lot { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BalanceFrom")]
        [DisplayName("Balance from")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? From { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BalanceTo")]
        [DisplayName("Balance to")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? To { get; set; }

        /// <summary>
        /// For these decimal? values, the default is null, so with EmitDefaultValue false a null is
        /// left out of serialized output while 0 is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "BalanceQuantity")]
        [DisplayName("Balance quantity")]
        [UndefinedValues(ConstantType.NullReference)]
        public Decimal? Quantity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "BalanceCreditSum")]
        [DisplayName("Balance credit sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public Decimal? CreditSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "BalanceCreditVatSum")]
        [DisplayName("Balance credit vat sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public Decimal? CreditVatSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "BalanceDebitSum")]
        [DisplayName("Balance debit sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public Decimal? DebitSum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "BalanceDebitVatSum")]
        [DisplayName("Balance debit vat sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public Decimal? DebitVatSum { get; set; }

        /// <summary>
        /// Unlike the other scalar fields, AppliedOn has no DatabaseColumn attribute.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Balance applied on")]
        public DateTimeOffset? AppliedOn { get; set; }

        /// <summary>
        /// Mapped through a column prefix and block type instead of a single column name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Prefix = "Supplier",
                BlockPrefix = typeof(Organisation))]
        [DisplayName("Lot supplier")]
        public Contractor Supplier { get; set; }

        /// <summary>
        /// The ?? keeps an AppliedOn the caller already set. Only null is replaced with the current
        /// time.
        /// </summary>
        public override void SetDefaults()
        {
            this.AppliedOn = this.AppliedOn ?? DateTimeOffset.Now;
        }
    }
}
