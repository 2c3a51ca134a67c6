/*
 * Defines a filter for push registrations and the push registration record itself. PushPredicate
 * groups optional criteria over token, device type, reference, UUID, serial and model lists,
 * creation and update intervals, and a nested person predicate; unset members are omitted from the
 * message. Push maps each scalar to a column of the Owner push stored procedure and links a person
 * without a column. It derives natural keys from token and reference and stamps its creation time
 * in SetDefaults.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public class PushPredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Tokens { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<PushDeviceType>> PushDeviceTypes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> References { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> UUIDs { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Serials { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Models { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> UpdatedOn { get; set; }

        /// <summary>
        /// Nests a full person filter alongside the push criteria above.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public PersonPredicate PersonPredicate { get; set; }
    }

    [DataContract]
    [DisplayName("Push")]
    [DatabaseMapping(StoredProcedure = "[Owner].[Push.Action]")]
    public class Push : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushId", IsIdentity = true)]
        [DisplayName("Push id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Push person")]
        [UndefinedValues(ConstantType.NullReference)]
        public Person Person { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushToken")]
        [DisplayName("Push token")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Token { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushDeviceType")]
        [DisplayName("Push device type")]
        [UndefinedValues(PushDeviceType.Undefined)]
        public PushDeviceType PushDeviceType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushReference")]
        [DisplayName("Push reference")]
        public string Reference { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushUUID")]
        [DisplayName("Push UUID")]
        public string UUID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushSerial")]
        [DisplayName("Push serial")]
        public string Serial { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushModel")]
        [DisplayName("Push model")]
        public string Model { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushCreatedOn")]
        [DisplayName("Push created on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushUpdatedOn")]
        [DisplayName("Push updated on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? UpdatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushSettings")]
        [DisplayName("Push settings")]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PushVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Token and reference each form a key on their own. A push with both yields two keys, with
        /// only a token yields one, and with neither yields an empty list. Unlike the tender and
        /// note keys, the strings are added as given, without upper-casing.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (!String.IsNullOrEmpty(Token))
                naturalKeys.Add(Token);

            if (!String.IsNullOrEmpty(Reference))
                naturalKeys.Add(Reference);

            return naturalKeys;
        }

        /// <summary>
        /// Overwrites CreatedOn with the current local time and offset, even if a value was already
        /// set; UpdatedOn is left untouched.
        /// </summary>
        public override void SetDefaults()
        {
            this.CreatedOn = DateTimeOffset.Now;
        }
    }
}
