using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines article entity
    /// </summary>
    [DataContract]
    [ValsaVik.Business.Library.Attributes.DisplayName("Article")]
    [ValsaVik.Business.Library.Attributes.DatabaseMapping(StoredProcedure = "[Stock].[Article.Action]")]
    public class Article : GenericEntity
    {
        /// <summary>
        /// Gets or sets article id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleId", IsIdentity = true)]
        [Attributes.DisplayName("Article id")]
        [ValsaVik.Business.Library.Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets article organisation.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article organisation")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Framework.Owner.Organisation Organisation { get; set; }

        /// <summary>
        /// Gets or sets article vat.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article vat")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Vat Vat { get; set; }

        /// <summary>
        /// Gets or sets article measure.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article measure")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Measure Measure { get; set; }

        /// <summary>
        /// Gets or sets article parent id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleParentId")]
        [Attributes.DisplayName("Article parent id")]
        public Guid? ArticleParentId { get; set; }

        /// <summary>
        /// Gets or sets article code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleCode")]
        [Attributes.DisplayName("Article code")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Gets or sets article barcode.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleBarcode")]
        [Attributes.DisplayName("Article barcode")]
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets article name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleName")]
        [Attributes.DisplayName("Article name")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets article names.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleNames")]
        [Attributes.DisplayName("Article names")]
        public ValsaVik.Business.Library.Common.KeyValue[] Names { get; set; }

        /// <summary>
        /// Gets or sets article description.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleDescription")]
        [Attributes.DisplayName("Article description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets article descriptions.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleDescriptions")]
        [Attributes.DisplayName("Article descriptions")]
        public ValsaVik.Business.Library.Common.KeyValue[] Descriptions { get; set; }

        /// <summary>
        /// Gets or sets article action type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleActionType")]
        [Attributes.DisplayName("Article action type")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public ValsaVik.Business.Library.Common.Flags<ArticleActionType> ArticleActionType { get; set; }

        /// <summary>
        /// Gets or sets article measure type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleMeasureType")]
        [Attributes.DisplayName("Article measure type")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public ArticleMeasureType? ArticleMeasureType { get; set; }

        /// <summary>
        /// Gets or sets article index.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleIndex")]
        [Attributes.DisplayName("Article index")]
        public int? Index { get; set; }

        /// <summary>
        /// Gets or sets article price.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticlePrice")]
        [Attributes.DisplayName("Article price")]
        public decimal? Price { get; set; }

        /// <summary>
        /// Gets or sets article price previous.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticlePricePrevious")]
        [Attributes.DisplayName("Article price previous")]
        public decimal? PricePrevious { get; set; }

        /// <summary>
        /// Gets or sets article price date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticlePriceChangedOn")]
        [Attributes.DisplayName("Article price changed on")]
        public DateTimeOffset? PriceChangedOn { get; set; }

        /// <summary>
        /// Gets or sets article reserve.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleReserve")]
        [Attributes.DisplayName("Article reserve")]
        public decimal? Reserve { get; set; }

        /// <summary>
        /// Gets or sets article creation datetime.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleCreatedOn")]
        [Attributes.DisplayName("Article created on")]
        public DateTimeOffset? CreatedOn 
        {
            get { return createdOn; }
            set { createdOn = value; }
        }

        /// <summary>
        /// Gets or sets article update datetime.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleUpdatedOn")]
        [Attributes.DisplayName("Article updated on")]
        public DateTimeOffset? UpdatedOn
        {
            get { return updatedOn; }
            set { updatedOn = value; }
        }

        /// <summary>
        /// Gets or sets article deletion datetime.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleDeletedOn")]
        [Attributes.DisplayName("Article deleted on")]
        public DateTimeOffset? DeletedOn
        {
            get { return deletedOn; }
            set { deletedOn = value; }
        }

        /// <summary>
        /// Gets or sets article child count.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleChilds")]
        [Attributes.DisplayName("Article childs")]
        public int? Childs { get; set; }

        /// <summary>
        /// Gets or sets article reference count.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleReferences")]
        [Attributes.DisplayName("Article references")]
        public int? References { get; set; }

        /// <summary>
        /// Gets or sets article settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleSettings")]
        [Attributes.DisplayName("Article settings")]
        public ValsaVik.Business.Library.Common.KeyValue[] Settings { get; set; }

        /// <summary>
        /// Gets or sets article version.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "ArticleVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Gets or sets article articles.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article articles")]
        public List<Article> Articles { get; set; }

        /// <summary>
        /// Gets or sets article article groups.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article groups")]
        public List<ArticleGroup> ArticleGroups { get; set; }

        /// <summary>
        /// Gets or sets article filestream.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article filestream")]
        public ValsaVik.Business.Library.Model.Framework.Common.Filestream Filestream { get; set; }

        /// <summary>
        /// Gets or sets article filestreams.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article filestreams")]
        public List<ValsaVik.Business.Library.Model.Framework.Common.Filestream> Filestreams { get; set; }

        /// <summary>
        /// Gets or sets article barcodes.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article barcodes")]
        public List<string> ArticleBarcodes { get; set; }

        /// <summary>
        /// Gets or sets article supplements.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article supplements")]
        public List<ArticleSupplement> ArticleSupplements { get; set; }

        /// <summary>
        /// Gets or sets entity action type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article entity action type")]
        public EntityActionType EntityActionType 
        {
            get { return entityActionType; }
            set { entityActionType = value; }
        }

        /// <summary>
        /// Setzt die Standardwerte.
        /// </summary>
        public override void SetDefaults()
        {
            UpdatedOn = CreatedOn = DateTimeOffset.Now; 
        }

        /// <summary>
        /// Gets list of key values that can be used as unique key.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> keys = new List<string>();
            if (HasValue(Organisation))
            {
                string org = Organisation.GetIdCode();

                if(!string.IsNullOrEmpty(Code))
                {
                    keys.Add(org + Code.ToUpper());
                }

                if (!string.IsNullOrEmpty(Barcode))
                {
                    keys.Add(org + Barcode.ToUpper());
                }

                if (ArticleMeasureType.HasValue)
                {
                    if (Index.HasValue)
                    {
                        keys.Add(org + ArticleMeasureType.ToString().ToUpper() + Index.ToString());
                    }
                }
            }
            return keys;
        }
    }
}
