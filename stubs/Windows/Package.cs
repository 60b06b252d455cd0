// Stand-in for Windows' Windows.ApplicationModel package types, read from the AppxManifest.xml of a
// package folder that the stand-in PackageManager found. Names and ids are derived as Windows
// derives them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Windows.ApplicationModel.Core;
using Windows.Storage;

namespace Windows.ApplicationModel
{
    public class Package
    {
        static readonly XNamespace Foundation = "http://schemas.microsoft.com/appx/manifest/foundation/windows10";
        readonly XElement manifest;

        internal Package(string folder)
        {
            manifest = XDocument.Load(Path.Combine(folder, "AppxManifest.xml")).Root;
            Id = new PackageId(manifest.Element(Foundation + "Identity"));
            InstalledLocation = new StorageFolder(folder);
            // This stub takes the folder's last write time, whereas Windows gives the date the
            // package was installed.
            InstalledDate = Directory.GetLastWriteTime(folder);
        }

        public PackageId Id { get; }

        public StorageFolder InstalledLocation { get; }

        public DateTimeOffset InstalledDate { get; }

        public bool IsFramework => Property("Framework");

        public bool IsResourcePackage => Property("ResourcePackage");

        bool Property(string name)
        {
            return (bool?)manifest.Element(Foundation + "Properties")?.Element(Foundation + name) == true;
        }

        public async Task<IReadOnlyList<AppListEntry>> GetAppListEntriesAsync()
        {
            // Windows answers later, never at once.
            await Task.Yield();
            // This stub makes an entry for every Application in the manifest; Windows leaves out
            // apps whose VisualElements set AppListEntry to none.
            return manifest.Descendants(Foundation + "Application").Select(application => new AppListEntry(this, application)).ToList();
        }
    }

    public class PackageId
    {
        internal PackageId(XElement identity)
        {
            Name = (string)identity.Attribute("Name");
            Publisher = (string)identity.Attribute("Publisher");
            ushort[] parts = ((string)identity.Attribute("Version")).Split('.').Select(ushort.Parse).ToArray();
            Version = new PackageVersion { Major = parts[0], Minor = parts[1], Build = parts[2], Revision = parts[3] };
            PublisherId = HashPublisher(Publisher);
            FamilyName = Name + "_" + PublisherId;
            string architecture = ((string)identity.Attribute("ProcessorArchitecture") ?? "neutral").ToLowerInvariant();
            FullName = string.Join("_", Name, string.Join(".", parts), architecture, (string)identity.Attribute("ResourceId"), PublisherId);
        }

        public string Name { get; }

        public string Publisher { get; }

        public PackageVersion Version { get; }

        public string PublisherId { get; }

        public string FamilyName { get; }

        public string FullName { get; }

        static string HashPublisher(string publisher)
        {
            const string alphabet = "0123456789abcdefghjkmnpqrstvwxyz";
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.Unicode.GetBytes(publisher));
            }
            ulong bits = BitConverter.ToUInt64(hash.Take(8).Reverse().ToArray(), 0);
            // The first 64 bits and one 0 bit make 13 groups of 5 bits.
            StringBuilder id = new StringBuilder();
            for (int shift = 59; shift >= 0; shift -= 5)
            {
                id.Append(alphabet[(int)(bits >> shift) & 31]);
            }
            id.Append(alphabet[(int)(bits << 1) & 31]);
            return id.ToString();
        }
    }

    public struct PackageVersion
    {
        public ushort Major;
        public ushort Minor;
        public ushort Build;
        public ushort Revision;
    }

    public class AppDisplayInfo
    {
        internal AppDisplayInfo(string displayName, string description)
        {
            DisplayName = displayName;
            Description = description;
        }

        public string DisplayName { get; }

        public string Description { get; }
    }
}
