/*
 * Maps a payment to the stored procedure named in DatabaseMapping, with scalar properties tied to
 * columns by DatabaseColumn. Id, Code and Version read and write fields inherited from
 * GenericEntity. The base overrides supply a natural key built from contract and code, and the
 * default creation time.
 */
#region Using directives
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace ValsaVik.Business.Library.Model.Finance
{
  [DataContract]
  [DisplayName("Payment")]
  [DatabaseMapping(StoredProcedure = "[Finance].[Payment.Action]")]
  public class Payment : GenericEntity
  {
    #region Public properties

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentId", IsIdentity = true)]
    [DisplayName("Payment id")]
    [UndefinedValues(ConstantType.GuidEmpty)]

    public Guid? Id
    {
      get { return id; }
      set { id = value; }
    }

    /// <summary>
    /// Contract and Invoice have no DatabaseColumn attribute, unlike the scalar properties. Only
    /// the contract feeds the natural key.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Payment contract")]
    [UndefinedValues(ConstantType.NullReference)]

    public Contract Contract { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DisplayName("Payment invoice")]

    public Invoice Invoice { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentCode")]
    [DisplayName("Payment code")]
    [UndefinedValues(ConstantType.GuidEmpty)]

    public string Code
    {
      get { return code; }
      set { code = value; }
    }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentAmount")]
    [DisplayName("Payment amount")]
    [UndefinedValues(ConstantType.NullReference)]

    public decimal? Amount { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentCreatedOn")]
    [DisplayName("Payment created on")]

    public DateTimeOffset? CreatedOn { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentApprovedOn")]
    [DisplayName("Payment approved on")]
    [UndefinedValues(ConstantType.NullReference)]

    public DateTimeOffset? ApprovedOn { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentDescription")]
    [DisplayName("Payment description")]

    public string Description { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentSettings")]
    [DisplayName("Payment settings")]

    public KeyValue[] Settings { get; set; }

    [DataMember(EmitDefaultValue = false)]
    [DatabaseColumn(Name = "PaymentVersion")]

    public byte[] Version
    {
      get { return version; }
      set { version = value; }
    }

    #endregion

    #region Base overrides

    /// <summary>
    /// Produces one key: the contract's GetIdCode result followed by the upper-cased Code. For
    /// example, code "pay-7" contributes "PAY-7", so codes that differ only in case collide within
    /// a contract. With no contract or an empty code, the list is empty.
    /// </summary>
    public override List<string> GetNaturalKeys()
    { // Code + Contract
      List<string> naturalKeys = new List<string>();
      if (GenericEntity.HasValue(this.Contract) && !String.IsNullOrEmpty(Code))
      {
        naturalKeys.Add(this.Contract.GetIdCode() + Code.ToUpper());
      }
      return naturalKeys;
    }

    /// <summary>
    /// Uses DateTimeOffset.Now, so the stamp carries the local offset of the machine running the
    /// code.
    /// </summary>
    public override void SetDefaults()
    {
      CreatedOn = DateTimeOffset.Now;
    }

    #endregion
  }
}
