/*
 * Defines a filter for notes and the note record itself. A note ties a code, action type, name,
 * description, coordinates and settings to an organisation and optionally to a person, branch,
 * article group or article; only the scalar fields carry column mappings to the Owner note stored
 * procedure. NotePredicate mirrors these with list and interval criteria, nested predicates for
 * each linked entity, and a date part. GetNaturalKeys combines organisation, action type and code,
 * and SetDefaults stamps the creation time.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Stock;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public class NotePredicate : GenericPredicate
    {
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<NoteActionType>> NoteActionTypes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<DateInterval> CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        /// <summary>
        /// Coordinates take interval criteria, like the date field, rather than the lists used for
        /// codes and names.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Latitude { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Criteria<AmountInterval> Longitude { get; set; }

        /// <summary>
        /// Lets the filter carry whole Note records as criteria, alongside the key and text lists
        /// above.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Note>> Notes { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public OrganisationPredicate OrganisationPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public PersonPredicate PersonPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public BranchPredicate BranchPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ArticleGroupPredicate ArticleGroupPredicate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ArticlePredicate ArticlePredicate { get; set; }

        /// <summary>
        /// A plain enum rather than a Criteria wrapper; when it holds the enum's zero value it is
        /// dropped from the serialized predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DatePart DatePart { get; set; }
    }

    [DataContract]
    [DisplayName("Note")]
    [DatabaseMapping(StoredProcedure = "[Owner].[Note.Action]")]
    public class Note : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteId", IsIdentity = true)]
        [DisplayName("Note id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// None of the linked entities here has a DatabaseColumn attribute; only Organisation takes
        /// part in the natural key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Note organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Note person")]
        [UndefinedValues(ConstantType.NullReference)]
        public Person Person { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Note branch")]
        [UndefinedValues(ConstantType.NullReference)]
        public Branch Branch { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Note article group")]
        [UndefinedValues(ConstantType.NullReference)]
        public ArticleGroup ArticleGroup { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Note article")]
        [UndefinedValues(ConstantType.NullReference)]
        public Article Article { get; set; }


        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteActionType")]
        [DisplayName("Note action type")]
        [UndefinedValues(NoteActionType.Undefined)]
        public NoteActionType NoteActionType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteCode")]
        [DisplayName("Note code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteCreatedOn")]
        [DisplayName("Note created on")]
        [UndefinedValues(ConstantType.NullReference)]
        public DateTimeOffset? CreatedOn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteName")]
        [DisplayName("Note name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteDescription")]
        [DisplayName("Note description")]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteLatitude")]
        [DisplayName("Note latitude")]
        [UndefinedValues(ConstantType.NullReference, 0d)]
        public double? Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteLongitude")]
        [DisplayName("Note longitude")]
        [UndefinedValues(ConstantType.NullReference, 0d)]
        public double? Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteSettings")]
        [DisplayName("Note settings")]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "NoteVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Note distance")]
        [DatabaseColumn(Name = "NoteDistance")]
        public double? Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        /// <summary>
        /// Returns an empty list unless an organisation is present, the action type is not
        /// Undefined and the code is non-empty. The key joins the organisation id-code, the
        /// upper-cased enum name of the action type and the upper-cased code. So "ab1" and "AB1" of
        /// the same type and organisation give one key, while the same code under two action types
        /// gives two distinct keys.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> naturalKeys = new List<string>();

            if (HasValue(Organisation) && NoteActionType != NoteActionType.Undefined && !String.IsNullOrEmpty(Code))
                naturalKeys.Add(Organisation.GetIdCode() + NoteActionType.ToString().ToUpper() + Code.ToUpper());

            return naturalKeys;
        }

        /// <summary>
        /// Overwrites CreatedOn with the current local time and offset on every call, replacing any
        /// date already present.
        /// </summary>
        public override void SetDefaults()
        {
            this.CreatedOn = DateTimeOffset.Now;
        }
    }
}
