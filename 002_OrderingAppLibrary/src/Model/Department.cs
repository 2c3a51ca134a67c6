/*
 * Named department entity. Its Id comes from Base, and both fields are left out when they hold
 * defaults.
 */
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Model
{
    [DataContract]
    public class Department : Base
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
