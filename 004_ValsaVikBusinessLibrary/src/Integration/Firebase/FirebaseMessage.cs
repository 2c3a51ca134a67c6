/*
 * Describes the JSON body of a Firebase Cloud Messaging send request as data-contract classes. A
 * message holds an optional notification block, a free-form data payload, and either a single
 * target or a list of targets. Serializing it with the JSON data-contract serializer produces the
 * property names given in the attributes.
 */
#region Using directives
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
#endregion

/*
https://firebase.google.com/docs/cloud-messaging/http-server-ref
https://firebase.google.com/docs/cloud-messaging/concept-options#notifications_and_data_messages
https://firebase.google.com/docs/cloud-messaging/formatting-and-testing
*/

namespace ValsaVik.Business.Library.Integration.Firebase
{
  [DataContract(Name = "message")]
  public class FirebaseMessage
  {
    [DataMember(Name = "notification", EmitDefaultValue = true)]
    public FirebaseNotification FirebaseNotification { get; set; }

    [DataMember(Name = "data", EmitDefaultValue = true)]
    public Object Data { get; set; }

    /// <summary>
    /// EmitDefaultValue is true on every member, so an unset target, data or notification field is
    /// still written, appearing as null in the JSON.
    /// </summary>
    [DataMember(Name = "to", EmitDefaultValue = true)]
    public String Recipient { get; set; }

    [DataMember(Name = "registration_ids", EmitDefaultValue = true)]
    public String[] Recipients { get; set; }
  }

  [DataContract(Name = "notification")]
  public class FirebaseNotification
  {
    [DataMember(Name = "title", EmitDefaultValue = true)]
    public String Title { get; set; }

    [DataMember(Name = "body", EmitDefaultValue = true)]
    public String Body { get; set; }

    [DataMember(Name = "sound", EmitDefaultValue = true)]
    public String Sound { get; set; }

    [DataMember(Name = "icon", EmitDefaultValue = true)]
    public String Icon { get; set; }

    /// <summary>
    /// Like the other notification fields, this one is written as null when it is not set.
    /// </summary>
    [DataMember(Name = "click_action", EmitDefaultValue = true)]
    public String ClickAction { get; set; }
  }
}
