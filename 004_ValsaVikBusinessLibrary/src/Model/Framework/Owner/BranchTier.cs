/*
 * Records that one branch supplies another, with a responsible employee and free-text notes,
 * mapped to the Owner BranchTier stored procedure. Supplier and Consumer are both Branch values,
 * so each gets its own column prefix to keep their columns apart. GetNaturalKeys derives keys from
 * the two branches and from the employee.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using OrderingApp.Library.Common;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("BranchTier")]
    [DatabaseMapping(StoredProcedure = "[Owner].[BranchTier.Action]")]
    public class BranchTier : GenericEntity
    {
        /// <summary>
        /// Wraps the inherited id field, so the base class sees the same value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BranchTierId", IsIdentity = true)]
        [DisplayName("Branch tier id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Supplier")]
        [DisplayName("Branch tier supplier")]
        [UndefinedValues(ConstantType.NullReference)]
        public Branch Supplier { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Prefix = "Consumer")]
        [DisplayName("Branch tier consumer")]
        [UndefinedValues(ConstantType.NullReference)]
        public Branch Consumer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Branch tier employee")]
        [UndefinedValues(ConstantType.NullReference)]
        public Employee Employee { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BranchTierNotes")]
        [DisplayName("Branch tier notes")]
        public String Notes { get; set; }

        /// <summary>
        /// Passes through to the inherited version field. A null array is omitted from the payload.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "BranchTierVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// The pair key is added only when both supplier and consumer are present, and the employee
        /// key only with that pair, so one employee may answer for several tiers. Example:
        /// supplier S, consumer C and employee E give SC and SCE. With no consumer, nothing is
        /// returned.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> keys = new List<string>();

            if (HasValue(Supplier) && HasValue(Consumer))
            {
                keys.Add(Supplier.GetIdCode() + Consumer.GetIdCode());
            }

            if (HasValue(Supplier) && HasValue(Consumer) && HasValue(Employee))
            {
                keys.Add(Supplier.GetIdCode() + Consumer.GetIdCode() + Employee.GetIdCode());
            }

            return keys;
        }
    }
}
