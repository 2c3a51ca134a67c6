/*
 * Branch helpers that compute each branch's distance from a point, list the distinct city and
 * service groups found on branches, and list the branches in a given city. GetCities and
 * GetBranchesByCity first pass the input through FilterByOptions, which reads the static
 * SelectedOptions. That property should therefore be set before either call, and it affects every
 * caller in the process. GetDistinctServices and GetServices ignore SelectedOptions. BindDistance
 * fills Branch.Distance through SharedCommonHelper.GetDistance.
 */
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Model.Framework.Owner;
using System.Collections.Generic;
using System.Linq;
using Branch = ValsaVik.Business.Library.Model.Framework.Owner.Branch;

namespace PortableServices.Helpers
{
    public static class SharedBranchHelper
    {
        /// <summary>
        /// Groups a branch must belong to, all of them, to survive FilterByOptions; null or empty
        /// means no filtering.
        /// </summary>
        public static List<BranchGroup> SelectedOptions { get; set; }

        #region mutations
        public static void BindDistance(List<Branch> branches, double lat, double lon)
        {
            foreach (var branch in branches)
            {
                // A missing or zero coordinate counts as unknown, so Distance 0 means either no
                // position or the same point as the origin.
                if (branch.Latitude == null || branch.Latitude == 0 || branch.Longitude == null || branch.Longitude == 0)
                {
                    branch.Distance = 0;
                }
                else
                {
                    branch.Distance = SharedCommonHelper.GetDistance((double)branch.Latitude, (double)branch.Longitude, lat, lon);
                }
            }
        }
        #endregion


        public static List<BranchGroup> GetCities(IList<Branch> branches)
        {
            List<BranchGroup> cities = new List<BranchGroup>();
            branches = FilterByOptions(branches);

            // Takes only the first City group of each branch and keeps the first group seen for
            // each Id, before the shared sort.
            foreach (Branch branch in branches.Where(x => x.BranchGroups != null))
            {
                var city = branch.BranchGroups.FirstOrDefault(x => x.BranchSplit != null && x.BranchSplit.SplitBranchType == SplitBranchType.City);


                if (city != null && cities.FirstOrDefault(x => x.Id == city.Id) == null)
                {
                    cities.Add(city);
                }
            }

            return SharedBranchGroupHelper.Sort(cities);
        }

        public static List<BranchGroup> GetDistinctServices(IList<Branch> branches)
        {
            List<BranchGroup> services = new List<BranchGroup>();

            if (branches != null)
            {
                // Unlike GetCities, this skips SelectedOptions, and the result keeps first-seen
                // order by Id with no sorting.
                foreach (Branch branch in branches.Where(x => x.BranchGroups != null && x.BranchGroups.Any(g => g.BranchSplit?.SplitBranchType == SplitBranchType.Service)))
                {
                    foreach (var branchGroup in branch.BranchGroups.Where(x => x.BranchSplit?.SplitBranchType == SplitBranchType.Service))
                    {
                        if (!services.Any(x => x.Id == branchGroup.Id))
                        {
                            services.Add(branchGroup);
                        }
                    }
                }
            }

            return services;
        }

        public static List<BranchGroup> GetServices(Branch branch)
        {
            List<BranchGroup> services = new List<BranchGroup>();

            if (branch == null)
            {
                return services;
            }

            services = branch.BranchGroups?.Where(x => x.BranchSplit != null && x.BranchSplit.SplitBranchType == SplitBranchType.Service).ToList() ?? services;

            // Sorts by the integer "order" setting, and a missing or non-numeric value counts as
            // 0; for orders "2", none, "1" the result is none, "1", "2", with ties kept in input
            // order.
            return services.OrderBy(x => int.TryParse(x.Settings?.FirstOrDefault(g => g.Key == "order")?.Value, out int order) ? order : 0).ToList();
        }

        #region queries
        public static List<Branch> GetBranchesByCity(BranchGroup city, IList<Branch> branches)
        {
            if (branches == null || city == null)
            {
                return new List<Branch>();
            }

            branches = FilterByOptions(branches);

            // A branch matches if any of its groups has the city's Id, whatever that group's split
            // type.
            return branches.Where(branch => branch.BranchGroups?.FirstOrDefault(g => g.Id == city.Id) != null).ToList();
        }
        #endregion

        #region Methods
        private static IList<Branch> FilterByOptions(IList<Branch> branches)
        {
            if (SelectedOptions == null || SelectedOptions.Count == 0)
            {
                return branches;
            }

            List<Branch> selectedBranches = new List<Branch>();

            // When filtering is active, branches with null BranchGroups are dropped, and a branch
            // passes only if it has every selected Id.
            foreach (Branch branch in branches.Where(x => x.BranchGroups != null))
            {
                bool pass = true;

                foreach (BranchGroup selectedOption in SelectedOptions)
                {
                    if (branch.BranchGroups.FirstOrDefault(x => x.Id == selectedOption.Id) == null)
                    {
                        pass = false;
                        break;
                    }
                }

                if (pass == true)
                {
                    selectedBranches.Add(branch);
                }
            }

            return selectedBranches;
        }
        #endregion
    }
}
