/*
 * Defines the contractor record that is exchanged over service contracts and mapped to the
 * [Owner].[Contractor.Action] stored procedure. Attributes on each scalar property give its column
 * name and display name. Organisation, person, bank, group and file data hang off the record as
 * nested objects. GetNaturalKeys combines the organisation's id code with the contractor's code,
 * number and person, so a contractor without an organisation yields no keys.
 */
namespace ValsaVik.Business.Library.Model.Framework.Owner
{
  using ValsaVik.Business.Library.Attributes;
  using ValsaVik.Business.Library.Common;
  using ValsaVik.Business.Library.Model.Framework.Security;
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using ValsaVik.Business.Library.Model.Framework.Common;

  [DataContract]
  [DisplayName("Contractor")]
  [DatabaseMapping(StoredProcedure = "[Owner].[Contractor.Action]")]
  public class Contractor : GenericEntity
  {
    /// <summary>
    /// Marked as the ContractorId identity column. It reads and writes the id field directly
    /// instead of using an auto-property.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorId", IsIdentity = true)]
    [DisplayName("Contractor id")]
    [UndefinedValues(ConstantType.GuidEmpty)]
    public Guid? Id
    {
      get { return id; }
      set { id = value; }
    }

    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Contractor organisation")]
    [UndefinedValues(ConstantType.NullReference)]
    public Organisation Organisation { get; set; }

    /// <summary>
    /// Person columns are mapped with the ContractorPerson prefix and Emplacement as the block
    /// prefix. Organisation and Bank carry no column mapping here.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Prefix = "ContractorPerson", BlockPrefix = typeof(Emplacement))]
    [DisplayName("Contractor person")]
    [UndefinedValues(ConstantType.NullReference)]
    public Person Person { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Contractor bank")]
    public Bank Bank { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorCode")]
    [DisplayName("Contractor code")]
    [UndefinedValues(ConstantType.GuidEmpty)]
    public string Code { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorNumber")]
    [DisplayName("Contractor number")]
    public string Number { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorActionType")]
    [DisplayName("Contractor action type")]
    public ContractorActionType? ContractorActionType { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorName")]
    [DisplayName("Contractor name")]
    [UndefinedValues(ConstantType.GuidEmpty)]
    public string Name { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorFirstName")]
    [DisplayName("Contractor first name")]
    public string FirstName { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorLastName")]
    [DisplayName("Contractor last name")]
    public string LastName { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorBornOn")]
    [DisplayName("Contractor born on")]
    public DateTimeOffset? BornOn { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorGenderType")]
    [DisplayName("Contractor gender type")]
    public ContractorGenderType? ContractorGenderType { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorEmail")]
    [DisplayName("Contractor email")]
    public string Email { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorPhone")]
    [DisplayName("Contractor phone")]
    public string Phone { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorAddress")]
    [DisplayName("Contractor address")]
    public string Address { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorReference")]
    [DisplayName("Contractor reference")]
    public string Reference { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorAccount")]
    [DisplayName("Contractor account")]
    public string Account { get; set; }

    /// <summary>
    /// The whole KeyValue array maps to the single ContractorSettings column.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorSettings")]
    [DisplayName("Contractor settings")]
    public KeyValue[] Settings { get; set; }

    /// <summary>
    /// Backed by the version field and mapped to ContractorVersion. Unlike the other mapped
    /// properties, it has no display name.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "ContractorVersion")]
    public byte[] Version
    {
      get { return version; }
      set { version = value; }
    }

    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Contractor groups")]
    public List<ContractorGroup> ContractorGroups { get; set; }

    /// <summary>
    /// A single file kept alongside the Filestreams list; both are left out of serialization when
    /// null.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Contractor filestream")]
    public Filestream Filestream { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Contractor filestreams")]
    public List<Filestream> Filestreams { get; set; }

    /// <summary>
    /// Builds zero to three text keys for the contractor, each starting with the organisation's id
    /// code. It returns a new list on every call, so callers may change it freely.
    /// </summary>
    public override List<String> GetNaturalKeys()
    {
      List<String> naturalKeys = new List<String>();
      // Without an organisation no key is produced and the empty list is returned, even when Code,
      // Number or Person are set.
      if (GenericEntity.HasValue(this.Organisation))
      {
        String idCode = Organisation.GetIdCode();
        // Code and Number are upper-cased, so "ab12" and "AB12" give the same key, while the id
        // code is used exactly as returned. For example, id code "K1" with Code "ab12" and Number
        // "n5" gives "K1AB12" and "K1N5".
        if (!String.IsNullOrEmpty(this.Code))
          naturalKeys.Add(idCode + this.Code.ToUpper());
        if (!String.IsNullOrEmpty(this.Number))
          naturalKeys.Add(idCode + this.Number.ToUpper());
        // The person part uses the person's own id code without upper-casing. Keys are not
        // deduplicated, so a Code equal to Number, ignoring case, adds the same key twice.
        if (GenericEntity.HasValue(Person))
          naturalKeys.Add(idCode + Person.GetIdCode());
      }
      return naturalKeys;
    }
  }
}
