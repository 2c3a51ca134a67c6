/*
 * An employee: a person working for an organisation in some role, and the predicate that selects
 * employees.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    public enum EmployeeActorType
    {
    }

    [DataContract]
    public class EmployeePredicate : GenericPredicate
    {
    }

    /// <summary>
    /// Links a Person to an Organisation, with a role, a default flag and a State.
    /// </summary>
    [DataContract]
    [DisplayName("Employee")]
    public class Employee : GenericEntity
    {
        /// <summary>
        /// Hides any inherited Id with a nullable Guid kept in the inherited id field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee person")]
        public Person Person { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee organisation")]
        public Organisation Organisation { get; set; }

        /// <summary>
        /// Nullable, so an unset role is null and dropped from serialized output rather than
        /// written as 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee actor type")]
        public EmployeeActorType? EmployeeActorType { get; set; }

        /// <summary>
        /// Nullable flag: null is omitted when serialized, while false is written, as only null
        /// counts as the default here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee is default")]
        public bool? IsDefault { get; set; }

        /// <summary>
        /// State's own IsActive is also nullable, so activity can be true, false or not given.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee state")]
        public State State { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Employee filestreams")]
        public List<Filestream> Filestreams { get; set; }
    }
}
