/*
 * A split: one way of dividing entities into groups.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Common
{
    [DataContract]
    [DisplayName("Split")]
    public class Split : GenericEntity
    {
    }
}
