/*
 * Holds one balance amount for a contract over a From–To period, plus the moment it was applied,
 * as a data-contract entity mapped to a stored procedure through its column attributes. Contract
 * and AppliedOn carry no DatabaseColumn attribute, unlike Id, From, To and Amount. SetDefaults
 * only fills AppliedOn with the current local time when it is still null, so a value a caller set
 * before it runs is kept.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Finance
{
    /// <summary>
    /// Balance
    /// </summary>
    [DataContract]
    [DisplayName("Balance")]
    [DatabaseMapping(StoredProcedure = "[Finance].[Balance.Action]")]
    public class Balance : GenericEntity
    {
        /// <summary>
        /// Balance id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BalanceId", IsIdentity = true)]
        [DisplayName("Balance id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public override Guid? Id
        {
            // Reads the id field, which this class does not declare, so this override and the base
            // type share one stored value.
            get { return id; }
            // Stores the value exactly as given, with no check, so both null and Guid.Empty reach
            // the field unchanged.
            set { id = value; }
        }

        /// <summary>
        /// Balance contract
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Balance contract")]
        [UndefinedValues(ConstantType.NullReference)]
        public Contract Contract { get; set; }

        /// <summary>
        /// Balance from
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BalanceFrom")]
        [DisplayName("Balance from")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? From { get; set; }

        /// <summary>
        /// Balance to
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BalanceTo")]
        [DisplayName("Balance to")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? To { get; set; }

        /// <summary>
        /// Balance amount
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BalanceAmount")]
        [DisplayName("Balance amount")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? Amount { get; set; }

        /// <summary>
        /// Balance applied on
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Balance applied on")]
        public DateTimeOffset? AppliedOn { get; set; }


        /// <summary>
        /// Set defaults
        /// </summary>
        public override void SetDefaults()
        {
            // AppliedOn
            if (!AppliedOn.HasValue)
                AppliedOn = DateTimeOffset.Now;
        }
    }
}
