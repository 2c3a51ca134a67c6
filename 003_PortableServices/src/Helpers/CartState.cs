/*
 * Lists the cart's states; their numeric values run from 0 to 3 in declaration order.
 */
namespace PortableServices.Helpers
{
    public enum CartState
    {
        Order,

        Delivery,

        Confirmation,

        Sent
    }
}
