/*
 * Describes one audit entry for a change: who made it, what kind of action it was, which record it
 * touched, and the record's text before and after, plus optional key-value settings. Data-contract
 * attributes carry it across the service boundary, and column attributes map it to the Owner Track
 * stored procedure. SetDefaults is the only behaviour.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Track")]
    [DatabaseMapping(StoredProcedure = "[Owner].[Track.Action]")]
    public class Track : GenericEntity
    {
        /// <summary>
        /// Reads and writes the inherited id field instead of being an auto-property, so the base
        /// class and this property share one value. Because EmitDefaultValue is false, a null Id is
        /// left out of the payload.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackId", IsIdentity = true)]
        [DisplayName("Track id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Track employee")]
        [UndefinedValues(ConstantType.NullReference)]
        public Employee Employee { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackActionType")]
        [DisplayName("Mark entity type")]
        [UndefinedValues(TrackActionType.Undefined)]
        public TrackActionType TrackActionType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackEntityId")]
        [DisplayName("Track entity id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? EntityId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackEntityBefore")]
        [DisplayName("Track entity before")]
        public string EntityBefore { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackEntityAfter")]
        [DisplayName("Track entity after")]
        public string EntityAfter { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackCreatedOn")]
        [DisplayName("Track created on")]
        public DateTimeOffset? CreatedOn
        {
            // Backed by the inherited createdOn field, like Id.
            get { return createdOn; }
            set { createdOn = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TrackSettings")]
        [DisplayName("Track settings")]
        public KeyValue[] Settings { get; set; }

        /// <summary>
        /// Sets CreatedOn to the current local time with its offset, overwriting any value already
        /// there, so calling it on a loaded entry would replace its recorded time.
        /// </summary>
        public override void SetDefaults()
        {
            CreatedOn = DateTimeOffset.Now;
        }
    }
}
