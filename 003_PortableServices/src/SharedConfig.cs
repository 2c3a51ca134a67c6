/*
 * Maps the static AppType to per-brand settings: social and analytics app identifiers, display
 * name, service endpoint, organisation id and extra menu item codes. AppType must be set before
 * any of these are read, because every getter switches on its current value each time it is read.
 * An ApplicationType with no case returns an empty string, or null for the menu codes, so callers
 * must handle both.
 */
using ValsaVik.Business.Library;
using System.Collections.Generic;

namespace PortableServices
{
    public class SharedConfig
    {
        /// <summary>
        /// Shared by all getters below; changing it at runtime changes every value they return from
        /// then on.
        /// </summary>
        public static ApplicationType AppType { get; set; }

        public static string FACEBOOK_APPID
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return "<FACEBOOK_APP_ID_1>";
                    case ApplicationType.DalraLix:
                        return "<FACEBOOK_APP_ID_2>";
                    case ApplicationType.DalraLixRo:
                        return "<FACEBOOK_APP_ID_3>";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Two brands share one tracker id, while the first has its own.
        /// </summary>
        public static string GA_TrackerId
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return "<GA_TRACKER_ID_1>";
                    case ApplicationType.DalraLix:
                    case ApplicationType.DalraLixRo:
                        return "<GA_TRACKER_ID_2>";
                    default:
                        return "";
                }
            }
        }

        public static string AppName
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return "Demo Diner";
                    case ApplicationType.DalraLix:
                    case ApplicationType.DalraLixRo:
                        return "Demo Bakery";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Only one brand has this identifier; the others get an empty string, the same as from the
        /// default case.
        /// </summary>
        public static string OK_APPID
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return "<OK_APP_ID>";
                    case ApplicationType.DalraLix:
                        return "";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Paired with OK_APPID: both are non-empty for the same single brand only.
        /// </summary>
        public static string OK_APPKey
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return "<OK_APP_KEY>";
                    case ApplicationType.DalraLix:
                        return "";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// All three known brands share one endpoint; only an unknown AppType gets an empty string.
        /// </summary>
        public static string ENDPOINT
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.DalraLixRo:
                    case ApplicationType.DalraLix:
                    case ApplicationType.Jaldaria:
                        return "https://mobileapi.example/";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Returned as text, not as a Guid, so callers parse it if they need a Guid.
        /// </summary>
        public static string ORGANISATION_ID
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return "00000000-0000-0000-0000-000000000001";
                    case ApplicationType.DalraLix:
                        return "00000000-0000-0000-0000-000000000002";
                    case ApplicationType.DalraLixRo:
                        return "00000000-0000-0000-0000-000000000003";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Builds a new list on each read, so a caller that edits the returned list does not affect
        /// later reads.
        /// </summary>
        public static List<string> AdditionalMenuItemCodes
        {
            get
            {
                switch (AppType)
                {
                    case ApplicationType.Jaldaria:
                        return new List<string>() { "15", "6", "16", };
                    case ApplicationType.DalraLix:
                        return new List<string>() { "4", "6", "7", "8" };
                    case ApplicationType.DalraLixRo:
                        return new List<string>() { "4", "6", "7", "8" };
                    default:
                        // Null, not an empty list, for an unknown AppType, so iterating without a
                        // null check would throw.
                        return null;
                }
            }
        }    
    }
}
