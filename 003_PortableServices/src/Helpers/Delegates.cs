/*
 * Declares the handler signatures for changes to the first group, cart state, toppings and cart
 * items; each one passes the sender and a typed payload.
 */
using PortableServices.Events;
using ValsaVik.Business.Library.Model.Stock;

namespace PortableServices.Helpers
{
    /// <summary>
    /// Passes the ArticleGroup itself instead of an event-args object, unlike the other three.
    /// </summary>
    public delegate void FirstGroupChanged(object sender, ArticleGroup group);

    public delegate void CartStateChangeEvent(object sender, CartStateChangeEventArgs args);

    public delegate void ToppingChangedEvent(object sender, ToppingChangedEventArgs args);

    public delegate void CartItemChangedEvent(object sender, CartItemChangedEventArgs args);
}
