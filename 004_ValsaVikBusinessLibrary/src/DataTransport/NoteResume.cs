/*
 * Declares a data contract, derived from GenericEntity, for grouped note counts. Person, branch,
 * article group, article and NoteActionType are marked AllowGrouping, with CreatedOn as an integer
 * and NoteCount as the count.
 */
namespace ValsaVik.Business.Library.DataTransport
{
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;
    using ValsaVik.Business.Library.Model;
    using ValsaVik.Business.Library.Model.Framework.Owner;
    using ValsaVik.Business.Library.Model.Stock;

    [DataContract, DatabaseMapping(DisableIndexing = true)]
    public class NoteResume : GenericEntity
    {
        /// <summary>
        /// Organisation has no DatabaseColumn attribute, so it declares no column name or grouping
        /// flag, unlike every other member of the class.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DisplayName("Note organisation")]
        public Organisation Organisation { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "NotePersonId", AllowGrouping = true), DisplayName("Note person")]
        public Person Person { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "NoteBranchId", AllowGrouping = true), DisplayName("Note branch")]
        public Branch Branch { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "NoteArticleGroupId", AllowGrouping = true), DisplayName("Note article group")]
        public ArticleGroup ArticleGroup { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "NoteArticleId", AllowGrouping = true), DisplayName("Note article")]
        public Article Article { get; set; }
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "NoteActionType", AllowGrouping = true), DisplayName("Note action type")]
        public NoteActionType NoteActionType { get; set; }
        /// <summary>
        /// An int? rather than a date type; its column name CreatedOn has no Note prefix, the same
        /// name MarkResume declares for its CreatedOn.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "CreatedOn"), DisplayName("Note created on")]
        public int? CreatedOn { get; set; }
        /// <summary>
        /// A zero NoteCount is serialized; only a null count is left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false), DatabaseColumn(Name = "NoteCount"), DisplayName("Note count")]
        public int? Count { get; set; }
    }
}
