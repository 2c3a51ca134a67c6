using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines article predicate.
    /// </summary>
    [DataContract]
    public class ArticlePredicate : GenericPredicate
    {
        /// <summary>
        /// Gets or sets list of codes of articels.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Codes { get; set; }

        /// <summary>
        /// Gets or sets list of barcodes of articles.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Barcodes { get; set; }

        /// <summary>
        /// Gets or sets list of names.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Names { get; set; }

        /// <summary>
        /// Gets or sets list of descriptions.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Descriptions { get; set; }

        /// <summary>
        /// Gets or sets article action type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.Flags<ArticleActionType>> ArticleActionType { get; set; }

        /// <summary>
        /// Gets or sets list of article measures.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<ArticleMeasureType>> ArticleMeasureTypes { get; set; }

        /// <summary>
        /// Gets or sets articel index.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> Index { get; set; }

        /// <summary>
        /// Gets or sets articel strings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<string>> Strings { get; set; }

        /// <summary>
        /// Gets or sets article price.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> Price { get; set; }

        /// <summary>
        /// Gets or sets article previous price.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> PricePrevious { get; set; }

        /// <summary>
        /// Gets or sets price changed on.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.DateInterval> PriceChangedOn { get; set; }

        /// <summary>
        /// Gets or sets article reserve.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> Reserve { get; set; }

        /// <summary>
        /// Gets or sets article creation date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.DateInterval> CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets article last update date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.DateInterval> UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets artilce trashing date.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.DateInterval> DeletedOn { get; set; }

        /// <summary>
        /// Gets or sets article child count.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> Childs { get; set; }

        /// <summary>
        /// Gets or sets article reference count.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<ValsaVik.Business.Library.Common.AmountInterval> References { get; set; }

        /// <summary>
        /// Gets or sets list of articles that must be accpeted, otherwise rejected.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Article>> Articles { get; set; }

        /// <summary>
        /// Gets or sets organisation predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ValsaVik.Business.Library.Model.Framework.Owner.OrganisationPredicate OrganisationPredicate { get; set; }

        /// <summary>
        /// Gets or sets vat predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public VatPredicate VatPredicate { get; set; }

        /// <summary>
        /// Gets or sets measure predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public MeasurePredicate MeasurePredicate { get; set; }

        /// <summary>
        /// Gets or sets list of article parent ids.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Criteria<List<Guid?>> ArticleParentIds { get; set; }

        /// <summary>
        /// Gets or sets is article parent only.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool? IsParent { get; set; }

        /// <summary>
        /// Gets or sets article group predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ArticleGroupPredicate ArticleGroupPredicate { get; set; }

        /// <summary>
        /// Gets or sets article lot predicate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public LotPredicate LotPredicate { get; set; }

        /// <summary>
        /// Gets or sets reverses articl egroup precidate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool ArticleGroupExclude { get; set; }

        /// <summary>
        /// Gets or sets does article load with supplements.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadArticleSupplements { get; set; }

        /// <summary>
        /// Gets or sets does article load with groups.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadArticleGroups { get; set; }

        /// <summary>
        /// Gets or sets does article load with barcodes.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadArticleBarcodes { get; set; }

        /// <summary>
        /// Gets or sets does article load with filestreams.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool LoadFilestreams { get; set; }

        /// <summary>
        /// Gets or sets does omit article group filestreams.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool OmitArticleGroupFilestreams { get; set; }
    }
}
