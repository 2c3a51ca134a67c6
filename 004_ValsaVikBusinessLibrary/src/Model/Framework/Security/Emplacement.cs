/*
 * An emplacement: the installation that organisations, persons and users are kept in.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Security
{
    [DataContract]
    [DisplayName("Emplacement")]
    public class Emplacement : GenericEntity
    {
    }
}
