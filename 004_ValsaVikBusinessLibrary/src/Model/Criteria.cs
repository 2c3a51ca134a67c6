/*
 * One search criterion of a predicate over values of type T.
 */
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model
{
    [DataContract]
    public class Criteria<T>
    {
    }
}
