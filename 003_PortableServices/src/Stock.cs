/*
 * Plain data holder pairing an integer Id with a Symbol.
 */
namespace PortableServices
{
    public class Stock
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
    }
}
