/*
 * Defines the serializable shape of a stock document group and the filter used to query groups.
 * DocumentGroup maps its scalar properties to columns of the group table through DatabaseColumn
 * attributes and names an action stored procedure, while the related split, employee, branch and
 * depot travel as nested objects. DocumentGroupPredicate mirrors most of those fields as criteria
 * and nests predicates for the related entities. GetNaturalKeys builds attribute-based keys scoped
 * to the parent split, and SetDefaults stamps a new group's creation time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Stock
{
	/// <summary>
	/// Filter for document group queries; every member uses EmitDefaultValue = false, so criteria
	/// left null are omitted from the serialized message instead of being sent as null.
	/// </summary>
	[DataContract]
	public class DocumentGroupPredicate : GenericPredicate
	{
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Codes { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Names { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Descriptions { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Boolean? IsDefault { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<DateInterval> CreatedOn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<DateInterval> ApprovedOn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<DateInterval> DocumentFrom { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<DateInterval> DocumentTo { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<AmountInterval> CreditSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<AmountInterval> CreditVatSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<AmountInterval> DebitSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<AmountInterval> DebitVatSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> References { get; set; }
		
		/// <summary>
		/// Lets a query name specific groups, alongside the attribute-based criteria above.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<DocumentGroup>> DocumentGroups { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DocumentSplitPredicate DocumentSplitPredicate { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public EmployeePredicate EmployeePredicate { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public BranchPredicate BranchPredicate { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public DepotPredicate DepotPredicate { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public DocumentPredicate DocumentPredicate { get; set; }

		/// <summary>
		/// Plain Boolean, so with EmitDefaultValue = false a false value is not serialized at all
		/// and a receiver sees only its default.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public Boolean DocumentSplitIntersect { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DatePart DatePart { get; set; }
	}

	/// <summary>
	/// Entity for one document group; unlike Vat, the DatabaseMapping names the table as well as
	/// the action procedure.
	/// </summary>
	[DataContract]
	[DisplayName("Document group")]
	[DatabaseMapping(StoredProcedure = "[Stock.Flow.Document].[Group.Action]", Table = "Stock.Flow.Document.Group")]
	public class DocumentGroup : GenericEntity
	{
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupId", IsIdentity = true)]
		[DisplayName("Document group id")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public Guid? Id
		{
			get { return id; }
			set { id = value; }
		}
		
		/// <summary>
		/// Parent split; GetNaturalKeys takes every key prefix from it, so a group without a split
		/// yields no natural keys.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DisplayName("Document group split")]
		[UndefinedValues(ConstantType.NullReference)]
		public DocumentSplit DocumentSplit { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DisplayName("Document group employee")]
		public Employee Employee { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DisplayName("Document group branch")]
		public Branch Branch { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Prefix = "DocumentGroup", BlockPrefix = typeof(Organisation))]
		[DisplayName("Document group depot")]
		public Depot Depot { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupCode")]
		[DisplayName("Document group code")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public String Code
		{
			get { return code; }
			set { code = value; }
		}
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupName")]
		[DisplayName("Document group name")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public String Name { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupDescription")]
		[DisplayName("Document group description")]
		public String Description { get; set; }
		
		/// <summary>
		/// Non-nullable, so false is never emitted in serialization; when true it adds a key made
		/// of the split id code alone.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupIsDefault")]
		[DisplayName("Document group is default")]
		public Boolean IsDefault { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupCreatedOn")]
		[DisplayName("Document group created on")]
		public DateTimeOffset? CreatedOn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupApprovedOn")]
		[DisplayName("Document group approved on")]
		[UndefinedValues(ConstantType.NullReference)]
		public DateTimeOffset? ApprovedOn { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupDocumentFrom")]
		[DisplayName("Document group from")]
		public DateTimeOffset? DocumentFrom { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupDocumentTo")]
		[DisplayName("Document group to")]
		[UndefinedValues(ConstantType.NullReference)]
		public DateTimeOffset? DocumentTo { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupCreditSum")]
		[DisplayName("Document group credit sum")]
		public Decimal? CreditSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupCreditVatSum")]
		[DisplayName("Document group credit vat sum")]
		public Decimal? CreditVatSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupDebitSum")]
		[DisplayName("Document group debit sum")]
		public Decimal? DebitSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupDebitVatSum")]
		[DisplayName("Document group debit vat sum")]
		public Decimal? DebitVatSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupPrimaryDebitSum")]
		[DisplayName("Document primary group debit sum")]
		public Decimal? PrimaryDebitSum { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupReference")]
		[DisplayName("Document group reference")]
		public String Reference { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupSettings")]
		[DisplayName("Document group settings")]
		public KeyValue[] Settings { get; set; }

		/// <summary>
		/// Raw bytes from the GroupVersion column, read and written through the version field
		/// rather than an auto-property.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "GroupVersion")]
		public byte[] Version { get { return version; } set { version = value; } }

		[DataMember(EmitDefaultValue = false)]
		[DisplayName("Document group documents")]
		public List<Document> Documents { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DocumentPredicate DocumentPredicate { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public ArticlePredicate ArticlePredicate { get; set; }

		/// <summary>
		/// Returns keys that identify the group by its attributes instead of its Id, each prefixed
		/// with the parent split's id code.
		/// </summary>
		public override List<String> GetNaturalKeys()
		{
			List<String> keys = new List<String>();

			if (DocumentGroup.HasValue(DocumentSplit))
			{
				// Both keys share this prefix, so a code or default flag is distinguished only
				// within its own split.
				String idcode = DocumentSplit.GetIdCode();

				if (!String.IsNullOrEmpty(Code))
				{
					// Code is uppercased, so codes that differ only in case give the same key;
					// split id code X1 and code ab give X1AB.
					keys.Add(idcode + Code.ToUpper());
				}
				
				if (IsDefault)
				{
					// The bare id code, so any two default groups under one split produce the same
					// key.
					keys.Add(idcode);
				}
			}
			
			// Empty when the split has no value, or when the code is null or empty and the group
			// is not default.
			return keys;
		}

		public override FaultExceptionDetail Validate()
		{
			FaultExceptionDetail detail = new FaultExceptionDetail();

			return detail;
		}

		public override void SetDefaults()
		{
			// Sets creation to the local clock with its offset and clears approval, so a defaulted
			// group starts unapproved.
			CreatedOn = DateTimeOffset.Now;
			ApprovedOn = null;
		}
	}
}
