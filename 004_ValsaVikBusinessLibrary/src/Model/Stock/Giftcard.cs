/*
 * Giftcard defines a data-contract entity tying an organisation, a lot and a payoff to a code, a
 * value, a settings array and three timestamps, handled through the
 * "[Stock.Flow].[Giftcard.Action]" procedure. Id, Code, Version and EntityActionType go through
 * fields that this class does not declare, so they come from GenericEntity. GetNaturalKeys can
 * return as many as three independent keys, one for each identifying reference that is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using OrderingApp.Library;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract][DisplayName("Giftcard")]
    [DatabaseMapping(StoredProcedure = "[Stock.Flow].[Giftcard.Action]")]
    public class Giftcard : GenericEntity
    {
        /// <summary>
        /// Id maps to the identity column GiftcardId and uses the inherited id field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardId", IsIdentity = true)]
        [DisplayName("Giftcard id"), UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// Organisation, Lot and Payoff carry no DatabaseColumn attribute. GetNaturalKeys reads
        /// each of them through GetIdCode.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Giftcard organisation"), UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Giftcard lot"), UndefinedValues(ConstantType.NullReference)]
        public Lot Lot { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Giftcard payoff")]
        public Payoff Payoff { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardCode")]
        [DisplayName("Giftcard code"), UndefinedValues(ConstantType.GuidEmpty)]
        public String Code
        {
            get { return code; }
            set
            {
                code = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardValue")]
        [DisplayName("Giftcard value"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? Value { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardRegisteredOn")]
        [DisplayName("Giftcard registered on"), UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? RegisteredOn { get; set; }

        /// <summary>
        /// RestrictedOn, unlike RegisteredOn and RedeemedOn, has no UndefinedValues attribute.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardRestrictedOn")]
        [DisplayName("Giftcard restricted on")]
        public DateTimeOffset? RestrictedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardRedeemedOn")]
        [DisplayName("Giftcard redeemed on"), UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? RedeemedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardSettings")]
        [DisplayName("Giftcard settings"), UndefinedValues(ConstantType.NullReference)]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GiftcardVersion")]
        public Byte[] Version
        {
            get { return version; }
            set
            {
                version = value;
            }
        }

        /// <summary>
        /// EntityActionType is serialized and displayed but has no DatabaseColumn. It reads and
        /// writes the inherited entityActionType field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Giftcard entity action type")]
        public EntityActionType EntityActionType 
        {
            get { return entityActionType; }
            set
            {
                entityActionType = value;
            }
        }

        /// <summary>
        /// Get natural keys.
        /// </summary>
        /// <returns>Natural keys.</returns>
        public override List<String> GetNaturalKeys()
        {
            // Each key is added on its own, so a card with an organisation and code, a lot and a
            // payoff yields three keys, and a card with only a lot yields one.
            List<String> naturalKeys = new List<String>();
            if (HasValue(Organisation) && !String.IsNullOrEmpty(Code))
            {
                // The code is upper-cased before it is appended to the organisation id code, so
                // "gc01" and "GC01" in the same organisation give the same key.
                naturalKeys.Add(Organisation.GetIdCode() + Code.ToUpper());
            }
            if (HasValue(Lot))
            {
                naturalKeys.Add(Lot.GetIdCode());
            }
            if (HasValue(Payoff))
            {
                naturalKeys.Add(Payoff.GetIdCode());
            }
            return naturalKeys;
        }
    }
}
