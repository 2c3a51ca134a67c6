/*
 * Describes one article group as a result row, together with price and item bounds, filestream
 * details and branches, for both data-contract serialization and database column mapping. The
 * DatabaseMapping attribute names a stored procedure for the class and sets DisableIndexing. Each
 * DatabaseColumn attribute ties a property to a column name, such as GroupCode or
 * PricelistItemPriceMin. ArticleSplit, Filestreams and Branches have no DatabaseColumn attribute,
 * so no column name is given for them here. DisplayName attributes give each property a readable
 * label.
 */
using ValsaVik.Business.Library.Attributes;
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Framework.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using ValsaVik.Business.Library.Model.Stock;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Common;

namespace ValsaVik.Business.Library.DataTransport
{
    /// <summary>
    /// Id and Code read and write the fields id and code. This class is not partial and does not
    /// declare them, so they come from GenericEntity or one of its bases. Id also overrides a base
    /// property, and its GroupId column is marked IsIdentity. Every member sets EmitDefaultValue =
    /// false, so the serializer leaves out nulls and type defaults: an IsDefault of false or an
    /// Index of null is not written, and a reader that finds the member missing gets that same
    /// default back. Names and Descriptions hold KeyValue arrays next to the single Name and
    /// Description strings, and each maps to its own column (GroupNames, GroupDescriptions). The
    /// four nullable decimals map to pricelist item columns: PriceMin and PriceMax to the price
    /// bounds, Min and Max to the item bounds.
    /// </summary>
    [DataContract]
    [DatabaseMapping(StoredProcedure = "[Stock.Article].[GroupResume.Action]", DisableIndexing = true)]
    public class ArticleGroupResume : GenericEntity
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupId", IsIdentity = true)]
        [DisplayName("Article group id")]
        public override Guid? Id { get { return id; } set { id = value; } }

        /// <summary>
        /// Split
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group split")]
        public ArticleSplit ArticleSplit { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupCode")]
        [DisplayName("Article group code")]
        public string Code { get { return code; } set { code = value; } }

        /// <summary>
        /// Name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupName")]
        [DisplayName("Article group name")]
        public string Name { get; set; }

        /// <summary>
        /// Names
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupNames")]
        [DisplayName("Article group names")]
        public KeyValue[] Names { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupDescription")]
        [DisplayName("Article group description")]
        public string Description { get; set; }

        /// <summary>
        /// Descriptions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupDescriptions")]
        [DisplayName("Article group descriptions")]
        public KeyValue[] Descriptions { get; set; }

        /// <summary>
        /// Is default
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupIsDefault")]
        [DisplayName("Article group is default")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupValue")]
        [DisplayName("Article group value")]
        public string Value { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "GroupIndex")]
        [DisplayName("Article group index")]
        public int? Index { get; set; }

        /// <summary>
        /// Reference id
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "FilestreamReferenceId")]
        [DisplayName("Filestream reference id")]
        public Guid? ReferenceId { get; set; }

        /// <summary>
        /// Filestream extension
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "FilestreamExtension")]
        [DisplayName("Filestream extension")]
        public string Extension { get; set; }

        /// <summary>
        /// Price min
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistItemPriceMin")]
        [DisplayName("Pricelist item price min")]
        public decimal? PriceMin { get; set; }

        /// <summary>
        /// Price max
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistItemPriceMax")]
        [DisplayName("Pricelist item price max")]
        public decimal? PriceMax { get; set; }

        /// <summary>
        /// Item min
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistItemMin")]
        [DisplayName("Pricelist item price min")]
        public decimal? Min { get; set; }

        /// <summary>
        /// Item max
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DatabaseColumn(Name = "PricelistItemMax")]
        [DisplayName("Pricelist item price max")]
        public decimal? Max { get; set; }

        /// <summary>
        /// Filestreams
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group resume filestreams")]
        public List<Filestream> Filestreams { get; set; }

        /// <summary>
        /// Branches
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article group resume branches")]
        public List<Branch> Branches { get; set; }
    }
}
