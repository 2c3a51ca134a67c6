/*
 * A culture the names and descriptions are kept in, known by its language code.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Multilanguage
{
    [DataContract]
    [DisplayName("Culture")]
    public class Culture : GenericEntity
    {
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Culture code")]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
    }
}
