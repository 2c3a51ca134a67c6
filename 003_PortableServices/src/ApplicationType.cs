/*
 * Names the variants the app can run as; their values are 0, 1 and 2, in declaration order.
 */
namespace PortableServices
{
    public enum ApplicationType
    {
        Jaldaria,
        DalraLix,
        DalraLixRo
    }
}
