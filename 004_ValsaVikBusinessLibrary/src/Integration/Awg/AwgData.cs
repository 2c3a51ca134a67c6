/*
 * Serializable data contract that carries a store, an order, a device identifier, a document and
 * the organisation, branch and branch-unit owner levels, plus an optional lock time, together as
 * one payload; because every member sets EmitDefaultValue to false, members left null are left out
 * of the serialized output.
 */
using ValsaVik.Business.Library.Attributes;
using OrderingApp.Library.Model;
using ValsaVik.Business.Library.Model.Stock;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Awg
{
    [DataContract]
    public class AwgData
    {
        [DataMember(EmitDefaultValue = false)]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Store Store { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public OrderingApp.Library.Model.Order Order { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public String DeviceId { get; set; }
        [DataMember(EmitDefaultValue = false)]
        [UndefinedValues(ConstantType.NullReference)]
        public Document Document { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Organisation Organisation { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Branch Branch { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public BranchUnit BranchUnit { get; set; }
        /// <summary>
        /// Nullable, so a payload that was never locked keeps this null and the serializer drops
        /// it, rather than writing DateTimeOffset's default value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTimeOffset? LockedOn { get; set; }
    }
}
