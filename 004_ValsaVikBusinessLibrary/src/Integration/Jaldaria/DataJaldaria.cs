/*
 * Serializable code sets for the delivery-ordering partner: languages, social networks, country,
 * currency, order source and type, and payment method. FieldCategory names hold the text codes.
 * The numbering differs between enums, so one language has different numbers in
 * JaldariaLanguageType and LanguageCode.
 */
namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    using System.Runtime.Serialization;
    using ValsaVik.Business.Library.Attributes;

    #region JaldariaLanguageType

    /// <summary>
    /// Zero is reserved for Undefined, so en, ro and ru take 1 to 3 here.
    /// </summary>
    [DataContract]
    public enum JaldariaLanguageType
    {
        [EnumMember]
        [FieldCategory(Name = "undefined")]
        Undefined = 0,

        [EnumMember]
        [FieldCategory(Name = "en")]
        en = 1,

        [EnumMember]
        [FieldCategory(Name = "ro")]
        ro = 2,

        [EnumMember]
        [FieldCategory(Name = "ru")]
        ru = 3
    }

    #endregion

    #region JaldariaSocialType

    [DataContract]
    public enum JaldariaSocialType
    {
        [EnumMember]
        [FieldCategory(Name = "undefined")]
        Undefined = 0,

        [EnumMember]
        [FieldCategory(Name = "facebook")]
        Facebook = 1,

        [EnumMember]
        [FieldCategory(Name = "odnoklassniki")]
        Odnoklassniki = 2
    }

    #endregion

    #region CountryCode

    /// <summary>
    /// Its only member is 0, so the default value of this enum is MD.
    /// </summary>
    [DataContract]
    public enum CountryCode
    {
        [EnumMember]
        [FieldCategory(Name = "MD")]
        MD = 0
    }

    #endregion

    #region CurrencyCode

    /// <summary>
    /// Its only member is 0, so the default value of this enum is MDL.
    /// </summary>
    [DataContract]
    public enum CurrencyCode
    {
        [EnumMember]
        [FieldCategory(Name = "MDL")]
        MDL = 0
    }

    #endregion

    #region LanguageCode

    /// <summary>
    /// Starts at 0 with en, one lower than JaldariaLanguageType, and its members carry no
    /// FieldCategory name.
    /// </summary>
    [DataContract]
    public enum LanguageCode
    {
        [EnumMember]
        en = 0,

        [EnumMember]
        ro = 1,

        [EnumMember]
        ru = 2
    }

    #endregion

    #region OrderSource

    [DataContract]
    public enum OrderSource
    {
        [EnumMember]
        [FieldCategory(Name = "ios")]
        ios = 0,

        [EnumMember]
        [FieldCategory(Name = "android")]
        android = 1
    }

    #endregion

    #region OrderType

    /// <summary>
    /// No member is 0, so a default OrderType equals neither Delivery nor Preorder.
    /// </summary>
    [DataContract]
    public enum OrderType
    {
        [EnumMember]
        [FieldCategory(Name = "delivery")]
        Delivery = 1,

        /// <summary>
        /// The Name is hyphenated as pre-order while the member is Preorder.
        /// </summary>
        [EnumMember]
        [FieldCategory(Name = "pre-order")]
        Preorder = 2
    }

    #endregion

    #region PayType

    /// <summary>
    /// Values run from 1 to 4 with no zero member, so a default PayType matches none of them.
    /// </summary>
    [DataContract]
    public enum PayType
    {
        [EnumMember]
        [FieldCategory(Name = "card")]
        Card = 1,

        [EnumMember]
        [FieldCategory(Name = "cash")]
        Cash = 2,

        [EnumMember]
        [FieldCategory(Name = "site")]
        Site = 3,

        [EnumMember]
        [FieldCategory(Name = "bonus")]
        Bonus = 4
    }

    #endregion
}
