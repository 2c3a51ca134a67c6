/*
 * Models a VAT rate owned by an organisation and the predicate used to filter rates. Vat maps its
 * fields to columns through DatabaseColumn attributes and names only an action procedure, with no
 * table. GetNaturalKeys scopes the code and default keys to the organisation's id code, and
 * Validate reports a negative rate value as a fault item.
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
	public class VatPredicate : GenericPredicate
	{
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Codes { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Names { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<String>> Descriptions { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Criteria<AmountInterval> Value { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		public Boolean? IsDefault { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Criteria<List<Vat>> Vats { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public OrganisationPredicate OrganisationPredicate { get; set; }
	}

	[DataContract]
	[DisplayName("Vat")]
	[DatabaseMapping(StoredProcedure = "[Stock].[Vat.Action]")]
	public class Vat : GenericEntity
	{
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatId", IsIdentity = true)]
		[DisplayName("Vat id")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public Guid? Id
		{
			get { return id; }
			set { id = value; }
		}
		
		[DataMember(EmitDefaultValue = false)]
		[DisplayName("Vat organisation")]
		[UndefinedValues(ConstantType.NullReference)]
		public Organisation Organisation { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatCode")]
		[DisplayName("Vat code")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public String Code
		{
			get { return code; }
			set { code = value; }
		}
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatName")]
		[DisplayName("Vat name")]
		[UndefinedValues(ConstantType.GuidEmpty)]
		public String Name { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatDescription")]
		[DisplayName("Vat description")]
		public String Description { get; set; }
		
		/// <summary>
		/// Nullable; Validate checks the sign only when a value is set.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatValue")]
		[DisplayName("Vat value")]
		public Decimal? Value { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatIsDefault")]
		[DisplayName("Vat is default")]
		public Boolean IsDefault { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatSettings")]
		[DisplayName("Vat settings")]
		public KeyValue[] Settings { get; set; }

		[DataMember(EmitDefaultValue = false)]
		[DatabaseColumn(Name = "VatVersion")]
		public byte[] Version { get { return version; } set { version = value; } }

		public override List<String> GetNaturalKeys()
		{
			List<String> keys = new List<String>();

			// Keys exist only for a VAT with an organisation; each is prefixed with that
			// organisation's id code.
			if (Vat.HasValue(Organisation))
			{
				String idcode = Organisation.GetIdCode();

				if (!String.IsNullOrEmpty(Code))
				{
					// Code key is case-insensitive: id code O1 and code std give O1STD.
					keys.Add(idcode + Code.ToUpper()); 
				}

				if (IsDefault)
				{
					// Bare id code, so any two default rates of one organisation produce the same
					// key.
					keys.Add(idcode);
				}
			}

			return keys;
		}

		public override FaultExceptionDetail Validate()
		{
			FaultExceptionDetail detail = new FaultExceptionDetail();

			// Null passes, and so does zero, since only values below zero add an item; for example
			// -5 yields one item, while 0 and 21 yield none.
			if (Value.HasValue && Value < 0)
			{
				detail.Items.Add(new FaultExceptionDetail("Vat value should be positive."));
			}
			// The detail is returned even when no item was added.
			return detail;
		}
	}
}
