/*
 * Base of the predicates that select entities.
 */
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model
{
    [DataContract]
    public class GenericPredicate
    {
    }
}
