/*
 * A user who signs in with a code and a password within an emplacement.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Security
{
    /// <summary>
    /// Only the three DataMember properties below are written when serialized, and each one is
    /// omitted while null.
    /// </summary>
    [DataContract]
    [DisplayName("User")]
    public class User : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("User emplacement")]
        public Emplacement Emplacement { get; set; }

        /// <summary>
        /// Backed by the protected code field of GenericEntity rather than a field of its own, so
        /// code in the base class and subclasses reads the same value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("User code")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("User password")]
        public string Password { get; set; }
    }
}
