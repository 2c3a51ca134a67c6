/*
 * Declares a data contract, derived from GenericEntity, for grouped counts of marks. A Person, a
 * MarkEntityType, an entity Guid and a MarkActionType are the members marked AllowGrouping,
 * alongside a CreatedOn integer and a MarkCount count.
 */
namespace ValsaVik.Business.Library.DataTransport
{
    using System;
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;
    using ValsaVik.Business.Library.Model;
    using ValsaVik.Business.Library.Model.Framework.Owner;

    [DataContract, DatabaseMapping(DisableIndexing = true)]
    public class MarkResume : GenericEntity
    {
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "MarkPersonId", AllowGrouping = true), DisplayName("Mark person")]
        public Person Person { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "MarkEntityType", AllowGrouping = true), DisplayName("Mark entity type")]
        public MarkEntityType MarkEntityType { get; set; }
        /// <summary>
        /// A nullable Guid, so an entity id that was never set stays null and is left out of the
        /// serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "MarkEntityId", AllowGrouping = true), DisplayName("Mark entity id")]
        public Guid? EntityId { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "MarkActionType", AllowGrouping = true), DisplayName("Mark action type")]
        public MarkActionType MarkActionType { get; set; }
        /// <summary>
        /// CreatedOn is an int? and, unlike the four members above, is declared without
        /// AllowGrouping.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreatedOn"), DisplayName("Mark created on")]
        public int? CreatedOn { get; set; }
        /// <summary>
        /// Maps to MarkCount; a count of 0 is still serialized because only null is the default of
        /// int?.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "MarkCount"), DisplayName("Mark count")]
        public int? Count { get; set; }
    }
}
