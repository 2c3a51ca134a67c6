/*
 * Contract for a container that loads its data on demand; both load flags have public setters.
 */
using ValsaVik.Business.Library.Model;
using ValsaVik.Business.Library.Model.Stock;

namespace PortableServices.Interfaces
{
    public interface IRootContainer
    {
        bool IsLoaded { get; set; }

        bool IsLoading { get; set; }

        void LoadData();
    }
}
