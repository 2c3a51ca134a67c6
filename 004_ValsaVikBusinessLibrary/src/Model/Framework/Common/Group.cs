/*
 * A group of a split with its names and the branches it holds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Framework.Common
{
    /// <summary>
    /// Serialized by data contract, so only the members marked DataMember travel, and each is left
    /// out when it is null because EmitDefaultValue is false.
    /// </summary>
    [DataContract]
    [DisplayName("Group")]
    public class Group : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Group split")]
        public Split Split { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Group code")]
        public string Code
        {
            // Reads and writes the inherited code field rather than a field of its own.
            get { return code; }
            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Group name")]
        public string Name { get; set; }

        /// <summary>
        /// Names per culture key; KeyValue.Find(Names, key) picks the entry for one key and gives
        /// null when the array or the key is missing.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Group names")]
        public KeyValue[] Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Group branches")]
        public List<Branch> Branches { get; set; }
    }
}
