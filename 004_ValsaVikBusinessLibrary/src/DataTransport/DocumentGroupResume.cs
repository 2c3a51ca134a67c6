/*
 * Declares a data contract, derived from GenericEntity, holding grouped document statistics.
 * Employee, branch and depot are the grouping keys, alongside a count and minimum and maximum
 * document from and to dates. Credit, credit VAT, debit, debit VAT and primary debit each get
 * minimum, maximum, average and sum figures. Each member except DocumentSplit names a column
 * through DatabaseColumn, and only the three reference members set AllowGrouping. Every member
 * uses EmitDefaultValue = false, so any value left null is dropped from the serialized form.
 */
namespace ValsaVik.Business.Library.DataTransport
{
    using System;
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;
    using ValsaVik.Business.Library.Model;
    using ValsaVik.Business.Library.Model.Framework.Owner;
    using ValsaVik.Business.Library.Model.Stock;

    [DataContract, DatabaseMapping(DisableIndexing = true)]
    public class DocumentGroupResume : GenericEntity
    {
        /// <summary>
        /// Carries no DatabaseColumn attribute, so unlike the members below it declares no column
        /// name or grouping flag of its own.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DisplayName("Document group split")]
        public DocumentSplit DocumentSplit { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupEmployeeId", AllowGrouping = true), DisplayName("Document group employee")]
        public Employee Employee { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupBranchId", AllowGrouping = true), DisplayName("Document group branch")]
        public Branch Branch { get; set; }
        /// <summary>
        /// Unlike Employee and Branch, the depot column also declares Prefix "DocumentGroup" and
        /// BlockPrefix typeof(Organisation), the only member here with either setting.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDepotId", Prefix = "DocumentGroup", BlockPrefix = typeof(Organisation), AllowGrouping = true), DisplayName("Document group depot")]
        public Depot Depot { get; set; }
        /// <summary>
        /// Typed int? rather than DateTimeOffset?, unlike the date bounds that follow, and declared
        /// without AllowGrouping; its column name has no Group prefix.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "ApprovedOn"), DisplayName("Document group approved on")]
        public int? ApprovedOn { get; set; }
        /// <summary>
        /// An int? count, so a group with Count 0 is still serialized while an unset count is
        /// omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCount"), DisplayName("Document group count")]
        public int? Count { get; set; }
        /// <summary>
        /// The four date members give the lower and upper bound of both the document from date and
        /// the document to date, so DocumentFromMin and DocumentFromMax bound the from dates of the
        /// group.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDocumentFromMin"), DisplayName("Document group document from min")]
        public DateTimeOffset? DocumentFromMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDocumentFromMax"), DisplayName("Document group document from max")]
        public DateTimeOffset? DocumentFromMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDocumentToMin"), DisplayName("Document group document to min")]
        public DateTimeOffset? DocumentToMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDocumentToMax"), DisplayName("Document group document to max")]
        public DateTimeOffset? DocumentToMax { get; set; }
        /// <summary>
        /// Each amount family (credit, credit VAT, debit, debit VAT, primary debit) repeats the
        /// same Min, Max, Avg, Sum quartet, and each member names a column of Group plus the
        /// property name, e.g. CreditAvg to GroupCreditAvg.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditMin"), DisplayName("Document group credit min")]
        public decimal? CreditMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditMax"), DisplayName("Document group credit max")]
        public decimal? CreditMax { get; set; }
        /// <summary>
        /// As decimal?, an average of 0 is emitted like any other value; only null is the default
        /// and skipped.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditAvg"), DisplayName("Document group credit avg")]
        public decimal? CreditAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditSum"), DisplayName("Document group credit sum")]
        public decimal? CreditSum { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditVatMin"), DisplayName("Document group credit vat min")]
        public decimal? CreditVatMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditVatMax"), DisplayName("Document group credit vat max")]
        public decimal? CreditVatMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditVatAvg"), DisplayName("Document group credit vat avg")]
        public decimal? CreditVatAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupCreditVatSum"), DisplayName("Document group credit vat sum")]
        public decimal? CreditVatSum { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitMin"), DisplayName("Document group debit min")]
        public decimal? DebitMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitMax"), DisplayName("Document group debit max")]
        public decimal? DebitMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitAvg"), DisplayName("Document group debit avg")]
        public decimal? DebitAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitSum"), DisplayName("Document group debit sum")]
        public decimal? DebitSum { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitVatMin"), DisplayName("Document group debit vat min")]
        public decimal? DebitVatMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitVatMax"), DisplayName("Document group debit vat max")]
        public decimal? DebitVatMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitVatAvg"), DisplayName("Document group debit vat avg")]
        public decimal? DebitVatAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupDebitVatSum"), DisplayName("Document group debit vat sum")]
        public decimal? DebitVatSum { get; set; }
        /// <summary>
        /// The primary debit quartet mirrors DebitMin to DebitSum with a Primary infix in both
        /// property and column names.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupPrimaryDebitMin"), DisplayName("Document primary group debit min")]
        public decimal? PrimaryDebitMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupPrimaryDebitMax"), DisplayName("Document primary group debit max")]
        public decimal? PrimaryDebitMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupPrimaryDebitAvg"), DisplayName("Document primary group debit avg")]
        public decimal? PrimaryDebitAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "GroupPrimaryDebitSum"), DisplayName("Document primary group debit sum")]
        public decimal? PrimaryDebitSum { get; set; }
    }
}
