/*
 * The output of a search over entities of type T.
 */
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.DataAccess
{
    [DataContract]
    public class GenericOutput<T>
    {
    }
}
