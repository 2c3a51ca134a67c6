/*
 * Carries the result of one lookup request: the raw response body, the fields mapped from it by
 * ExternalReference names, the rate-limit counters, and any fault detail.
 */
#region Using directives
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
#endregion

namespace ValsaVik.Business.Library.Integration.Termene
{
  [DataContract]
  [DisplayName("Termene data")]

  public class TermeneData
  {
    #region Public properties

    #region HTTP object (JSON deserialized) raw data

    /// <summary>
    /// EmitDefaultValue false, here and below, means null strings and zero counters are left out
    /// when this object is serialized.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]

    [ExternalReference("cui")]
    public String VatId { get; set; }

    [DataMember(EmitDefaultValue = false)]

    [ExternalReference("nume")]
    public String Name { get; set; }

    [DataMember(EmitDefaultValue = false)]

    [ExternalReference("tip", false, true)]
    public TermeneDataType TermeneDataType { get; set; }

    [DataMember(EmitDefaultValue = false)]

    public string ResponseBody { get; set; }

    /// <summary>
    /// The three rate-limit properties are the only ones with the fourth ExternalReference flag
    /// set, and their names follow the style of HTTP response headers.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]

    [ExternalReference("x-ratelimit-limit", false, false, true)]
    public UInt16 RequestLimit { get; set; }

    [DataMember(EmitDefaultValue = false)]

    [ExternalReference("x-ratelimit-remaining", false, false, true)]
    public UInt16 RequestRemaining { get; set; }

    [DataMember(EmitDefaultValue = false)]

    [ExternalReference("x-ratelimit-reset", false, false, true)]
    public UInt64 RequestDateReset { get; set; }

    #endregion

    [DataMember(EmitDefaultValue = false)]

    public FaultExceptionDetail FaultExceptionDetail { get; set; }

    #endregion
  }
}
