/*
 * Kinds of tracked change to documents, lots, articles and contractors: update, delete, clear, and
 * switch for articles.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    /// <summary>
    /// Numbers are not grouped by target, e.g. DocumentClear is 7 while DocumentUpdate is 1; stored
    /// numbers keep their meaning only if existing values stay unchanged, so new actions go at 11
    /// onward.
    /// </summary>
    [DataContract]
    public enum TrackActionType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "document update")]
        DocumentUpdate = 1,
        [EnumMember, FieldCategory(Name = "document delete")]
        DocumentDelete = 2,
        [EnumMember, FieldCategory(Name = "lot update")]
        LotUpdate = 3,
        [EnumMember, FieldCategory(Name = "lot delete")]
        LotDelete = 4,
        [EnumMember, FieldCategory(Name = "article update")]
        ArticleUpdate = 5,
        [EnumMember, FieldCategory(Name = "article delete")]
        ArticleDelete = 6,
        [EnumMember, FieldCategory(Name = "document clear")]
        DocumentClear = 7,
        [EnumMember, FieldCategory(Name = "article clear")]
        ArticleClear = 8,
        [EnumMember, FieldCategory(Name = "contractor clear")]
        ContractorClear = 9,
        [EnumMember, FieldCategory(Name = "article switch")]
        ArticleSwitch = 10
    }
}
