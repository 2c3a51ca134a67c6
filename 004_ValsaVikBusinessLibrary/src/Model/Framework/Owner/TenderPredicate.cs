using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Contains the conditions for filtering tenders of organisations.
    /// </summary>
    [DataContract]
    public class TenderPredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets the codes, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }
        /// <summary>
        /// Gets or sets the tender action types, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<TenderActionType>> TenderActionTypes { get; set; }
        /// <summary>
        /// Gets or sets the names, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }
        /// <summary>
        /// Gets or sets the descriptions, or null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }
        /// <summary>
        /// Gets or sets the list of tenders belonging to an organisation, or null if not
        /// restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Tender>> Tenders { get; set; }
        /// <summary>
        /// Gets or sets the conditions for filtering organisations to which tenders belong, or
        /// null if not restricted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }
    }
}
