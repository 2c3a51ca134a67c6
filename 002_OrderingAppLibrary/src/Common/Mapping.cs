/*
 * Pairs a model property name with a database column. Model.Find looks mappings up by Property,
 * while Domain uses Column to read row values and to build select lists.
 */
using System.Runtime.Serialization;

namespace OrderingApp.Library.Common
{
    [DataContract]
    public class Mapping
    {
        [DataMember(EmitDefaultValue = false)]
        public string Property { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Column { get; set; }

        public Mapping() { }

        public Mapping(string property, string column)
        {
            Property = property;
            Column = column;
        }
    }
}
