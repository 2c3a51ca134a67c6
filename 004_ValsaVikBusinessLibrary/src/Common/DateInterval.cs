/*
 * A date range that a predicate matches dates against.
 */
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Common
{
    [DataContract]
    public class DateInterval
    {
    }
}
