/*
 * Describes a group under an article split, mapped to the group table and stored procedure.
 * Depending on the split's action type (Group, Vat, Size, Color, Promotion), its Value holds the
 * group's value. Scalar properties carry DatabaseColumn names, while ArticleSplit, Articles and
 * the filestream members are nested objects with no column attribute. GetNaturalKeys and Validate
 * both depend on ArticleSplit: without it they yield no keys and no faults. SetDefaults stamps the
 * creation and update times.
 */
using System;
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Common;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("Article group")]
    [DatabaseMapping(
        StoredProcedure = "[Stock.Article].[Group.Action]",
            Table = "Stock.Article.Group")]
    public class ArticleGroup : GenericEntity
    {
        /// <summary>
        /// Hides the base Id to attach group-specific column and identity metadata, and keeps its
        /// value in the inherited id field rather than a field of its own.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "GroupId", IsIdentity = true)]
        [DisplayName("Article group id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Parent split. GetNaturalKeys prefixes every key with its id code, and Validate picks its
        /// checks from its action type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group split")]
        [UndefinedValues(ConstantType.NullReference)]
        public ArticleSplit ArticleSplit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "GroupCode")]
        [DisplayName("Article group code")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupName")]
        [DisplayName("Article group name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "GroupNames")]
        [DisplayName("Article group names")]
        public KeyValue[] Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupDescription")]
        [DisplayName("Article group description")]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "GroupDescriptions")]
        [DisplayName("Article group descriptions")]
        public KeyValue[] Descriptions { get; set; }

        /// <summary>
        /// Plain bool, so false is its default, and with EmitDefaultValue false a false value is
        /// left out of serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupIsDefault")]
        [DisplayName("Article group is default")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Free-form string whose required shape Validate checks according to the split's action
        /// type, for example a parseable decimal for Vat.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupValue")]
        [DisplayName("Article group value")]
        public string Value { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupIndex")]
        [DisplayName("Article group index")]
        public int? Index { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupCreatedOn")]
        [DisplayName("Article group created on")]
        public Nullable<DateTimeOffset> CreatedOn
        {
            get
            {
                return this.createdOn;
            }
            set
            {
                this.createdOn = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupUpdatedOn")]
        [DisplayName("Article group updated on")]
        public Nullable<DateTimeOffset> UpdatedOn
        {
            get
            {
                return this.updatedOn;
            }
            set
            {
                this.updatedOn = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupDeletedOn")]
        [DisplayName("Article group deleted on")]
        public Nullable<DateTimeOffset> DeletedOn
        {
            get
            {
                return this.deletedOn;
            }
            set
            {
                this.deletedOn = value;
            }
        }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupSettings")]
        [DisplayName("Article group settings")]
        public KeyValue[] Settings { get; set; }

        /// <summary>
        /// Row version bytes kept in the inherited version field. Unlike the other columns, this
        /// property has no DisplayName.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupVersion")]
        public byte[] Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Like Filestream and Filestreams below, this nested collection carries no DatabaseColumn
        /// attribute, unlike the scalar columns above.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group articles")]
        public List<Article> Articles { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group filestream")]
        public Filestream Filestream { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group filestreams")]
        public List<Filestream> Filestreams { get; set; }

        /// <summary>
        /// Overwrites both timestamps with the same DateTimeOffset.Now on every call, even when
        /// CreatedOn already holds a value. Balance.SetDefaults, by contrast, keeps an existing
        /// value.
        /// </summary>
        public override void SetDefaults()
        {
            this.UpdatedOn = this.CreatedOn = DateTimeOffset.Now;
        }

        /// <summary>
        /// Each key starts with the split's id code K. Example: K = "S2" with Code "red", IsDefault
        /// true and Index 3 gives ["S2RED", "S2", "S23"]. Code is upper-cased, so codes that differ
        /// only in case give the same key. Every default group under one split yields the bare key
        /// "S2", so two defaults in the same split produce equal keys.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> rv = new List<string>();
            if (GenericEntity.HasValue(this.ArticleSplit))
            {
                string key = this.ArticleSplit.GetIdCode();
                if (!string.IsNullOrEmpty(this.Code))
                {
                    rv.Add(key + this.Code.ToUpper());
                }
                if (this.IsDefault)
                {
                    rv.Add(key);
                }
                if (this.Index != null)
                {
                    rv.Add(key + this.Index.ToString());
                }
            }
            return rv;
        }

        /// <summary>
        /// Collects one FaultExceptionDetail item for each failed rule rather than stopping at the
        /// first one, so an empty Items list means nothing failed. With no split, no action type,
        /// or the Group type, nothing is added.
        /// </summary>
        public override FaultExceptionDetail Validate()
        {
            FaultExceptionDetail fault = new FaultExceptionDetail();
            if (GenericEntity.HasValue(this.ArticleSplit))
            {
                if (this.ArticleSplit.SplitActionType != null)
                {
                    // Any action type without a case here passes through with no check.
                    switch (this.ArticleSplit.SplitActionType.Value)
                    {
                        case SplitActionType.Group:
                        {
                            break;
                        }
                        // decimal.TryParse uses the current culture, so "19.5" parses where the
                        // decimal separator is a dot but can fail where it is a comma. A null or
                        // empty Value also fails here.
                        case SplitActionType.Vat:
                        {
                            decimal vat;
                            if (!decimal.TryParse(this.Value, out vat))
                            {
                                fault.Items.Add(new FaultExceptionDetail("Incorrect decimal value for VAT."));
                            }
                            break;
                        }
                        case SplitActionType.Size:
                        {
                            // Size, Color and Promotion only require a non-empty Value, so a
                            // string of spaces such as " " passes.
                            if (string.IsNullOrEmpty(this.Value))
                            {
                                fault.Items.Add(new FaultExceptionDetail("Size cannot be null or empty."));
                            }
                            break;
                        }
                        case SplitActionType.Color:
                        {
                            if (string.IsNullOrEmpty(this.Value))
                            {
                                fault.Items.Add(new FaultExceptionDetail("Color cannot be null or empty."));
                            }
                            break;
                        }
                        case SplitActionType.Promotion:
                        {
                            if (string.IsNullOrEmpty(this.Value))
                            {
                                fault.Items.Add(new FaultExceptionDetail("Promotion cannot be null or empty."));
                            }
                            break;
                        }
                    }
                }
            }
            return fault;
        }
    }
}
