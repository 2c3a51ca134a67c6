/*
 * A person, with the user it signs in as, and the predicate that selects persons.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Security;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Carries its own DataContract mark, because DataContractAttribute is not inherited from
    /// GenericPredicate.
    /// </summary>
    [DataContract]
    public class PersonPredicate : GenericPredicate
    {
    }

    [DataContract]
    [DisplayName("Person")]
    public class Person : GenericEntity
    {
        /// <summary>
        /// Hides any inherited Id with a nullable Guid kept in the inherited id field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Person id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Person emplacement")]
        public Emplacement Emplacement { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Person first name")]
        public string FirstName { get; set; }

        /// <summary>
        /// When null it is left out of serialized output, so a reader must check it before use.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Person user")]
        public User User { get; set; }
    }
}
