/*
 * Describes a document split, owned by an organisation and optionally typed by SplitDocumentType,
 * together with the predicate used to filter splits. Properties map to split table columns through
 * DatabaseColumn attributes, while the owning organisation travels as a nested object.
 * GetNaturalKeys derives keys from the code and type, scoped to that organisation's id code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Stock
{
	[DataContract]
	public class DocumentSplitPredicate : GenericPredicate
	{
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Codes { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<SplitDocumentType>> SplitDocumentTypes { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Names { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Boolean? IsSystem { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Boolean? IsExclusive { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<DocumentSplit>> DocumentSplits { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public OrganisationPredicate OrganisationPredicate { get; set; }
	}

	[DataContract]
	[DisplayName("Document split")]
	[DatabaseMapping(StoredProcedure = "[Stock.Flow.Document].[Split.Action]", Table = "Stock.Flow.Document.Split")]
	public class DocumentSplit : GenericEntity
	{
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitId", IsIdentity = true)]
		[DisplayName("Document split id")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public Guid? Id
		{
			get { return id; }
			set { id = value; }
		}
		
		/// <summary>
		/// Owning organisation; without it GetNaturalKeys returns an empty list.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DisplayName("Document split organisation")]
		[UndefinedValues(ConstantType.NullReference)]
		public Organisation Organisation { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitCode")]
		[DisplayName("Document split code")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public String Code
		{
			get { return code; }
			set { code = value; }
		}
		
		/// <summary>
		/// Nullable, so a split may have no type; only a set type adds a natural key.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitDocumentType")]
		[DisplayName("Document split type")]
		public SplitDocumentType? SplitDocumentType { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitName")]
		[DisplayName("Document split name")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public String Name { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitIsSystem")]
		[DisplayName("Document split is system")]
		public Boolean IsSystem { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitIsExclusive")]
		[DisplayName("Document split is exclusive")]
		public Boolean IsExclusive { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitSettings")]
		[DisplayName("Document split settings")]
		public KeyValue[] Settings { get; set; }

		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "SplitVersion")]
		public byte[] Version { get { return version; } set { version = value; } }

		/// <summary>
		/// Builds up to two keys, both prefixed with the organisation id code: one from the
		/// uppercased code and one from the uppercased type name.
		/// </summary>
		public override List<String> GetNaturalKeys()
		{
			List<String> keys = new List<String>();

			if (DocumentSplit.HasValue(Organisation))
			{
				String idcode = Organisation.GetIdCode();

				if (!String.IsNullOrEmpty(Code))
				{
					keys.Add(idcode + Code.ToUpper());
				}

				if (SplitDocumentType.HasValue)
				{
					// ToString on the nullable enum yields the member name, so id code O1 and a
					// type named Sale give O1SALE; type keys share the key space with code keys,
					// so a code spelled like a type name produces the same key.
					keys.Add(idcode + SplitDocumentType.ToString().ToUpper()); 
				}
			}

			return keys;
		}
	}
}
