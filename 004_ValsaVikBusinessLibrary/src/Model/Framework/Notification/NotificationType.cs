/*
 * Bit-flag notification categories, each with a label and a description, so one value can hold
 * several.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Notification
{
    /// <summary>
    /// Information | DocumentOrder gives 5, which the data contract serializer writes as both
    /// member names separated by a space.
    /// </summary>
    [Flags, DataContract]
    public enum NotificationType
    {
        [EnumMember, FieldCategory(Name = "none", Description = "Message has been created.")]
        None = 0,
        [EnumMember, FieldCategory(Name = "information", Description = "Information has been created.")]
        Information = 1,
        [EnumMember, FieldCategory(Name = "warning", Description = "Warning has been created.")]
        Warning = 2,
        [EnumMember, FieldCategory(Name = "document order", Description = "Order has been created.")]
        DocumentOrder = 4
    }
}
