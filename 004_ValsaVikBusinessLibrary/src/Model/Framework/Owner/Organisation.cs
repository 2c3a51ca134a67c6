/*
 * An organisation that owns branches, employees, articles and contracts, and the predicate that
 * selects organisations. Its action type flags tell what it is, for example a dealer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Security;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Carries its own DataContract mark, as that attribute does not pass down from
    /// GenericPredicate.
    /// </summary>
    [DataContract]
    public class OrganisationPredicate : GenericPredicate
    {
    }

    /// <summary>
    /// Only the properties marked DataMember are serialized, each omitted when null; DisplayName
    /// gives the caption shown for the class and each property.
    /// </summary>
    [DataContract]
    [DisplayName("Organisation")]
    public class Organisation : GenericEntity
    {
        /// <summary>
        /// Hides any Id inherited from GenericEntity with a nullable Guid kept in the inherited id
        /// field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation emplacement")]
        public Emplacement Emplacement { get; set; }

        /// <summary>
        /// Reads and writes the inherited code field, the same way Branch, BranchGroup and Group
        /// do.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation code")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation IDNO")]
        public string IDNO { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation name")]
        public string Name { get; set; }

        /// <summary>
        /// Keeps the offset from UTC with the date; null leaves it out of serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation registered on")]
        public DateTimeOffset? RegisteredOn { get; set; }

        /// <summary>
        /// Flags of OrganisationActionType telling what the organisation is, for example a dealer.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation action type")]
        public Flags<OrganisationActionType> OrganisationActionType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Organisation filestreams")]
        public List<Filestream> Filestreams { get; set; }
    }
}
