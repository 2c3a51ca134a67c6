/*
 * Sorts branch groups by their "order" setting, writing the parsed number into each item's Index
 * and then ordering by Index.
 */
using System.Collections.Generic;
using System.Linq;
using ValsaVik.Business.Library.Model.Framework.Owner;

namespace PortableServices.Helpers
{
    public static class SharedBranchGroupHelper
    {
        public static List<BranchGroup> Sort(List<BranchGroup> list)
        {
            if (list == null) return null;

            foreach (var item in list)
            {
                var setting = item.Settings?.FirstOrDefault(s => s.Key == "order");
                if (!string.IsNullOrWhiteSpace(setting?.Value))
                {
                    var valid = int.TryParse(setting.Value, out int index);
                    // A non-numeric value such as "x" puts the item last with 999, while a missing
                    // or blank setting leaves Index unchanged.
                    item.Index = valid ? index : 999;
                }
            }

            return list.OrderBy(x => x.Index).ToList();
        }
    }
}
