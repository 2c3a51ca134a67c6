/*
 * Links one Article to one ArticleGroup and is saved through the bond stored procedure.
 * GetNaturalKeys builds identity strings from the article's id code. It joins that code to the
 * group's id code and, when the group has a split, also to the split's id code. Without an article
 * or a group the list comes back empty.
 */
using System;
using System.Collections.Generic;
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Attributes;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    [DataContract]
    [DisplayName("Article bond")]
    [DatabaseMapping(StoredProcedure = "[Stock.Article].[Bond.Action]")]
    public class ArticleBond : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article bond article")]
        [UndefinedValues(ConstantType.NullReference)]
        public Article Article { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Article bond group")]
        [UndefinedValues(ConstantType.NullReference)]
        public ArticleGroup ArticleGroup { get; set; }

        /// <summary>
        /// Example: article id code "A1" and group "G7" with split "S2" give ["A1G7", "A1S2"]. A
        /// group without a split gives only ["A1G7"].
        /// </summary>
        public override List<string> GetNaturalKeys()
        {
            List<string> rv = new List<string>();
            if (GenericEntity.HasValue(this.Article))
            {
                string key = this.Article.GetIdCode();
                if (GenericEntity.HasValue(this.ArticleGroup))
                {
                    rv.Add(key + this.ArticleGroup.GetIdCode());
                    if (GenericEntity.HasValue(this.ArticleGroup.ArticleSplit))
                    {
                        rv.Add(key + this.ArticleGroup.ArticleSplit.GetIdCode());
                    }
                }
            }
            return rv;
        }
    }
}
