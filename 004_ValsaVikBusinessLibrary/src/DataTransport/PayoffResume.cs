/*
 * Declares a data contract, derived from GenericEntity, for grouped payoff statistics. Employee,
 * person, contractor, the document action and operation types and the tender action type are the
 * members marked AllowGrouping. The rest hold a count, minimum and maximum document approval
 * times, and minimum, maximum, average and sum of payoff value and payoff change. The organisation
 * member is the only one without a column mapping. With EmitDefaultValue = false on every member,
 * null aggregates are dropped from the serialized form.
 */
namespace ValsaVik.Business.Library.DataTransport
{
    using System;
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;
    using ValsaVik.Business.Library.Model;
    using ValsaVik.Business.Library.Model.Framework.Owner;
    using ValsaVik.Business.Library.Model.Framework.Security;
    using ValsaVik.Business.Library.Model.Stock;

    [DataContract, DatabaseMapping(DisableIndexing = true)]
    public class PayoffResume : GenericEntity
    {
        [DataMember(EmitDefaultValue = false), DisplayName("Payoff document organisation")]
        public Organisation Organisation { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentEmployeeId", AllowGrouping = true), DisplayName("Payoff document employee")]
        public Employee Employee { get; set; }
        /// <summary>
        /// The person column alone carries Prefix "DocumentPerson" and BlockPrefix
        /// typeof(Emplacement), as the depot member of DocumentGroupResume does with its own prefix
        /// and typeof(Organisation).
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentPersonId", Prefix = "DocumentPerson", BlockPrefix = typeof(Emplacement), AllowGrouping = true), DisplayName("Payoff document person")]
        public Person Person { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentContractorId", AllowGrouping = true), DisplayName("Payoff document contractor")]
        public Contractor Contractor { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentActionType", AllowGrouping = true), DisplayName("Payoff document action type")]
        public DocumentActionType DocumentActionType { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentOperationType", AllowGrouping = true), DisplayName("Payoff document operation type")]
        public DocumentOperationType DocumentOperationType { get; set; }
        /// <summary>
        /// Among the grouped columns this is the only one named with a Tender rather than a
        /// Document prefix.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "TenderActionType", AllowGrouping = true), DisplayName("Payoff tender action type")]
        public TenderActionType TenderActionType { get; set; }
        /// <summary>
        /// ApprovedOn is an int? without AllowGrouping, while the approval bounds below are
        /// DateTimeOffset? values in separate DocumentApprovedOnMin and DocumentApprovedOnMax
        /// columns.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "ApprovedOn"), DisplayName("Payoff document approved on")]
        public int? ApprovedOn { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffCount"), DisplayName("Payoff count")]
        public int? Count { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentApprovedOnMin"), DisplayName("Document approved on min")]
        public DateTimeOffset? ApprovedOnMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "DocumentApprovedOnMax"), DisplayName("Document approved on max")]
        public DateTimeOffset? ApprovedOnMax { get; set; }
        /// <summary>
        /// Value and change each repeat the Min, Max, Avg, Sum quartet, with every column named
        /// Payoff plus the property name, e.g. ChangeSum to PayoffChangeSum; a sum of 0 is still
        /// emitted since only null counts as the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffValueMin"), DisplayName("Payoff value min")]
        public decimal? ValueMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffValueMax"), DisplayName("Payoff value max")]
        public decimal? ValueMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffValueAvg"), DisplayName("Payoff value avg")]
        public decimal? ValueAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffValueSum"), DisplayName("Payoff value sum")]
        public decimal? ValueSum { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffChangeMin"), DisplayName("Payoff change min")]
        public decimal? ChangeMin { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffChangeMax"), DisplayName("Payoff change max")]
        public decimal? ChangeMax { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffChangeAvg"), DisplayName("Payoff change avg")]
        public decimal? ChangeAvg { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "PayoffChangeSum"), DisplayName("Payoff change sum")]
        public decimal? ChangeSum { get; set; }
    }
}
