/*
 * Describes a filter over stock documents as a serializable data contract. Each property is an
 * optional condition on one document attribute or on a related entity, and nested predicates let
 * one query reach organisations, depots, articles, lots and document groups. Every member uses
 * EmitDefaultValue = false, so null references, null nullables, false and other default values are
 * left out of the serialized message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class DocumentPredicate : GenericPredicate
    {
        /// <summary>
        /// Each list or interval filter is wrapped in Criteria; a null property is not written, so
        /// after deserialization it stays null on the receiving side.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<DocumentActionType>> DocumentActionTypes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<DocumentOperationType>> DocumentOperationTypes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<MarkDocumentType>> MarkDocumentTypes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Numbers { get; set; }
        /// <summary>
        /// Each date range is its own property, so a caller can set one without the others being
        /// sent.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> LoadedOn { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> CreatedOn { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> ApprovedOn { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Quantity { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> CreditVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> DebitVatSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> PrimaryDebitSum { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> References { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Comments { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Document>> Documents { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public EmployeePredicate EmployeePredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public PersonPredicate PersonPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ContractorPredicate ContractorPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public TenderPredicate TenderPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public BranchPredicate BranchPredicate { get; set; }
        /// <summary>
        /// Credit and debit depots get two separate instances of the same predicate type, so each
        /// depot role can be constrained independently.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DepotPredicate CreditDepotPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DepotPredicate DebitDepotPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }
        /// <summary>
        /// HasArticle is nullable, so it has three states: null is omitted, while both true and
        /// false are written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? HasArticle { get; set; }
        /// <summary>
        /// LotPredicate carries a DocumentPredicate of its own, so the two predicate types can nest
        /// inside each other as deep as a caller builds them.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate LotPredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate LotArticlePredicate { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DocumentGroupPredicate DocumentGroupPredicate { get; set; }
        /// <summary>
        /// This is a plain bool, so false, its default, is never serialized; a sender that omits it
        /// and one that sets false look the same on receipt.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool DocumentGroupExclude { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public DatePart DatePart { get; set; }
    }
}
