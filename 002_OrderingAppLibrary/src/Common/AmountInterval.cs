/*
 * Serializable pair of optional amount bounds. A null bound is left out of the serialized data,
 * and nothing here checks that AmountFrom is not above AmountTo.
 */
using System.Runtime.Serialization;

namespace OrderingApp.Library.Common
{
    [DataContract]
    public class AmountInterval
    {
        [DataMember(EmitDefaultValue = false)]
        public double? AmountFrom { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? AmountTo { get; set; }

        public AmountInterval() { }

        public AmountInterval(double? amountFrom, double? amountTo)
        {
            AmountFrom = amountFrom;
            AmountTo = amountTo;
        }
    }
}
