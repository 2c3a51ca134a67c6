/*
 * Enums shared across the back office: dialog captions and actions, the host a session runs in,
 * service fault reasons, page-state flags, selection marks, date parts and object name kinds. Most
 * members carry a FieldCategory name, and fault reasons also carry a message text.
 * FaultExceptionDetailType is the only one here marked as a data contract.
 */
namespace ValsaVik.Business.Library.Common
{
    using ValsaVik.Business.Library.Attributes;
    using System;
    using System.Runtime.Serialization;

    #region MessageBoxType

    public enum MessageBoxCaptionType
    {
        [FieldCategory(Name = "None")]
        None,

        [FieldCategory(Name = "Information")]
        Information,
        
        [FieldCategory(Name = "Warning")]
        Warning,

        [FieldCategory(Name = "Error")]
        Error
    }

    public enum MessageBoxActionType
    {
        None,
        
        Add,

        Edit,
        
        Remove
    }

    #endregion

    #region SessionContextType

    /// <summary>
    /// With no explicit values, None is 0 and Core is 5.
    /// </summary>
    public enum SessionContextType
    {
        None,

        Wcf,

        Web,

        Win,

        Silverlight,

        Core
    }

    #endregion

    #region FaultExceptionDetailType

    /// <summary>
    /// Undefined is 0, so a default value carries no fault reason.
    /// </summary>
    [DataContract]
    public enum FaultExceptionDetailType
    {
        [EnumMember]
        [FieldCategory(Name = "undefined")]
        Undefined = 0,

        [EnumMember]
        [FieldCategory(Name = "expired", Description = "Session expired.")]
        Expired,

        [EnumMember]
        [FieldCategory(Name = "unauthorised", Description = "User is not logged.")]
        Unauthorised,

        [EnumMember]
        [FieldCategory(Name = "invalid", Description = "Invalid user or password.")]
        Invalid,

        [EnumMember]
        [FieldCategory(Name = "locked", Description = "User is locked due password expiration.")]
        Locked,

        /// <summary>
        /// Description is a format string with three placeholders, filled in order with the
        /// organisation, the contract and the restricted-on value.
        /// </summary>
        [EnumMember]
        [FieldCategory(Name = "restricted", Description = "Operation denied for organisation [{0}] - contract [{1}] has been restricted on [{2}].")]
        Restricted,

        /// <summary>
        /// Shares the Name restricted with Restricted, so the Name alone does not separate the two;
        /// its Description takes the feature first, then the organisation.
        /// </summary>
        [EnumMember]
        [FieldCategory(Name = "restricted", Description = "Feature [{0}] not subscribed for organisation [{1}].")]
        Unsubscribed
    }

    #endregion

    #region IisStateType

    /// <summary>
    /// Backed by short, with no zero member; for example Session | Control gives 0x05.
    /// </summary>
    [Flags]
    public enum IisStateType : short
    {
        Session = 0x01,

        View = 0x02,

        Control = 0x04
    }

    #endregion

    #region MarkType

    public enum MarkType
    {
        [FieldCategory(Name = "select")]
        Select,

        [FieldCategory(Name = "unselect")]
        Unselect,

        [FieldCategory(Name = "invert")]
        Invert
    }

    #endregion

    #region DatePart

    /// <summary>
    /// Values follow declaration order from None at 0, so Year is 1 and Second is 10.
    /// </summary>
    public enum DatePart
    {
        [FieldCategory(Name = "None")]
        None,

        [FieldCategory(Name = "Year")]
        Year,

        [FieldCategory(Name = "Quarter")]
        Quarter,

        [FieldCategory(Name = "Month")]
        Month,

        [FieldCategory(Name = "DayOfYear")]
        DayOfYear,

        [FieldCategory(Name = "Day")]
        Day,

        [FieldCategory(Name = "Week")]
        Week,

        [FieldCategory(Name = "WeekDay")]
        WeekDay,

        [FieldCategory(Name = "Hour")]
        Hour,

        [FieldCategory(Name = "Minute")]
        Minute,

        [FieldCategory(Name = "Second")]
        Second
    }

    #endregion

    #region ObjectNameType

    public enum ObjectNameType
    {
        None,

        WebPageName
    }

    #endregion
}
