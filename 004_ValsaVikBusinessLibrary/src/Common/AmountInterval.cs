/*
 * Holds an optional amount range with an optional date and sign for data-contract serialization,
 * plus an extension that cuts a DateTimeOffset down to midnight. Every member skips default
 * values, so a null bound is left out of the serialized output rather than written as null.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Model;

namespace ValsaVik.Business.Library.Common
{
    [DataContract]
    public class AmountInterval
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public decimal? AmountFrom { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public decimal? AmountTo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTimeOffset? AmountDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? AmountSign { get; set; }

        #endregion

        #region Constructors

        public AmountInterval()
        {
        }

        /// <summary>
        /// AmountDate and AmountSign stay null here.
        /// </summary>
        public AmountInterval(decimal? amountFrom, decimal? amountTo)
        {
            AmountFrom = amountFrom;
            AmountTo = amountTo;
        }

        #endregion
    }

    public static class Extensions
    {
        /// <summary>
        /// DateOffset
        /// </summary>
        public static DateTimeOffset DateOffset(this DateTimeOffset dateTimeOffset)
        {
            // The year, month and day are taken in the value's own offset and only the time
            // becomes zero, so 23:30 at +02:00 stays on the same local day.
            return new DateTimeOffset(dateTimeOffset.Year, dateTimeOffset.Month, dateTimeOffset.Day, 0, 0, 0, 0, dateTimeOffset.Offset);
        }
    }
}
