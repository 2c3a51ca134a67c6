/*
 * Defines BalanceResume, a data-contract record with no logic of its own: every value it carries
 * arrives through its auto-properties, and all but one are tied by a DatabaseColumn attribute to a
 * named column. Fourteen members set AllowGrouping = true: the eleven entity references, the two
 * document type values and Quantity. The rest are a count, two dates and nullable decimals, and
 * the dates and decimals map to columns whose names end in Min, Max, Avg or Sum. Organisation
 * alone has no column mapping. Each member sets EmitDefaultValue = false, so a member holding its
 * type's default (null for the reference and nullable properties) is left out of the serialized
 * form.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using ValsaVik.Business.Library.Model.Framework.Security;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// The class inherits from GenericEntity, so it carries whatever that base declares besides the
    /// members below. DisableIndexing = true is set once for the whole type through
    /// DatabaseMapping, while each column mapping is declared per property.
    /// </summary>
    [DataContract()]
    [DatabaseMapping(DisableIndexing = true)]
    public class BalanceResume : GenericEntity
    {
        #region Organisation
        /// <summary>
        /// Organisation has DataMember and DisplayName but, unlike every other property here, no
        /// DatabaseColumn, so no column is named for it in this class.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Document organisation")]
        public Organisation Organisation { get; set; }
        #endregion

        #region Document
        /// <summary>
        /// The column name LotDocumentId differs from the property name and has no Alias. The
        /// Employee through DocumentOperationType properties below do add an alias.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDocumentId", AllowGrouping = true)]
        [DisplayName("Lot document")]
        public Document Document { get; set; }
        #endregion

        #region Employee
        /// <summary>
        /// The alias BalanceDocumentEmployeeId is the column name with 'Balance' put in front. The
        /// same pattern holds for the Person, Contractor, Branch, depot and document type columns
        /// that follow.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentEmployeeId", Alias = "BalanceDocumentEmployeeId", AllowGrouping = true)]
        [DisplayName("Document employee")]
        public Employee Employee { get; set; }
        #endregion

        #region Person
        /// <summary>
        /// Person is the only property here with Prefix 'DocumentPerson' and BlockPrefix =
        /// typeof(Emplacement). The depot and Supplier properties pair their Prefix with
        /// typeof(Organisation) instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentPersonId", Alias = "BalanceDocumentPersonId"
            , Prefix = "DocumentPerson", BlockPrefix = typeof(Emplacement), AllowGrouping = true)]
        [DisplayName("Document person")]
        public Person Person { get; set; }
        #endregion

        #region Contractor
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentContractorId", Alias = "BalanceDocumentContractorId", AllowGrouping = true)]
        [DisplayName("Document contractor")]
        public Contractor Contractor { get; set; }
        #endregion

        #region Branch
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentBranchId", Alias = "BalanceDocumentBranchId", AllowGrouping = true)]
        [DisplayName("Document branch")]
        public Branch Branch { get; set; }
        #endregion

        #region Credit
        /// <summary>
        /// CreditDepot and DebitDepot share the type Depot. They are told apart only by their
        /// columns, DocumentCreditDepotId and DocumentDebitDepotId, and by their Prefix values
        /// 'Credit' and 'Debit'. Keep each prefix matched to its column when copying one of these
        /// blocks.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentCreditDepotId", Alias = "BalanceDocumentCreditDepotId"
            , Prefix = "Credit", BlockPrefix = typeof(Organisation), AllowGrouping = true)]
        [DisplayName("Document credit depot")]
        public Depot CreditDepot { get; set; }
        #endregion

        #region Debit
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentDebitDepotId", Alias = "BalanceDocumentDebitDepotId"
            , Prefix = "Debit", BlockPrefix = typeof(Organisation), AllowGrouping = true)]
        [DisplayName("Document debit depot")]
        public Depot DebitDepot { get; set; }
        #endregion

        #region DocumentActionType
        /// <summary>
        /// For DocumentActionType and DocumentOperationType the column name equals the property
        /// name, and the alias again adds 'Balance' in front.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentActionType", Alias = "BalanceDocumentActionType", AllowGrouping = true)]
        [DisplayName("Document action type")]
        public DocumentActionType DocumentActionType { get; set; }
        #endregion

        #region DocumentOperationType
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentOperationType", Alias = "BalanceDocumentOperationType", AllowGrouping = true)]
        [DisplayName("Document operation type")]
        public DocumentOperationType DocumentOperationType { get; set; }
        #endregion

        #region Article
        /// <summary>
        /// The column string holds two names split by a semicolon, LotArticleId and
        /// ArticleParentId. Format is likewise split by a semicolon into an empty first part and
        /// ISNULL({0}, ArticleId). SQL ISNULL returns its first argument unless that is NULL, in
        /// which case it returns the second. So ISNULL(17, ArticleId) gives 17 and ISNULL(NULL,
        /// ArticleId) gives ArticleId. Keep both strings with the same number of
        /// semicolon-separated parts when editing.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotArticleId;ArticleParentId", Alias = "BalanceArticleId", AllowGrouping = true
            , Format = ";ISNULL({0}, ArticleId)")]
        [DisplayName("Lot article")]
        public Article Article { get; set; }
        #endregion

        #region ArticleGroup
        /// <summary>
        /// The column BondGroupId lacks the Lot or Document front of its neighbours, even though
        /// the display name reads 'Lot article group'.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BondGroupId", AllowGrouping = true)]
        [DisplayName("Lot article group")]
        public ArticleGroup ArticleGroup { get; set; }
        #endregion

        #region Supplier
        /// <summary>
        /// Supplier reuses the Contractor type of the Contractor property. The two are kept apart
        /// by column (SupplierId against DocumentContractorId) and by Supplier's Prefix 'Supplier'
        /// with BlockPrefix typeof(Organisation).
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("SupplierId", Prefix = "Supplier", BlockPrefix = typeof(Organisation), AllowGrouping = true)]
        [DisplayName("Lot supplier")]
        public Contractor Supplier { get; set; }
        #endregion

        #region Lot
        /// <summary>
        /// Lot maps to BalanceLotId with no alias, and is the last entity property marked
        /// AllowGrouping.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceLotId", AllowGrouping = true)]
        [DisplayName("Balance lot")]
        public Lot Lot { get; set; }
        #endregion

        #region Quantity
        /// <summary>
        /// The format wraps BalanceQuantity in SQL SIGN, which turns 12.5 into 1, -3 into -1 and 0
        /// into 0. Under this format the column has at most three distinct non-null values to group
        /// by, so Quantity separates positive, zero and negative balances rather than exact
        /// amounts. The Min, Max, Avg and Sum of the same column are read without SIGN by
        /// QuantityMin to QuantitySum.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceQuantity", AllowGrouping = true, Format = "SIGN({0})")]
        [DisplayName("Balance quantity")]
        public decimal? Quantity { get; set; }
        #endregion

        #region Count
        /// <summary>
        /// Count is the only int? here. Like every member after Quantity, it sets no AllowGrouping,
        /// and its column BalanceCount has no Min, Max, Avg or Sum ending.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCount")]
        [DisplayName("Balance count")]
        public int? Count { get; set; }
        #endregion

        #region ApprovedOnMin
        /// <summary>
        /// ApprovedOnMin and ApprovedOnMax are DateTimeOffset?, so they keep an offset along with
        /// the instant. Left unset they stay null and are omitted when serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentApprovedOnMin")]
        [DisplayName("Document approved on min")]
        public DateTimeOffset? ApprovedOnMin { get; set; }
        #endregion

        #region ApprovedOnMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("DocumentApprovedOnMax")]
        [DisplayName("Document approved on max")]
        public DateTimeOffset? ApprovedOnMax { get; set; }
        #endregion

        #region CreditPriceMin
        /// <summary>
        /// From here to DebitVatRateSum, sixteen decimal? properties map one to one onto
        /// Lot-prefixed columns. They cover Price and VatRate, each for Credit and Debit, each as
        /// Min, Max, Avg and Sum. Each property name is its column name without the leading 'Lot'.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditPriceMin")]
        [DisplayName("Lot credit price min")]
        public decimal? CreditPriceMin { get; set; }
        #endregion

        #region CreditPriceMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditPriceMax")]
        [DisplayName("Lot credit price max")]
        public decimal? CreditPriceMax { get; set; }
        #endregion

        #region CreditPriceAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditPriceAvg")]
        [DisplayName("Lot credit price avg")]
        public decimal? CreditPriceAvg { get; set; }
        #endregion

        #region CreditPriceSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditPriceSum")]
        [DisplayName("Lot credit price sum")]
        public decimal? CreditPriceSum { get; set; }
        #endregion

        #region CreditVatRateMin
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditVatRateMin")]
        [DisplayName("Lot credit vat rate min")]
        public decimal? CreditVatRateMin { get; set; }
        #endregion

        #region CreditVatRateMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditVatRateMax")]
        [DisplayName("Lot credit vat rate max")]
        public decimal? CreditVatRateMax { get; set; }
        #endregion

        #region CreditVatRateAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditVatRateAvg")]
        [DisplayName("Lot credit vat rate avg")]
        public decimal? CreditVatRateAvg { get; set; }
        #endregion

        #region CreditVatRateSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotCreditVatRateSum")]
        [DisplayName("Lot credit vat rate sum")]
        public decimal? CreditVatRateSum { get; set; }
        #endregion

        #region DebitPriceMin
        /// <summary>
        /// The Debit price and VAT rate blocks mirror the Credit ones. Adding an aggregate to one
        /// side without the other leaves the two sides uneven.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitPriceMin")]
        [DisplayName("Lot debit price min")]
        public decimal? DebitPriceMin { get; set; }
        #endregion

        #region DebitPriceMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitPriceMax")]
        [DisplayName("Lot debit price max")]
        public decimal? DebitPriceMax { get; set; }
        #endregion

        #region DebitPriceAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitPriceAvg")]
        [DisplayName("Lot debit price avg")]
        public decimal? DebitPriceAvg { get; set; }
        #endregion

        #region DebitPriceSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitPriceSum")]
        [DisplayName("Lot debit price sum")]
        public decimal? DebitPriceSum { get; set; }
        #endregion

        #region DebitVatRateMin
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitVatRateMin")]
        [DisplayName("Lot debit vat rate min")]
        public decimal? DebitVatRateMin { get; set; }
        #endregion

        #region DebitVatRateMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitVatRateMax")]
        [DisplayName("Lot debit vat rate max")]
        public decimal? DebitVatRateMax { get; set; }
        #endregion

        #region DebitVatRateAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitVatRateAvg")]
        [DisplayName("Lot debit vat rate avg")]
        public decimal? DebitVatRateAvg { get; set; }
        #endregion

        #region DebitVatRateSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotDebitVatRateSum")]
        [DisplayName("Lot debit vat rate sum")]
        public decimal? DebitVatRateSum { get; set; }
        #endregion

        #region BalanceQuantityMin
        /// <summary>
        /// Properties BalanceQuantityMin to BalanceDebitVatSum map to columns starting
        /// 'LotBalance'. Properties QuantityMin to DebitVatSum further down map to columns starting
        /// 'Balance'. The property BalanceQuantityMin therefore reads column LotBalanceQuantityMin,
        /// not column BalanceQuantityMin, so go by the attribute, not the name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceQuantityMin")]
        [DisplayName("Lot balance quantity min")]
        public decimal? BalanceQuantityMin { get; set; }
        #endregion

        #region BalanceQuantityMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceQuantityMax")]
        [DisplayName("Lot balance quantity max")]
        public decimal? BalanceQuantityMax { get; set; }
        #endregion

        #region BalanceQuantityAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceQuantityAvg")]
        [DisplayName("Lot balance quantity avg")]
        public decimal? BalanceQuantityAvg { get; set; }
        #endregion

        #region BalanceQuantitySum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceQuantitySum")]
        [DisplayName("Lot balance quantity sum")]
        public decimal? BalanceQuantitySum { get; set; }
        #endregion

        #region BalanceCreditMin
        /// <summary>
        /// BalanceCredit and BalanceCreditVat follow the same Min, Max, Avg, Sum pattern over
        /// LotBalanceCredit and LotBalanceCreditVat columns.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditMin")]
        [DisplayName("Lot balance credit min")]
        public decimal? BalanceCreditMin { get; set; }
        #endregion

        #region BalanceCreditMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditMax")]
        [DisplayName("Lot balance credit max")]
        public decimal? BalanceCreditMax { get; set; }
        #endregion

        #region BalanceCreditAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditAvg")]
        [DisplayName("Lot balance credit avg")]
        public decimal? BalanceCreditAvg { get; set; }
        #endregion

        #region BalanceCreditSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditSum")]
        [DisplayName("Lot balance credit sum")]
        public decimal? BalanceCreditSum { get; set; }
        #endregion

        #region BalanceCreditVatMin
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditVatMin")]
        [DisplayName("Lot balance credit vat min")]
        public decimal? BalanceCreditVatMin { get; set; }
        #endregion

        #region BalanceCreditVatMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditVatMax")]
        [DisplayName("Lot balance credit vat max")]
        public decimal? BalanceCreditVatMax { get; set; }
        #endregion

        #region BalanceCreditVatAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditVatAvg")]
        [DisplayName("Lot balance credit vat avg")]
        public decimal? BalanceCreditVatAvg { get; set; }
        #endregion

        #region BalanceCreditVatSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceCreditVatSum")]
        [DisplayName("Lot balance credit vat sum")]
        public decimal? BalanceCreditVatSum { get; set; }
        #endregion

        #region BalanceDebitMin
        /// <summary>
        /// The BalanceDebit and BalanceDebitVat properties repeat that pattern over the
        /// LotBalanceDebit columns.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitMin")]
        [DisplayName("Lot balance debit min")]
        public decimal? BalanceDebitMin { get; set; }
        #endregion

        #region BalanceDebitMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitMax")]
        [DisplayName("Lot balance debit max")]
        public decimal? BalanceDebitMax { get; set; }
        #endregion

        #region BalanceDebitAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitAvg")]
        [DisplayName("Lot balance debit avg")]
        public decimal? BalanceDebitAvg { get; set; }
        #endregion

        #region BalanceDebitSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitSum")]
        [DisplayName("Lot balance debit sum")]
        public decimal? BalanceDebitSum { get; set; }
        #endregion

        #region BalanceDebitVatMin
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitVatMin")]
        [DisplayName("Lot balance debit vat min")]
        public decimal? BalanceDebitVatMin { get; set; }
        #endregion

        #region BalanceDebitVatMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitVatMax")]
        [DisplayName("Lot balance debit vat max")]
        public decimal? BalanceDebitVatMax { get; set; }
        #endregion

        #region BalanceDebitVatAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitVatAvg")]
        [DisplayName("Lot balance debit vat avg")]
        public decimal? BalanceDebitVatAvg { get; set; }
        #endregion

        #region BalanceDebitVatSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("LotBalanceDebitVatSum")]
        [DisplayName("Lot balance debit vat sum")]
        public decimal? BalanceDebitVatSum { get; set; }
        #endregion

        #region QuantityMin
        /// <summary>
        /// QuantityMin reads column BalanceQuantityMin, the name the property BalanceQuantityMin
        /// does not use. These four quantity aggregates have no Format, so unlike Quantity their
        /// values are not reduced to a sign.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceQuantityMin")]
        [DisplayName("Balance quantity min")]
        public decimal? QuantityMin { get; set; }
        #endregion

        #region QuantityMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceQuantityMax")]
        [DisplayName("Balance quantity max")]
        public decimal? QuantityMax { get; set; }
        #endregion

        #region QuantityAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceQuantityAvg")]
        [DisplayName("Balance quantity avg")]
        public decimal? QuantityAvg { get; set; }
        #endregion

        #region QuantitySum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceQuantitySum")]
        [DisplayName("Balance quantity sum")]
        public decimal? QuantitySum { get; set; }
        #endregion

        #region CreditMin
        /// <summary>
        /// CreditMin to CreditVatSum map to BalanceCredit and BalanceCreditVat columns, dropping
        /// the 'Balance' front from the property name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditMin")]
        [DisplayName("Balance credit min")]
        public decimal? CreditMin { get; set; }
        #endregion

        #region CreditMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditMax")]
        [DisplayName("Balance credit max")]
        public decimal? CreditMax { get; set; }
        #endregion

        #region CreditAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditAvg")]
        [DisplayName("Balance credit avg")]
        public decimal? CreditAvg { get; set; }
        #endregion

        #region CreditSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditSum")]
        [DisplayName("Balance credit sum")]
        public decimal? CreditSum { get; set; }
        #endregion

        #region CreditVatMin
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditVatMin")]
        [DisplayName("Balance credit vat min")]
        public decimal? CreditVatMin { get; set; }
        #endregion

        #region CreditVatMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditVatMax")]
        [DisplayName("Balance credit vat max")]
        public decimal? CreditVatMax { get; set; }
        #endregion

        #region CreditVatAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditVatAvg")]
        [DisplayName("Balance credit vat avg")]
        public decimal? CreditVatAvg { get; set; }
        #endregion

        #region CreditVatSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceCreditVatSum")]
        [DisplayName("Balance credit vat sum")]
        public decimal? CreditVatSum { get; set; }
        #endregion

        #region DebitMin
        /// <summary>
        /// The Debit block repeats the Credit block above with Debit in every name. A new aggregate
        /// should be added to both blocks with matching column and display names.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitMin")]
        [DisplayName("Balance debit min")]
        public decimal? DebitMin { get; set; }
        #endregion

        #region DebitMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitMax")]
        [DisplayName("Balance debit max")]
        public decimal? DebitMax { get; set; }
        #endregion

        #region DebitAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitAvg")]
        [DisplayName("Balance debit avg")]
        public decimal? DebitAvg { get; set; }
        #endregion

        #region DebitSum
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitSum")]
        [DisplayName("Balance debit sum")]
        public decimal? DebitSum { get; set; }
        #endregion

        #region DebitVatMin
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitVatMin")]
        [DisplayName("Balance debit vat min")]
        public decimal? DebitVatMin { get; set; }
        #endregion

        #region DebitVatMax
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitVatMax")]
        [DisplayName("Balance debit vat max")]
        public decimal? DebitVatMax { get; set; }
        #endregion

        #region DebitVatAvg
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitVatAvg")]
        [DisplayName("Balance debit vat avg")]
        public decimal? DebitVatAvg { get; set; }
        #endregion

        #region DebitVatSum
        /// <summary>
        /// DebitVatSum closes the Balance-column aggregates. Every aggregate property is nullable,
        /// so its default is null rather than 0, and with EmitDefaultValue = false a null one is
        /// left out when serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn("BalanceDebitVatSum")]
        [DisplayName("Balance debit vat sum")]
        public decimal? DebitVatSum { get; set; }
        #endregion
    }
}
