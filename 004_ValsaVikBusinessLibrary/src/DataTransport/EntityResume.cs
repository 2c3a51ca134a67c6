/*
 * Carries one entity's id, code, index and JSON text as a serializable row. Because its members
 * skip default values, an Id or Index of zero and a null Code or Json are left out of the
 * serialized output, and a reader cannot tell them apart from values that were never set.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// ValsaVik 1.0 EntityResume native entity.
    /// </summary>
    [DataContract]
    [DatabaseMapping(DisableIndexing = true)]
    public class EntityResume : GenericEntity
    {
        #region Properties

        #region Aggregation attributes

        /// <summary>
        /// EntityId property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Entity id")]
        public int Id { get; set; }

        /// <summary>
        /// EntityCode property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Entity code")]
        public string Code
        {
            // The getter and setter use the code field directly, with no checks, so null or empty
            // strings pass through unchanged.
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// EntityIndex property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Entity index")]
        public int Index { get; set; }

        /// <summary>
        /// EntityJson property.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Entity json")]
        public string Json { get; set; }

        #endregion

        #endregion
    }
}
