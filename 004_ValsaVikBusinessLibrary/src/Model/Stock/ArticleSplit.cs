/*
 * Defines a split owned by an Organisation, which ArticleGroup instances point to; it is mapped to
 * the split table and stored procedure. Its SplitActionType decides which value check
 * ArticleGroup.Validate runs, and its id code prefixes every ArticleGroup natural key.
 * GetNaturalKeys scopes both the code and the action type to the owning organisation.
 */
using System;
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("Article split")]
    [DatabaseMapping(
        StoredProcedure = "[Stock.Article].[Split.Action]",
            Table = "Stock.Article.Split")]
    public class ArticleSplit : GenericEntity
    {
        /// <summary>
        /// Hides the base Id to attach split-specific column and identity metadata, and keeps its
        /// value in the inherited id field.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "SplitId",
                IsIdentity = true)]
        [DisplayName("Article split id")]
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
        /// Owning organisation. Its id code is the prefix of every natural key, so without it
        /// GetNaturalKeys returns an empty list.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article split organisation")]
        [UndefinedValues(ConstantType.NullReference)]
        public Organisation Organisation { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitCode")]
        [DisplayName("Article split code")]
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

        /// <summary>
        /// Nullable. When null, ArticleGroup.Validate skips all value checks and GetNaturalKeys
        /// adds no action-type key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(
            Name = "SplitActionType")]
        [DisplayName("Article split action type")]
        public SplitActionType? SplitActionType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitName")]
        [DisplayName("Article split name")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitNames")]
        [DisplayName("Article split names")]
        public KeyValue[] Names { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitIsSystem")]
        [DisplayName("Article split is system")]
        public bool IsSystem { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitIsExclusive")]
        [DisplayName("Article split is exclusive")]
        public bool IsExclusive { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitSettings")]
        [DisplayName("Article split settings")]
        public KeyValue[] Settings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "SplitVersion")]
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
        /// Keys are prefixed by the organisation's id code O. Example: O = "ORG1" with Code "sz"
        /// and SplitActionType Vat gives ["ORG1SZ", "ORG1VAT"]. On a nullable enum with a value,
        /// ToString yields the member name, which is then upper-cased. With a null Code or a null
        /// action type, that key is skipped.
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> rv = new List<string>();
            if (GenericEntity.HasValue(this.Organisation))
            {
                string key = this.Organisation.GetIdCode();
                if (!string.IsNullOrEmpty(this.Code))
                {
                    rv.Add(key + this.Code.ToUpper());
                }
                if (this.SplitActionType != null)
                {
                    rv.Add(key + this.SplitActionType.ToString().ToUpper());
                }
            }
            return rv;
        }
    }
}
