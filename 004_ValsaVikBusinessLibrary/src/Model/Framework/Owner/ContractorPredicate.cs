/*
 * Describes a serializable search filter for contractor records. Each member is one of three
 * things: a criterion over one contractor field, a nested filter for a related record, or a flag.
 * Because every member sets EmitDefaultValue to false, unset criteria and false flags are left out
 * of the serialized data, so only what a caller sets is sent.
 */
namespace ValsaVik.Business.Library.Model.Framework.Owner
{
  using ValsaVik.Business.Library.Common;
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  [DataContract]
  public class ContractorPredicate : GenericPredicate
  {
    /// <summary>
    /// Each list criterion wraps a list of values for the matching Contractor field. When the
    /// criterion itself is null, it is not written at all.
    /// </summary>
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> Codes { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> Numbers { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<ContractorActionType>> ContractorActionTypes { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> FirstNames { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> LastNames { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<DateInterval> BornOn { get; set; }
    /// <summary>
    /// This one takes an AmountInterval rather than the DateInterval used by BornOn.
    /// </summary>
    [DataMember(EmitDefaultValue = false)] public Criteria<AmountInterval> BornOnDay { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<ContractorGenderType>> ContractorGenderTypes { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> Emails { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> Phones { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> Addresses { get; set; }
    [DataMember(EmitDefaultValue = false)] public Criteria<List<string>> References { get; set; }

    /// <summary>
    /// Filters by whole Contractor objects instead of by single field values.
    /// </summary>
    [DataMember(EmitDefaultValue = false)] public Criteria<List<Contractor>> Contractors { get; set; }

    /// <summary>
    /// These nested predicates apply to the related organisation, person, bank and group records,
    /// and each is omitted when null.
    /// </summary>
    [DataMember(EmitDefaultValue = false)] public OrganisationPredicate OrganisationPredicate { get; set; }
    [DataMember(EmitDefaultValue = false)] public PersonPredicate PersonPredicate { get; set; }
    [DataMember(EmitDefaultValue = false)] public BankPredicate BankPredicate { get; set; }
    [DataMember(EmitDefaultValue = false)] public ContractorGroupPredicate ContractorGroupPredicate { get; set; }

    /// <summary>
    /// A false flag is never written, but a receiver still reads it as false, since false is the
    /// default for bool.
    /// </summary>
    [DataMember(EmitDefaultValue = false)] public bool ContractorGroupExclude { get; set; }
    [DataMember(EmitDefaultValue = false)] public bool LoadContractorGroups { get; set; }
    [DataMember(EmitDefaultValue = false)] public bool LoadFilestreams { get; set; }
  }
}
