/*
 * Start-up of the app process: the brand the app runs as, the SQLite file of the catalogue cache in the app's
 * private files folder, and the stored account's id as the signed-in user sent with the mobile API calls.
 */
using System.IO;
using Android.App;
using PortableServices;
using PortableServices.Helpers;

namespace TelraVia.Android
{
    [Application]
    public class MainApplication : Application
    {
        public override void OnCreate()
        {
            base.OnCreate();
            SharedConfig.AppType = ApplicationType.Jaldaria;
            CloudDataHelper.DatabasePath = Path.Combine(FilesDir.AbsolutePath, "cloud.db3");
            CloudDataHelper.Reference = Common.AccountStorage.Instance.Id;
        }
    }
}
