using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines supplement entity.
    /// </summary>
    [DataContract]
    [ValsaVik.Business.Library.Attributes.DisplayName("Article supplement")]
    [ValsaVik.Business.Library.Attributes.DatabaseMapping(StoredProcedure = "[Stock.Article].[Supplement.Action]")]
    public class ArticleSupplement : GenericEntity
    {
        /// <summary>
        /// Gets or sets supplement id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "SupplementId", IsIdentity = true)]
        [Attributes.DisplayName("Supplement id")]
        [ValsaVik.Business.Library.Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets supplement principal id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "SupplementPrincipalId")]
        [Attributes.DisplayName("Supplement principal id")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Guid? PrincipalId { get; set; }

        /// <summary>
        /// Gets or sets suppelemnt article.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Supplement article")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Article Article { get; set; }

        /// <summary>
        /// Gets or sets supplement price.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "SupplementPrice")]
        [Attributes.DisplayName("Supplement price")]
        public decimal? Price { get; set; }

        /// <summary>
        /// Gets or sets value that indicates if supplement is chargeable.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "SupplementIsChargeable")]
        [Attributes.DisplayName("Supplement is chargeable")]
        public bool IsChargeable { get; set; }

        /// <summary>
        /// Gets or sets supplement settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "SupplementSettings")]
        [Attributes.DisplayName("Supplement settings")]
        public ValsaVik.Business.Library.Common.KeyValue[] Settings { get; set; }

        /// <summary>
        /// Gets or sets supplement version.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "SupplementVersion")]
        public byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Gets list of key values that can be used as unique key.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> keys = new List<string>();
            if (PrincipalId.HasValue && HasValue(Article))
            {
                keys.Add(PrincipalId.Value.ToString() + Article.GetIdCode());
            }
            return keys;
        }
    }
}
