/*
 * MeasurePredicate holds query criteria for Measure: string lists for codes, names and
 * descriptions, an optional default flag, explicit Measure items and a nested
 * OrganisationPredicate. Each member is left out of serialized data when unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    public class MeasurePredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<String>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<String>> Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<String>> Descriptions { get; set; }

        /// <summary>
        /// IsDefault is nullable here, unlike the entity's Boolean, so null stands apart from both
        /// true and false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Boolean? IsDefault { get; set; }

        //Items
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Measure>> Measures { get; set; }

        //Links
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }
    }
}
