/*
 * Start-up of the app process: the brand the app runs as, the SQLite file of the catalogue cache in the app's
 * private files folder, and the language chosen in the settings for the catalogue's names.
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
            SharedTranslationsHelper.Locale = Helpers.Settings.Language;
        }
    }
}
