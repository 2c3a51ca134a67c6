/*
 * Two named targets for push messages, each carrying a Key string in its attribute alongside its
 * label; zero means no target was chosen.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Notification
{
    [DataContract]
    public enum MessageFirebaseKey
    {
        /// <summary>
        /// Unlike the other members, carries no Key.
        /// </summary>
        [EnumMember, FieldCategory(Name = "undefined")]
        Undefined = 0,
        [EnumMember, FieldCategory(Name = "ValsaVik", Key = "FIREBASE_SERVER_KEY_PLACEHOLDER_1")]
        ValsaVik = 1,
        [EnumMember, FieldCategory(Name = "IxriNor", Key = "FIREBASE_SERVER_KEY_PLACEHOLDER_2")]
        IxriNor = 2
    }
}
