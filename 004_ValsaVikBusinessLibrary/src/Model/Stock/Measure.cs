/*
 * Measure defines a data-contract entity owned by an organisation, with a code, name, description,
 * default flag and settings, handled through the "[Stock].[Measure.Action]" procedure. Id, Code
 * and Version use fields inherited from GenericEntity. GetNaturalKeys gives a coded key and, for a
 * default measure, a key made only from the organisation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("Measure")]
    [DatabaseMapping(StoredProcedure = "[Stock].[Measure.Action]")]
    public class Measure : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureId", IsIdentity = true)]
        [DisplayName("Measure id"), UndefinedValues(ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set
            {
                id = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Measure organisation"), UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureCode")]
        [DisplayName("Measure code"), UndefinedValues(ConstantType.GuidEmpty)]
        public String Code
        {
            get { return code; }
            set
            {
                code = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureName")]
        [DisplayName("Measure name"), UndefinedValues(ConstantType.GuidEmpty)]
        public String Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureDescription")]
        [DisplayName("Measure description")]
        public String Description { get; set; }

        /// <summary>
        /// IsDefault is a non-nullable Boolean, so with EmitDefaultValue = false a value of false
        /// is not written out, and a missing value reads back as false anyway.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureIsDefault")]
        [DisplayName("Measure is default")]
        public Boolean IsDefault { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureSettings")]
        [DisplayName("Measure settings")]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "MeasureVersion")]
        public Byte[] Version
        {
            get { return version; }
            set
            {
                version = value;
            }
        }

        /// <summary>
        /// Get natural keys.
        /// </summary>
        /// <returns>Natural keys.</returns>
        public override List<String> GetNaturalKeys()
        {
            List<String> naturalKeys = new List<String>();
            // Nothing is produced without an organisation, so a code or default flag on its own
            // adds no key.
            if (HasValue(Organisation))
            {
                String organisationIdCode = Organisation.GetIdCode();
                if (!String.IsNullOrEmpty(Code))
                {
                    // For an organisation id code "O1" and the code "kg", this key is "O1KG".
                    naturalKeys.Add(organisationIdCode + Code.ToUpper());
                }
                if (IsDefault)
                {
                    // A default measure adds the bare organisation id code, so two default
                    // measures in one organisation produce the same key string.
                    naturalKeys.Add(organisationIdCode);
                }
            }
            return naturalKeys;
        }
    }
}
