/*
 * Filter for payment searches. Each Criteria property narrows the search by one payment field, and
 * the contract and invoice predicates optionally filter by the linked entities.
 */
#region Using directives
using ValsaVik.Business.Library.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;
#endregion

namespace ValsaVik.Business.Library.Model.Finance
{
  /// <summary>
  /// Every member uses EmitDefaultValue false, so criteria left null are absent from the serialized
  /// predicate.
  /// </summary>
  [DataContract]
  public class PaymentPredicate : GenericPredicate
  {
    [DataMember(EmitDefaultValue = false)]
    public Criteria<List<string>> Codes { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public Criteria<AmountInterval> Amount { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public Criteria<DateInterval> CreatedOn { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public Criteria<DateInterval> ApprovedOn { get; set; }

    [DataMember(EmitDefaultValue = false)]
    public Criteria<List<string>> Descriptions { get; set; }

    /// <summary>
    /// Selects by a list of payment entities instead of by a field value.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public Criteria<List<Payment>> Payments { get; set; }

    //----------------------------------------------------------------- Optional linked predicates

    [DataMember(EmitDefaultValue = false)]
    public ContractPredicate ContractPredicate { get; set; }

    /// <summary>
    /// Filters by the linked invoice, alongside the contract predicate.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public InvoicePredicate InvoicePredicate { get; set; }
  }
}
