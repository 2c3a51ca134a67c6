/*
 * Describes a payment tender owned by an organisation as a serializable record whose properties
 * are tied by attributes to columns of the Owner tender stored procedure. Id, Code and Version
 * read and write fields inherited from GenericEntity. GetNaturalKeys builds the business key from
 * the owning organisation plus the code.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    [DisplayName("Tender")]
    [DatabaseMapping(StoredProcedure = "[Owner].[Tender.Action]")]
    public class Tender : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderId", IsIdentity = true)]
        [DisplayName("Tender id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Tender organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderCode")]
        [DisplayName("Tender code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderActionType")]
        [DisplayName("Tender action type")]
        [UndefinedValues(TenderActionType.Undefined)]
        public TenderActionType TenderActionType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderName")]
        [DisplayName("Tender name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderDescription")]
        [DisplayName("Tender description")]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderSettings")]
        [DisplayName("Tender settings")]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "TenderVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Returns an empty list unless both an organisation and a non-empty code are present.
        /// Otherwise it returns one key: the organisation id-code followed by the upper-cased code,
        /// so "cash" and "Cash" under the same organisation yield the same key.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (HasValue(Organisation) && !String.IsNullOrEmpty(Code))
                naturalKeys.Add(Organisation.GetIdCode() + Code.ToUpper());

            return naturalKeys;
        }
    }
}
