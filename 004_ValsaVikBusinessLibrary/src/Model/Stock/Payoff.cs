/*
 * Payoff defines a data-contract entity linking a Document and a Tender to a code, value, change
 * amount and settings, handled through the "[Stock.Flow].[Payoff.Action]" procedure. Id, Code and
 * Version use fields inherited from GenericEntity. GiftcardCode has no DatabaseColumn attribute.
 * GetNaturalKeys gives a single key, and only when the document, the tender and the code are all
 * present.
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
    [DataContract][DisplayName("Payoff")]
    [DatabaseMapping(StoredProcedure = "[Stock.Flow].[Payoff.Action]")]
    public class Payoff : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PayoffId", IsIdentity = true)]
        [DisplayName("Payoff id"), UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Payoff document"), UndefinedValues(ConstantType.NullReference)]
        public Document Document { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Payoff tender"), UndefinedValues(ConstantType.NullReference)]
        public Tender Tender { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PayoffCode")]
        [DisplayName("Payoff code"), UndefinedValues(ConstantType.GuidEmpty)]
        public String Code
        {
            get { return code; }
            set
            {
                code = value;
            }
        }

        /// <summary>
        /// Value has no UndefinedValues attribute, while Change does.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PayoffValue")]
        [DisplayName("Payoff value")]
        public Decimal? Value { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PayoffChange")]
        [DisplayName("Payoff change"), UndefinedValues(ConstantType.NullReference)]
        public Decimal? Change { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PayoffSettings")]
        [DisplayName("Payoff settings"), UndefinedValues(ConstantType.NullReference)]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PayoffVersion")]
        public Byte[] Version
        {
            get { return version; }
            set
            {
                version = value;
            }
        }

        /// <summary>
        /// GiftcardCode holds a code string, not a Giftcard reference, and takes no part in the
        /// natural key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Payoff giftcard code")]
        public String GiftcardCode { get; set; }

        /// <summary>
        /// Get natural keys.
        /// </summary>
        /// <returns>Natural keys.</returns>
        public override List<String> GetNaturalKeys()
        {
            List<String> naturalKeys = new List<String>();
            if (HasValue(Document) && HasValue(Tender) && !String.IsNullOrEmpty(Code))
            {
                // The key joins the document id code, the tender id code and the upper-cased code.
                // With "D1", "T1" and "c" it becomes "D1T1C", and a missing part means no key at
                // all.
                naturalKeys.Add(Document.GetIdCode() + Tender.GetIdCode() + Code.ToUpper());
            }
            return naturalKeys;
        }
    }
}
