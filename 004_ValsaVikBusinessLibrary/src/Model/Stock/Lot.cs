/*
 * Defines the stock lot entity and the predicate used to query lots. Lot maps its scalar
 * properties to database columns through attributes and names a stored procedure for the class. It
 * also links to its document, article, layout, supplier and a nested list of lots. GetNaturalKeys
 * builds a business key from the owning document and the lot code, and SetDefaults turns unset
 * amount fields into zero. LotPredicate mirrors the lot's numeric columns as interval criteria and
 * embeds DocumentPredicate, which in turn embeds LotPredicate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Each AmountInterval criterion here pairs by name with a decimal column on Lot, for example
    /// Quantity with Lot.Quantity and BalanceDebitSum with Lot.BalanceDebitSum.
    /// </summary>
    [DataContract]
    public class LotPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Numbers { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Quantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditPrice { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditVatRate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitPrice { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitVatRate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> BalanceQuantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> BalanceCreditSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> BalanceCreditVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> BalanceDebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> BalanceDebitVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> PrimaryQuantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> PrimaryDebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Lot>> Lots { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DocumentPredicate DocumentPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }
        /// <summary>
        /// The owner types are written with their full namespace because the usings here do not
        /// import it; the same holds for SupplierPredicate and for Lot's Layout and Supplier.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ValsaVik.Business.Library.Model.Framework.Owner.LayoutPredicate LayoutPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ValsaVik.Business.Library.Model.Framework.Owner.ContractorPredicate SupplierPredicate { get; set; }
        /// <summary>
        /// SupplierOutcome and LoadArticleGroups are plain bools, so false is never serialized and
        /// cannot be told apart from an omitted value; IsBalanced and HasGiftcard are nullable, so
        /// only null is dropped.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool SupplierOutcome { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DatePart DatePart { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ArticleSplitPredicate ArticleSplitPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool? IsBalanced { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool? HasGiftcard { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public bool LoadArticleGroups { get; set; }       
    }

    /// <summary>
    /// Properties with a DatabaseColumn attribute carry their column name. Document, Article,
    /// Layout, Lots, GiftcardCode and EntityActionType have none, so that attribute binds them to
    /// no column of their own.
    /// </summary>
    [DataContract]
    [DisplayName("Lot")]

    [DatabaseMapping(StoredProcedure = "[Stock.Flow].[Lot.Action]")]
    public class Lot : GenericEntity
    {
        /// <summary>
        /// Id, Code, Version and EntityActionType wrap a field instead of being auto-properties. Id
        /// is flagged as the identity column, and the GuidEmpty constant is listed as a value that
        /// counts as undefined.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotId", IsIdentity = true)]
        [DisplayName("Lot id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Lot document")]
        [UndefinedValues(ConstantType.NullReference)]
        public Document Document { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Lot article")]
        [UndefinedValues(ConstantType.NullReference)]
        public Article Article { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Lot layout")]
        public ValsaVik.Business.Library.Model.Framework.Owner.Layout Layout { get; set; }
        /// <summary>
        /// Parent and primary lots are held only as Guid ids, not as Lot references, so linking a
        /// lot to another stores just the id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]        
        [DatabaseColumn(Name = "LotParentId")]
        [DisplayName("Lot parent id")]
        public Guid? LotParentId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotPrimaryId")]
        [DisplayName("Lot primary id")]
        public Guid? LotPrimaryId { get; set; }
        /// <summary>
        /// GetNaturalKeys uses this value upper-cased, so codes that differ only in letter case
        /// yield the same key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotCode")]
        [DisplayName("Lot code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotNumber")]
        [DisplayName("Lot number")]
        public string Number { get; set; }
        /// <summary>
        /// Quantity and the credit and debit amounts list the null reference as undefined. The
        /// balance and primary amounts further down carry no UndefinedValues attribute.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotQuantity")]
        [DisplayName("Lot quantity")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? Quantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotCreditPrice")]
        [DisplayName("Lot credit price")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? CreditPrice { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotCreditSum")]
        [DisplayName("Lot credit sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? CreditSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotCreditVatRate")]
        [DisplayName("Lot credit vat rate")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? CreditVatRate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotCreditVatSum")]
        [DisplayName("Lot credit vat sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? CreditVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotDebitPrice")]
        [DisplayName("Lot debit price")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? DebitPrice { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotDebitSum")]
        [DisplayName("Lot debit sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? DebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotDebitVatRate")]
        [DisplayName("Lot debit vat rate")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? DebitVatRate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotDebitVatSum")]
        [DisplayName("Lot debit vat sum")]
        [UndefinedValues(ConstantType.NullReference)]
        public decimal? DebitVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotBalanceQuantity")]
        [DisplayName("Lot balance quantity")]
        public decimal? BalanceQuantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotBalanceCreditSum")]
        [DisplayName("Lot balance credit sum")]
        public decimal? BalanceCreditSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotBalanceCreditVatSum")]
        [DisplayName("Lot balance credit vat sum")]
        public decimal? BalanceCreditVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotBalanceDebitSum")]
        [DisplayName("Lot balance debit sum")]
        public decimal? BalanceDebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotBalanceDebitVatSum")]
        [DisplayName("Lot balance debit vat sum")]
        public decimal? BalanceDebitVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotPrimaryQuantity")]
        [DisplayName("Lot primary quantity")]
        public decimal? PrimaryQuantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotPrimaryDebitSum")]
        [DisplayName("Lot primary debit sum")]
        public decimal? PrimaryDebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotSettings")]
        [DisplayName("Lot settings")]
        public KeyValue[] Settings { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "LotVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Each child in Lots is itself a Lot that can hold its own Lots list, so the serialized
        /// form nests; a null list is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Lot lots")]
        public List<Lot> Lots { get; set; }

        /// <summary>
        /// Supplier has no single column name; its DatabaseColumn gives the Supplier prefix and the
        /// Organisation type as block prefix instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Supplier", BlockPrefix = typeof(ValsaVik.Business.Library.Model.Framework.Owner.Organisation))]
        [DisplayName("Lot supplier")]
        public ValsaVik.Business.Library.Model.Framework.Owner.Contractor Supplier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Lot giftcard code")]
        public string GiftcardCode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Lot entity action type")]
        public EntityActionType EntityActionType
        {
            get { return entityActionType; }
            set { entityActionType = value; }
        }

        /// <summary>
        /// Returns at most one key: the document's id code followed by the upper-cased lot code.
        /// For code "ab-7" the key is GetIdCode() followed by "AB-7", with ToUpper using the
        /// current culture. If HasValue rejects Document, or Code is null or empty, the list is
        /// empty rather than null.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            var keys = new List<string>();
            if (HasValue(Document) && !string.IsNullOrEmpty(Code))
                keys.Add(Document.GetIdCode() + Code.ToUpper());
            return keys;

        }

        /// <summary>
        /// Replaces each null amount among the listed properties with 0 and keeps values already
        /// set: a CreditSum of 12.5 stays 12.5, while null becomes 0. Because 0 is not null, these
        /// properties are then written on serialization despite EmitDefaultValue = false. Quantity
        /// and Settings are not touched here.
        /// </summary>
        public override void SetDefaults()
        {
            CreditPrice = CreditPrice.GetValueOrDefault();
            CreditSum = CreditSum.GetValueOrDefault();
            CreditVatRate = CreditVatRate.GetValueOrDefault();
            CreditVatSum = CreditVatSum.GetValueOrDefault();
            DebitPrice = DebitPrice.GetValueOrDefault();
            DebitSum = DebitSum.GetValueOrDefault();
            DebitVatRate = DebitVatRate.GetValueOrDefault();
            DebitVatSum = DebitVatSum.GetValueOrDefault();
            // Balance and primary fields get the same zero default, even though their attributes
            // declare no undefined value.
            BalanceQuantity = BalanceQuantity.GetValueOrDefault();
            BalanceCreditSum = BalanceCreditSum.GetValueOrDefault();
            BalanceCreditVatSum = BalanceCreditVatSum.GetValueOrDefault();
            BalanceDebitSum = BalanceDebitSum.GetValueOrDefault();
            BalanceDebitVatSum = BalanceDebitVatSum.GetValueOrDefault();
            PrimaryQuantity = PrimaryQuantity.GetValueOrDefault();
            PrimaryDebitSum = PrimaryDebitSum.GetValueOrDefault();
        }
    }
}
