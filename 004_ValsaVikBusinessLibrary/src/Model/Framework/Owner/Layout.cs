/*
 * A layout that contracts and lots are printed with, and the predicate that selects layouts.
 */
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Owner
{
    [DataContract]
    public class LayoutPredicate : GenericPredicate
    {
    }

    [DataContract]
    [DisplayName("Layout")]
    public class Layout : GenericEntity
    {
    }
}
