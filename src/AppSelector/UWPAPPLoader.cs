/*
 * Keeps one shared list of the current user's app entries and launches an entry by its app user
 * model ID. GetUWPAppList rebuilds that list from the packages installed for the current user's
 * SID. Callers read AppList afterwards, and the dialog indexes it by row position. LaunchAppAsync
 * does not use the list; it looks the package up again by family name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Windows.Management.Deployment;


namespace UWPAppSelector.AppSelector
{
    internal class UWPAPPLoader
    {
        /// <summary>
        /// Created eagerly with the type, so every caller shares one PackageManager and one app
        /// list.
        /// </summary>
        private static UWPAPPLoader instance = new UWPAPPLoader();

        public static UWPAPPLoader Instance
        {
            get { return instance; }
        }

        PackageManager manager = null;
        List<UWPAppData> m_appList = new List<UWPAppData>();

        UWPAPPLoader() {
            this.manager = new PackageManager();
        }

        public IReadOnlyList<UWPAppData> AppList => m_appList;

        /// <summary>
        /// Clears first, so each call replaces the list instead of appending. A package with two
        /// app list entries yields two items; one with no entries yields none.
        /// </summary>
        public async Task GetUWPAppList()
        {
            m_appList.Clear();
            string user = WindowsIdentity.GetCurrent().User.Value;
            foreach (var package in manager.FindPackagesForUser(user))
            {
                if(package.IsFramework || package.IsResourcePackage)
                {
                    continue;
                }
                var entries = await package.GetAppListEntriesAsync();

                foreach (var entry in entries)
                {
                    UWPAppData appdata = new UWPAppData(package, entry);
                    m_appList.Add(appdata);
                }
            }
 
        }

        public async Task LaunchAppAsync(String AppUserModelId)
        {
            // An ID such as "Family_xyz!App" splits into the family name "Family_xyz" and the app
            // part. An ID without '!' yields one token, and nothing is launched.
            string[] tokens = AppUserModelId.Split('!');
            //should not be mobile ID
            if (tokens.Count() > 1)
            {
                string familyName = tokens[0];

                string user = WindowsIdentity.GetCurrent().User.Value;
                var packages = manager.FindPackagesForUser(user, familyName);


                if (packages.Any())
                {
                    // Only the first package found for the family is searched.
                    var package = packages.First();
                    if (package.IsFramework || package.IsResourcePackage)
                    {
                        return;
                    }
                    var entries = await package.GetAppListEntriesAsync();
                    foreach (var entry in entries)
                    {
                        // Exact, case-sensitive string match. If no entry matches, the method
                        // returns without launching anything or reporting it.
                        if (entry.AppUserModelId.Equals(AppUserModelId))
                        {
                            await entry.LaunchAsync();
                            break;
                        }
                    }
                }

            }
        }
  
    }


}
