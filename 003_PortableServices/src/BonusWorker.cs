/*
 * A static shared instance holds a settable list of bonus rules.
 */
using System.Collections.Generic;

namespace PortableServices
{
    public class BonusWorker
    {
        public static BonusWorker Worker { get; } = new BonusWorker();

        public List<BonusService.ExternalBonusRule> Rules { get; set; }
    }
}
