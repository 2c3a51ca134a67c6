/*
 * Keeps the signed-in user on the device: one account in the platform account store under the app's
 * name as service id. SaveUser copies the server's user record into it (Id, Uid, Name, Email, Phone,
 * DiscountCard, City); the other members read or change single properties of that account.
 */
using System.Linq;
using PortableServices;
using ValsaVik.Business.Library.Integration.Jaldaria;
using Xamarin.Auth;

namespace TelraVia.Android.Common
{
    public class AccountStorage
    {
        private static AccountStorage _instance;
        public static AccountStorage Instance {
            get {
                return _instance ?? (_instance = new AccountStorage());
            }
        }

        /// <summary>
        /// An account from a social sign-in that is not saved yet; the profile form prefers it to the stored one.
        /// </summary>
        public static Account TempSocialAccount { get; set; }

        private static string ServiceId => SharedConfig.AppName;

        private static AccountStore Store => AccountStore.Create();

        public string Uid => GetProperty("Uid");

        public string Id => GetProperty("Id");

        public string FullName => GetProperty("Name");

        public string SocialPicture => GetProperty("Picture");

        /// <summary>
        /// The stored account, or null before anyone signed up or in.
        /// </summary>
        public Account GetAccount()
        {
            return Store.FindAccountsForService(ServiceId).FirstOrDefault();
        }

        /// <summary>
        /// Null when there is no account or it lacks the property.
        /// </summary>
        public string GetProperty(string key)
        {
            var account = GetAccount();
            if (account != null && account.Properties.TryGetValue(key, out var value))
            {
                return value;
            }
            return null;
        }

        public void SetProperty(string key, string value)
        {
            var account = GetAccount() ?? new Account();
            account.Properties[key] = value;
            Store.Save(account, ServiceId);
        }

        public void SaveUser(JaldariaUser user)
        {
            if (user == null)
            {
                return;
            }
            var account = GetAccount() ?? new Account(user.Email);
            account.Properties["Id"] = user.Id;
            account.Properties["Uid"] = user.Uid;
            account.Properties["Name"] = user.Name;
            account.Properties["Email"] = user.Email;
            account.Properties["Phone"] = user.Phone;
            account.Properties["DiscountCard"] = user.DiscountCard;
            account.Properties["City"] = user.City.ToString();
            Store.Save(account, ServiceId);
        }
    }
}
