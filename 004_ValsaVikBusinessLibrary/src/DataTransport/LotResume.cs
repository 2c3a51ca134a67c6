/*
 * Carries one row of summarized lot data as a flat, serializable record with no logic of its own.
 * The first properties are dimensions a row can be grouped by: organisation, the document and its
 * parties and depots, action and operation types, article, group, layout, supplier and the sign of
 * the balance quantity. A long block of nullable measures follows, nearly all as Min, Max, Avg and
 * Sum quadruples. Attributes tie each property to a column, a display name and data-contract
 * serialization. Column names, aliases and prefixes are plain strings, so the compiler does not
 * check them against the columns they name.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Framework;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Framework.Security;
using ValsaVik.Business.Library.Model.Stock;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// DataContract makes the serializer include only members marked DataMember, and every property
    /// below is marked. DisableIndexing = true is set once for the whole class rather than per
    /// property.
    /// </summary>
    [DataContract, DatabaseMapping(DisableIndexing = true)]
    public class LotResume : GenericEntity
    {

        #region Organisation

        /// <summary>
        /// Organisation is the only property with no DatabaseColumn attribute, so it names no
        /// column. It is still serialized, and like every member here it is left out of the output
        /// while it is null, because EmitDefaultValue = false.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DisplayName("Document organisation")]
        public Organisation Organisation { get; set; }

        #endregion
        #region Document

        /// <summary>
        /// The column LotDocumentId differs from the property name and has no Alias, unlike the
        /// document party columns that follow. Every property in this Document group sets
        /// AllowGrouping = true.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDocumentId", AllowGrouping = true), DisplayName("Lot document")]
        public Document Document { get; set; }

        /// <summary>
        /// Name and Alias are two different strings, DocumentEmployeeId and LotDocumentEmployeeId.
        /// The same Document… to LotDocument… pairing repeats through DocumentOperationType, so
        /// renaming one string of a pair without the other breaks the pairing.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentEmployeeId", Alias = "LotDocumentEmployeeId", AllowGrouping = true), DisplayName("Document employee")]
        public Employee Employee { get; set; }

        /// <summary>
        /// Besides its name and alias, Person sets Prefix to DocumentPerson and BlockPrefix to
        /// typeof(Emplacement). It is the only property in the class that uses Emplacement as its
        /// block prefix.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentPersonId", Alias = "LotDocumentPersonId", Prefix = "DocumentPerson", BlockPrefix = typeof(Emplacement), AllowGrouping = true), DisplayName("Document person")]
        public Person Person { get; set; }

        /// <summary>
        /// This Contractor is the document's party. The same Contractor type appears again as
        /// Supplier further down, mapped to SupplierId with its own prefix, so the two properties
        /// must not be swapped when reading or filling rows.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentContractorId", Alias = "LotDocumentContractorId", AllowGrouping = true), DisplayName("Document contractor")]
        public Contractor Contractor { get; set; }

        /// <summary>
        /// Branch follows the plain pattern of this group: a column name plus a
        /// LotDocument-prefixed alias, with no prefix settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentBranchId", Alias = "LotDocumentBranchId", AllowGrouping = true), DisplayName("Document branch")]
        public Branch Branch { get; set; }

        /// <summary>
        /// CreditDepot and DebitDepot share the Depot type. Apart from their column names and
        /// aliases, the prefixes Credit and Debit are what set their attributes apart. Both set
        /// BlockPrefix to typeof(Organisation), as Supplier also does.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentCreditDepotId", Alias = "LotDocumentCreditDepotId", Prefix = "Credit", BlockPrefix = typeof(Organisation), AllowGrouping = true), DisplayName("Document credit depot")]
        public Depot CreditDepot { get; set; }

        /// <summary>
        /// Any change to DebitDepot's prefix or block prefix should be mirrored on CreditDepot
        /// above, or the two depot mappings stop matching each other.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentDebitDepotId", Alias = "LotDocumentDebitDepotId", Prefix = "Debit", BlockPrefix = typeof(Organisation), AllowGrouping = true), DisplayName("Document debit depot")]
        public Depot DebitDepot { get; set; }

        /// <summary>
        /// If DocumentActionType is an enum, EmitDefaultValue = false also drops its zero value
        /// from serialized output, because that is the default of a non-nullable value type. The
        /// same holds for DocumentOperationType just below.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentActionType", Alias = "LotDocumentActionType", AllowGrouping = true), DisplayName("Document action type")]
        public DocumentActionType DocumentActionType { get; set; }

        /// <summary>
        /// This is the last property that uses the Name plus LotDocument-alias pairing; the article
        /// properties below follow different patterns.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentOperationType", Alias = "LotDocumentOperationType", AllowGrouping = true), DisplayName("Document operation type")]
        public DocumentOperationType DocumentOperationType { get; set; }

        #endregion
        #region Article

        /// <summary>
        /// Name lists two columns separated by a semicolon, and Format has two matching slots. The
        /// first slot is empty, and the second wraps its column as ISNULL({0}, ArticleId). In SQL,
        /// ISNULL returns ArticleId when ArticleParentId is null. For example, a row with
        /// ArticleParentId null and ArticleId 7 yields 7, while a row with ArticleParentId 3 yields
        /// 3. The alias is the first column name, LotArticleId.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotArticleId;ArticleParentId", Alias = "LotArticleId", AllowGrouping = true, Format = ";ISNULL({0}, ArticleId)"), DisplayName("Lot article")]
        public Article Article { get; set; }

        /// <summary>
        /// ArticleGroup reads from BondGroupId, a column name that shares no word with the property
        /// name, so a search for the property name alone will not find this column.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "BondGroupId", AllowGrouping = true), DisplayName("Lot article group")]
        public ArticleGroup ArticleGroup { get; set; }

        /// <summary>
        /// Layout maps straight to LotLayoutId with no alias, prefix or format, like Document and
        /// ArticleGroup.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotLayoutId", AllowGrouping = true), DisplayName("Lot layout")]
        public Layout Layout { get; set; }

        /// <summary>
        /// Supplier reuses the Contractor type. Its Prefix Supplier and BlockPrefix Organisation
        /// distinguish its mapping from the document Contractor above, which has neither setting.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "SupplierId", Prefix = "Supplier", BlockPrefix = typeof(Organisation), AllowGrouping = true), DisplayName("Lot supplier")]
        public Contractor Supplier { get; set; }

        /// <summary>
        /// ApprovedOn is an int? read from the ApprovedOn column without AllowGrouping. The
        /// ApprovedOnMin and ApprovedOnMax aggregates below are DateTimeOffset? read from
        /// DocumentApprovedOn columns, so a value cannot be assigned between them without a
        /// conversion.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "ApprovedOn"), DisplayName("Document approved on")]
        public int? ApprovedOn { get; set; }

        #endregion

        #region Quantity

        /// <summary>
        /// Quantity is grouped on the sign of LotBalanceQuantity, not on its value: SIGN returns
        /// -1, 0 or 1. A balance of 12.5 groups as 1, -3 groups as -1, and 0 stays 0. Any row with
        /// a positive balance therefore lands in the same group, and this property never holds the
        /// actual balance.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceQuantity", AllowGrouping = true, Format = "SIGN({0})"), DisplayName("Lot balance quantity")]
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Count is int? without AllowGrouping or a format. Because the type is nullable, its
        /// default is null, so a count of 0 is still serialized, while a count left unset is
        /// omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCount"), DisplayName("Lot count")]
        public int? Count { get; set; }

        #endregion

        #region Agregate

        /// <summary>
        /// The aggregate block starts here. None of its properties sets AllowGrouping, Alias,
        /// Prefix or Format, so each one is only a named column read into a nullable value.
        /// Approved-on has just a Min and a Max, while every decimal measure below comes as a Min,
        /// Max, Avg and Sum quadruple.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentApprovedOnMin"), DisplayName("Document approved on min")]
        public DateTimeOffset? ApprovedOnMin { get; set; }

        /// <summary>
        /// This is the second and last DateTimeOffset? in the class; every later aggregate is
        /// decimal?.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentApprovedOnMax"), DisplayName("Document approved on max")]
        public DateTimeOffset? ApprovedOnMax { get; set; }

        /// <summary>
        /// The Quantity aggregates read LotQuantity columns, while the grouped Quantity property
        /// above reads the sign of LotBalanceQuantity. The balance aggregates are the
        /// BalanceQuantity properties further down, so these two families are not interchangeable.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotQuantityMin"), DisplayName("Lot quantity min")]
        public decimal? QuantityMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotQuantityMax"), DisplayName("Lot quantity max")]
        public decimal? QuantityMax { get; set; }

        /// <summary>
        /// Avg is held as decimal? like the other aggregates, so a fractional mean arriving from
        /// the column, such as 2.5, is kept as given.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotQuantityAvg"), DisplayName("Lot quantity avg")]
        public decimal? QuantityAvg { get; set; }

        /// <summary>
        /// A Sum of 0 is still serialized, because the default of decimal? is null rather than 0.
        /// Only a property left null is dropped from the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotQuantitySum"), DisplayName("Lot quantity sum")]
        public decimal? QuantitySum { get; set; }

        /// <summary>
        /// The credit measures come in four families: price, amount, VAT rate and VAT. Each column
        /// name is Lot followed by the property name, so CreditPriceMin reads LotCreditPriceMin.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditPriceMin"), DisplayName("Lot credit price min")]
        public decimal? CreditPriceMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditPriceMax"), DisplayName("Lot credit price max")]
        public decimal? CreditPriceMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditPriceAvg"), DisplayName("Lot credit price avg")]
        public decimal? CreditPriceAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditPriceSum"), DisplayName("Lot credit price sum")]
        public decimal? CreditPriceSum { get; set; }

        /// <summary>
        /// The credit amount family sits between price and VAT rate. New credit measures should
        /// keep the same Min, Max, Avg, Sum order and the Lot column prefix.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditMin"), DisplayName("Lot credit min")]
        public decimal? CreditMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditMax"), DisplayName("Lot credit max")]
        public decimal? CreditMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditAvg"), DisplayName("Lot credit avg")]
        public decimal? CreditAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditSum"), DisplayName("Lot credit sum")]
        public decimal? CreditSum { get; set; }

        /// <summary>
        /// The VAT rate family sits between the amount and VAT families and follows the same
        /// Lot-plus-property-name column rule.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatRateMin"), DisplayName("Lot credit vat rate min")]
        public decimal? CreditVatRateMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatRateMax"), DisplayName("Lot credit vat rate max")]
        public decimal? CreditVatRateMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatRateAvg"), DisplayName("Lot credit vat rate avg")]
        public decimal? CreditVatRateAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatRateSum"), DisplayName("Lot credit vat rate sum")]
        public decimal? CreditVatRateSum { get; set; }

        /// <summary>
        /// The credit VAT family is the last credit family before the debit side begins.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatMin"), DisplayName("Lot credit vat min")]
        public decimal? CreditVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatMax"), DisplayName("Lot credit vat max")]
        public decimal? CreditVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatAvg"), DisplayName("Lot credit vat avg")]
        public decimal? CreditVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotCreditVatSum"), DisplayName("Lot credit vat sum")]
        public decimal? CreditVatSum { get; set; }

        /// <summary>
        /// The debit measures mirror the credit side one for one, with Debit in place of Credit in
        /// both the property names and the Lot-prefixed column names.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitPriceMin"), DisplayName("Lot debit price min")]
        public decimal? DebitPriceMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitPriceMax"), DisplayName("Lot debit price max")]
        public decimal? DebitPriceMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitPriceAvg"), DisplayName("Lot debit price avg")]
        public decimal? DebitPriceAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitPriceSum"), DisplayName("Lot debit price sum")]
        public decimal? DebitPriceSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitMin"), DisplayName("Lot debit min")]
        public decimal? DebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitMax"), DisplayName("Lot debit max")]
        public decimal? DebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitAvg"), DisplayName("Lot debit avg")]
        public decimal? DebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitSum"), DisplayName("Lot debit sum")]
        public decimal? DebitSum { get; set; }

        /// <summary>
        /// The debit VAT rate family matches CreditVatRate above. Keeping the two sides in step
        /// avoids a measure that exists for credit but not for debit, or the reverse.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatRateMin"), DisplayName("Lot debit vat rate min")]
        public decimal? DebitVatRateMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatRateMax"), DisplayName("Lot debit vat rate max")]
        public decimal? DebitVatRateMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatRateAvg"), DisplayName("Lot debit vat rate avg")]
        public decimal? DebitVatRateAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatRateSum"), DisplayName("Lot debit vat rate sum")]
        public decimal? DebitVatRateSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatMin"), DisplayName("Lot debit vat min")]
        public decimal? DebitVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatMax"), DisplayName("Lot debit vat max")]
        public decimal? DebitVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatAvg"), DisplayName("Lot debit vat avg")]
        public decimal? DebitVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotDebitVatSum"), DisplayName("Lot debit vat sum")]
        public decimal? DebitVatSum { get; set; }

        /// <summary>
        /// The balance measures cover quantity, credit, credit VAT, debit and debit VAT. Unlike the
        /// plain credit and debit groups above, there are no price or VAT rate balance families.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceQuantityMin"), DisplayName("Lot balance quantity min")]
        public decimal? BalanceQuantityMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceQuantityMax"), DisplayName("Lot balance quantity max")]
        public decimal? BalanceQuantityMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceQuantityAvg"), DisplayName("Lot balance quantity avg")]
        public decimal? BalanceQuantityAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceQuantitySum"), DisplayName("Lot balance quantity sum")]
        public decimal? BalanceQuantitySum { get; set; }

        /// <summary>
        /// The balance credit columns follow the same rule, with LotBalance followed by the rest of
        /// the property name.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditMin"), DisplayName("Lot balance credit min")]
        public decimal? BalanceCreditMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditMax"), DisplayName("Lot balance credit max")]
        public decimal? BalanceCreditMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditAvg"), DisplayName("Lot balance credit avg")]
        public decimal? BalanceCreditAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditSum"), DisplayName("Lot balance credit sum")]
        public decimal? BalanceCreditSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditVatMin"), DisplayName("Lot balance credit vat min")]
        public decimal? BalanceCreditVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditVatMax"), DisplayName("Lot balance credit vat max")]
        public decimal? BalanceCreditVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditVatAvg"), DisplayName("Lot balance credit vat avg")]
        public decimal? BalanceCreditVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceCreditVatSum"), DisplayName("Lot balance credit vat sum")]
        public decimal? BalanceCreditVatSum { get; set; }

        /// <summary>
        /// The balance debit families mirror the balance credit ones, with Debit in place of
        /// Credit.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitMin"), DisplayName("Lot balance debit min")]
        public decimal? BalanceDebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitMax"), DisplayName("Lot balance debit max")]
        public decimal? BalanceDebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitAvg"), DisplayName("Lot balance debit avg")]
        public decimal? BalanceDebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitSum"), DisplayName("Lot balance debit sum")]
        public decimal? BalanceDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitVatMin"), DisplayName("Lot balance debit vat min")]
        public decimal? BalanceDebitVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitVatMax"), DisplayName("Lot balance debit vat max")]
        public decimal? BalanceDebitVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitVatAvg"), DisplayName("Lot balance debit vat avg")]
        public decimal? BalanceDebitVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotBalanceDebitVatSum"), DisplayName("Lot balance debit vat sum")]
        public decimal? BalanceDebitVatSum { get; set; }

        /// <summary>
        /// The primary measures exist only for quantity and debit; no primary credit family is
        /// declared. They still use the Lot-plus-property-name column rule.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryQuantityMin"), DisplayName("Lot primary quantity min")]
        public decimal? PrimaryQuantityMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryQuantityMax"), DisplayName("Lot primary quantity max")]
        public decimal? PrimaryQuantityMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryQuantityAvg"), DisplayName("Lot primary quantity avg")]
        public decimal? PrimaryQuantityAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryQuantitySum"), DisplayName("Lot primary quantity sum")]
        public decimal? PrimaryQuantitySum { get; set; }

        /// <summary>
        /// This is the last family whose columns carry the Lot prefix; the bond families below do
        /// not.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryDebitMin"), DisplayName("Lot primary debit min")]
        public decimal? PrimaryDebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryDebitMax"), DisplayName("Lot primary debit max")]
        public decimal? PrimaryDebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryDebitAvg"), DisplayName("Lot primary debit avg")]
        public decimal? PrimaryDebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "LotPrimaryDebitSum"), DisplayName("Lot primary debit sum")]
        public decimal? PrimaryDebitSum { get; set; }

        /// <summary>
        /// From here on, the column names drop the Lot prefix: CreditBondQuantityMin reads
        /// CreditBondQuantityMin. The rule that every decimal measure above follows, a column equal
        /// to Lot plus the property name, does not apply to the bond measures. The display names
        /// still begin with "Lot".
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondQuantityMin"), DisplayName("Lot credit bond quantity min")]
        public decimal? CreditBondQuantityMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondQuantityMax"), DisplayName("Lot credit bond quantity max")]
        public decimal? CreditBondQuantityMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondQuantityAvg"), DisplayName("Lot credit bond quantity avg")]
        public decimal? CreditBondQuantityAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondQuantitySum"), DisplayName("Lot credit bond quantity sum")]
        public decimal? CreditBondQuantitySum { get; set; }

        /// <summary>
        /// The credit bond measures come as quantity, income credit, income credit VAT, income
        /// debit, income debit VAT, outcome debit and outcome debit VAT. That makes seven families
        /// of four properties each.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditMin"), DisplayName("Lot credit bond income credit min")]
        public decimal? CreditBondIncomeCreditMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditMax"), DisplayName("Lot credit bond income credit max")]
        public decimal? CreditBondIncomeCreditMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditAvg"), DisplayName("Lot credit bond income credit avg")]
        public decimal? CreditBondIncomeCreditAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditSum"), DisplayName("Lot credit bond income credit sum")]
        public decimal? CreditBondIncomeCreditSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditVatMin"), DisplayName("Lot credit bond income credit vat min")]
        public decimal? CreditBondIncomeCreditVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditVatMax"), DisplayName("Lot credit bond income credit vat max")]
        public decimal? CreditBondIncomeCreditVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditVatAvg"), DisplayName("Lot credit bond income credit vat avg")]
        public decimal? CreditBondIncomeCreditVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeCreditVatSum"), DisplayName("Lot credit bond income credit vat sum")]
        public decimal? CreditBondIncomeCreditVatSum { get; set; }

        /// <summary>
        /// The income debit families come after the income credit ones, and each keeps the
        /// CreditBond prefix in both its property and column names.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitMin"), DisplayName("Lot credit bond income debit min")]
        public decimal? CreditBondIncomeDebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitMax"), DisplayName("Lot credit bond income debit max")]
        public decimal? CreditBondIncomeDebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitAvg"), DisplayName("Lot credit bond income debit avg")]
        public decimal? CreditBondIncomeDebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitSum"), DisplayName("Lot credit bond income debit sum")]
        public decimal? CreditBondIncomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitVatMin"), DisplayName("Lot credit bond income debit vat min")]
        public decimal? CreditBondIncomeDebitVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitVatMax"), DisplayName("Lot credit bond income debit vat max")]
        public decimal? CreditBondIncomeDebitVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitVatAvg"), DisplayName("Lot credit bond income debit vat avg")]
        public decimal? CreditBondIncomeDebitVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondIncomeDebitVatSum"), DisplayName("Lot credit bond income debit vat sum")]
        public decimal? CreditBondIncomeDebitVatSum { get; set; }

        /// <summary>
        /// The outcome side has only debit and debit VAT families; no outcome credit family is
        /// declared for credit bonds.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitMin"), DisplayName("Lot credit bond outcome debit min")]
        public decimal? CreditBondOutcomeDebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitMax"), DisplayName("Lot credit bond outcome debit max")]
        public decimal? CreditBondOutcomeDebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitAvg"), DisplayName("Lot credit bond outcome debit avg")]
        public decimal? CreditBondOutcomeDebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitSum"), DisplayName("Lot credit bond outcome debit sum")]
        public decimal? CreditBondOutcomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitVatMin"), DisplayName("Lot credit bond outcome debit vat min")]
        public decimal? CreditBondOutcomeDebitVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitVatMax"), DisplayName("Lot credit bond outcome debit vat max")]
        public decimal? CreditBondOutcomeDebitVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitVatAvg"), DisplayName("Lot credit bond outcome debit vat avg")]
        public decimal? CreditBondOutcomeDebitVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreditBondOutcomeDebitVatSum"), DisplayName("Lot credit bond outcome debit vat sum")]
        public decimal? CreditBondOutcomeDebitVatSum { get; set; }

        /// <summary>
        /// The debit bond measures repeat the credit bond set exactly, seven families of four, with
        /// DebitBond in place of CreditBond in both property and column names. Neither uses the Lot
        /// prefix.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondQuantityMin"), DisplayName("Lot debit bond quantity min")]
        public decimal? DebitBondQuantityMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondQuantityMax"), DisplayName("Lot debit bond quantity max")]
        public decimal? DebitBondQuantityMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondQuantityAvg"), DisplayName("Lot debit bond quantity avg")]
        public decimal? DebitBondQuantityAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondQuantitySum"), DisplayName("Lot debit bond quantity sum")]
        public decimal? DebitBondQuantitySum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditMin"), DisplayName("Lot debit bond income credit min")]
        public decimal? DebitBondIncomeCreditMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditMax"), DisplayName("Lot debit bond income credit max")]
        public decimal? DebitBondIncomeCreditMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditAvg"), DisplayName("Lot debit bond income credit avg")]
        public decimal? DebitBondIncomeCreditAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditSum"), DisplayName("Lot debit bond income credit sum")]
        public decimal? DebitBondIncomeCreditSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditVatMin"), DisplayName("Lot debit bond income credit vat min")]
        public decimal? DebitBondIncomeCreditVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditVatMax"), DisplayName("Lot debit bond income credit vat max")]
        public decimal? DebitBondIncomeCreditVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditVatAvg"), DisplayName("Lot debit bond income credit vat avg")]
        public decimal? DebitBondIncomeCreditVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeCreditVatSum"), DisplayName("Lot debit bond income credit vat sum")]
        public decimal? DebitBondIncomeCreditVatSum { get; set; }

        /// <summary>
        /// The debit bond income debit family matches CreditBondIncomeDebit above.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitMin"), DisplayName("Lot debit bond income debit min")]
        public decimal? DebitBondIncomeDebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitMax"), DisplayName("Lot debit bond income debit max")]
        public decimal? DebitBondIncomeDebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitAvg"), DisplayName("Lot debit bond income debit avg")]
        public decimal? DebitBondIncomeDebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitSum"), DisplayName("Lot debit bond income debit sum")]
        public decimal? DebitBondIncomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitVatMin"), DisplayName("Lot debit bond income debit vat min")]
        public decimal? DebitBondIncomeDebitVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitVatMax"), DisplayName("Lot debit bond income debit vat max")]
        public decimal? DebitBondIncomeDebitVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitVatAvg"), DisplayName("Lot debit bond income debit vat avg")]
        public decimal? DebitBondIncomeDebitVatAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondIncomeDebitVatSum"), DisplayName("Lot debit bond income debit vat sum")]
        public decimal? DebitBondIncomeDebitVatSum { get; set; }

        /// <summary>
        /// The outcome side again has only debit and debit VAT families, as for credit bonds.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitMin"), DisplayName("Lot debit bond outcome debit min")]
        public decimal? DebitBondOutcomeDebitMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitMax"), DisplayName("Lot debit bond outcome debit max")]
        public decimal? DebitBondOutcomeDebitMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitAvg"), DisplayName("Lot debit bond outcome debit avg")]
        public decimal? DebitBondOutcomeDebitAvg { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitSum"), DisplayName("Lot debit bond outcome debit sum")]
        public decimal? DebitBondOutcomeDebitSum { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitVatMin"), DisplayName("Lot debit bond outcome debit vat min")]
        public decimal? DebitBondOutcomeDebitVatMin { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitVatMax"), DisplayName("Lot debit bond outcome debit vat max")]
        public decimal? DebitBondOutcomeDebitVatMax { get; set; }

        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitVatAvg"), DisplayName("Lot debit bond outcome debit vat avg")]
        public decimal? DebitBondOutcomeDebitVatAvg { get; set; }

        /// <summary>
        /// This is the last aggregate. A new measure needs a nullable property with
        /// DataMember(EmitDefaultValue = false), a column name following its family's prefix rule,
        /// and a display name, or it will be missing from serialization or from the column mapping.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DebitBondOutcomeDebitVatSum"), DisplayName("Lot debit bond outcome debit vat sum")]
        public decimal? DebitBondOutcomeDebitVatSum { get; set; }

        #endregion

    }
}
