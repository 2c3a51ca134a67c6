/*
 * Priority of a notification message, regular or important; zero is the default for a message
 * whose priority was never set.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Notification
{
    [DataContract]
    public enum MessageActionType
    {
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "regular")]
        Regular = 1,
        [EnumMember, FieldCategory(Name = "important")]
        Important = 2
    }
}
