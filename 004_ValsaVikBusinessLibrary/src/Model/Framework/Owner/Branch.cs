/*
 * A branch of an organisation, such as a restaurant: its names, addresses, descriptions and
 * schedules per culture, its place and its distance from the user, and the branch groups it
 * belongs to. The predicate selects branches.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Carries its own DataContract mark, as that attribute does not pass down from
    /// GenericPredicate.
    /// </summary>
    [DataContract]
    public class BranchPredicate : GenericPredicate
    {
    }

    [DataContract]
    [DisplayName("Branch")]
    public class Branch : GenericEntity
    {
        /// <summary>
        /// Hides any Id inherited from GenericEntity with a nullable Guid kept in the inherited id
        /// field; through a GenericEntity reference the base member is used instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch organisation")]
        public Organisation Organisation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch code")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Name holds a single caption while Names keeps one entry per culture key; they are
        /// separate values, so setting one leaves the other unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch name")]
        public string Name { get; set; }

        /// <summary>
        /// Descriptions, Addresses and Schedules below have the same keyed form; KeyValue.Find
        /// gives null for a missing array or key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch names")]
        public KeyValue[] Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch descriptions")]
        public KeyValue[] Descriptions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch addresses")]
        public KeyValue[] Addresses { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch schedules")]
        public KeyValue[] Schedules { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch action type")]
        public Flags<BranchActionType> BranchActionType { get; set; }

        /// <summary>
        /// Latitude and Longitude are nullable, so a branch with no place set leaves both out of
        /// its serialized form; a 0 would still be written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch latitude")]
        public double? Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch longitude")]
        public double? Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        /// <summary>
        /// A stored value, not derived here from Latitude and Longitude, so it is only as current
        /// as the code that last set it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch distance")]
        public double? Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        /// <summary>
        /// UpdatedOn and DeletedOn keep their offset from UTC; a null value is omitted when
        /// serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch updated on")]
        public DateTimeOffset? UpdatedOn
        {
            get { return updatedOn; }
            set { updatedOn = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch deleted on")]
        public DateTimeOffset? DeletedOn
        {
            get { return deletedOn; }
            set { deletedOn = value; }
        }

        /// <summary>
        /// Each group sits within its own BranchSplit; a null list is left out, but an empty list
        /// is still serialized.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch groups")]
        public List<BranchGroup> BranchGroups { get; set; }

        /// <summary>
        /// One Filestream besides the Filestreams list; each is reached through its Url.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch filestream")]
        public Filestream Filestream { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch filestreams")]
        public List<Filestream> Filestreams { get; set; }
    }
}
