/*
 * ContractorResumePredicate is a data-contract filter derived from GenericPredicate that pairs a
 * DateInterval with a ContractorPredicate. Either one left null is omitted when serialized.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.DataTransport
{
    [DataContract()]
    public class ContractorResumePredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public DateInterval DateInterval { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public ContractorPredicate ContractorPredicate { get; set; }
    }
}
