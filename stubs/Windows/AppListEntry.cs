// Stand-in for Windows' Windows.ApplicationModel.Core.AppListEntry: one Application of a package's
// AppxManifest.xml; launching it starts the application's Executable in the package folder.
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Windows.ApplicationModel.Core
{
    /// <summary>
    /// DisplayName and Description are the manifest's raw attributes in this stub; Windows resolves
    /// an ms-resource reference to the localized text.
    /// </summary>
    public class AppListEntry
    {
        static readonly XNamespace Uap = "http://schemas.microsoft.com/appx/manifest/uap/windows10";
        readonly string executable;

        internal AppListEntry(Package package, XElement application)
        {
            AppUserModelId = package.Id.FamilyName + "!" + (string)application.Attribute("Id");
            XElement visual = application.Element(Uap + "VisualElements");
            DisplayInfo = new AppDisplayInfo((string)visual?.Attribute("DisplayName"), (string)visual?.Attribute("Description"));
            string relative = ((string)application.Attribute("Executable") ?? "").Replace('\\', '/');
            executable = Path.Combine(package.InstalledLocation.Path, relative);
        }

        public string AppUserModelId { get; }

        public AppDisplayInfo DisplayInfo { get; }

        public async Task<bool> LaunchAsync()
        {
            // Windows answers later, never at once.
            await Task.Yield();
            try
            {
                Process.Start(new ProcessStartInfo(executable) { UseShellExecute = false }).Dispose();
                return true;
            }
            catch (Win32Exception)
            {
                return false;
            }
        }
    }
}
