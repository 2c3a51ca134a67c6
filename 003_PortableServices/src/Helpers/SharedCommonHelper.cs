/*
 * General helpers: flattening nested fault details into text, checking email syntax, measuring
 * great-circle distance, and JSON round-tripping through DataContractJsonSerializer. It also holds
 * SelectedOrder and SelectedAddress as static properties shared by the whole process.
 */
using ValsaVik.Business.Library.Common;
using ValsaVik.Business.Library.Integration.Jaldaria;
using ValsaVik.Business.Library.Model.Framework.Common;
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;

namespace PortableServices.Helpers
{
    public static class SharedCommonHelper
    {
        #region static methods
        /// <summary>
        /// Recursively to get message(s).
        /// </summary>
        /// <param name="faultExceptionDetail">
        /// The fault exception detail.
        /// </param>
        public static string GetExceptionDetailItems(FaultExceptionDetail faultExceptionDetail)
        {
            StringBuilder sb = new StringBuilder();

            // When Code equals Message, Code is used as a format string filled from Parameters;
            // otherwise Message is taken as is.
            string message = faultExceptionDetail.Code == faultExceptionDetail.Message
                ? faultExceptionDetail.Parameters != null && faultExceptionDetail.Parameters.Length > 0
                    ? string.Format(faultExceptionDetail.Code, faultExceptionDetail.Parameters)
                    : faultExceptionDetail.Code
                : faultExceptionDetail.Message;

            sb.AppendLine(message);

            if (faultExceptionDetail.Items != null)
            {
                foreach (FaultExceptionDetail item in faultExceptionDetail.Items)
                {
                    string m = GetExceptionDetailItems(item);

                    if (!string.IsNullOrWhiteSpace(m))
                    {
                        // A nested result already ends in a newline, so AppendLine leaves a blank
                        // line after each child.
                        sb.AppendLine(m);
                    }
                }
            }

            return sb.ToString();
        }

        public static string GetImageUrl(this Filestream filestream)
        {
            return filestream?.Url;
        }

        public static bool EmailIsValid(string emailAddress)
        {
            if (string.IsNullOrEmpty(emailAddress))
            {
                return false;
            }

            // The local part is either a quoted string or unquoted characters with no leading,
            // trailing or doubled dot; the domain must start and end alphanumeric and end in a dot
            // plus a letters-only suffix of at least two letters, case-insensitive.
            Regex emailRegex = new Regex(@"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", RegexOptions.IgnoreCase);

            return emailRegex.IsMatch(emailAddress);
        }
        public static double GetDistance(double lat1, double lon1, double lat, double lon)
        {
            string unit = "K";

            double rlat1 = Math.PI * lat1 / 180;
            double rlat2 = Math.PI * lat / 180;
            double theta = lon1 - lon;
            double rtheta = Math.PI * theta / 180;

            // Spherical law of cosines, giving the cosine of the central angle between the two
            // points.
            double dist = Math.Sin(rlat1) * Math.Sin(rlat2) + Math.Cos(rlat1) * Math.Cos(rlat2) * Math.Cos(rtheta);

            // Rounding can push the cosine slightly above 1, which would make Acos return NaN; for
            // identical points the clamp gives 0.
            dist = Math.Acos(Math.Min(1, dist));
            dist = dist * 180 / Math.PI;
            // Converts degrees of arc to statute miles: 60 nautical miles per degree times 1.1515
            // miles per nautical mile.
            dist = dist * 60 * 1.1515;

            if (unit == "K")
            {
                // unit is fixed to "K", so the result is in kilometres.
                dist = dist * 1.609344;
            }

            if (unit == "N")
            {
                dist = dist * 0.8684;
            }

            return (dist);
        }
        #endregion

        #region properties
        public static JaldariaOrder SelectedOrder
        {
            get;
            set;
        }

        public static JaldariaUserAddress SelectedAddress
        {
            get;
            set;
        }
        #endregion

        #region factory methods
        /// <summary>
        /// Serialize objject
        /// </summary>
        /// <param name="entity">
        /// The entity.
        /// </param>
        /// <typeparam name="T">
        /// Type
        /// </typeparam>
        /// <returns>
        /// Object data
        /// </returns>
        public static string Serialize<T>(T entity)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));

            using (var stream = new MemoryStream())
            {
                ser.WriteObject(stream, entity);
                // The JSON that was written is decoded as UTF-8 text.
                return Encoding.UTF8.GetString(stream.ToArray(), 0, stream.ToArray().Length);

            }
        }

        public static T DeserializeFromString<T>(string objectData)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(objectData));
            // T must match the type the JSON was produced from, or ReadObject fails or leaves
            // members unset.
            return (T)serializer.ReadObject(stream);
        }

        #endregion

    }
}
