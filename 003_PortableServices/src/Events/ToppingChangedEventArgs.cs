/*
 * Carries a topping article, its lot, and whether it was added.
 */
using ValsaVik.Business.Library.Model.Stock;

namespace PortableServices.Events
{
    public class ToppingChangedEventArgs
    {
        public Article Topping { get; set; }
        public Lot Lot { get; set; }
        public bool Added { get; set; }
    }
}
