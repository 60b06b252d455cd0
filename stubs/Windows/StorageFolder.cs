// Stand-in for Windows' Windows.Storage.StorageFolder: a package's install folder, by path.
namespace Windows.Storage
{
    public class StorageFolder
    {
        internal StorageFolder(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}

// UWPAppData.cs names this namespace and uses nothing of it.
namespace Windows.Storage.Streams
{
}
