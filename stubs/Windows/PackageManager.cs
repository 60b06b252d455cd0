// Stand-in for Windows' package store (Windows.Management.Deployment.PackageManager), which these
// machines lack. The packages of the user who runs the program are the folders holding an
// AppxManifest.xml under the folder named by the environment variable UWP_PACKAGE_ROOT; when it is
// unset there are none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Windows.ApplicationModel;

namespace Windows.Management.Deployment
{
    public class PackageManager
    {
        public IEnumerable<Package> FindPackagesForUser(string userSecurityId)
        {
            string root = Environment.GetEnvironmentVariable("UWP_PACKAGE_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                return new List<Package>();
            }
            return Directory.GetDirectories(root)
                .Where(folder => File.Exists(Path.Combine(folder, "AppxManifest.xml")))
                .OrderBy(folder => folder, StringComparer.Ordinal)
                .Select(folder => new Package(folder))
                .ToList();
        }

        public IEnumerable<Package> FindPackagesForUser(string userSecurityId, string packageFamilyName)
        {
            return FindPackagesForUser(userSecurityId).Where(package => package.Id.FamilyName == packageFamilyName).ToList();
        }
    }
}
