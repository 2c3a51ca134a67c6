/*
 * A stage of a pricing.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Finance
{
    [DataContract]
    [DisplayName("Stage")]
    public class Stage
    {
    }
}
