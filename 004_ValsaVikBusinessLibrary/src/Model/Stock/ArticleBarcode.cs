using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines artcile barcode entity.
    /// </summary>
    [DataContract]
    [ValsaVik.Business.Library.Attributes.DisplayName("Article barcode")]
    [ValsaVik.Business.Library.Attributes.DatabaseMapping(StoredProcedure = "[Stock.Article].[Barcode.Action]")]
    public class ArticleBarcode : GenericEntity
    {
        /// <summary>
        /// Gets or sets entity article.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Article barcode article")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Article Article { get; set; }

        /// <summary>
        /// Gets or sets barcode value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "BarcodeValue")]
        [Attributes.DisplayName("Article barcode value")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public string Value { get; set; }

        /// <summary>
        /// Gets list of key values that can be used as unique key.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> keys = new List<string>();
            if (HasValue(Article) && (!string.IsNullOrEmpty(Value)))
            {
                keys.Add(Article.GetIdCode() + Value.ToUpper());
            }
            return keys;
        }
    }
}
