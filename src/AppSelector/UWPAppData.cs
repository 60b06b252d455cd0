/*
 * Wraps one installed package together with one of its app list entries and exposes their identity
 * and display data for the selector. Each property reads the wrapped objects when it is called, so
 * no value is cached here. The package supplies names, publisher, version and location, while the
 * entry supplies the app user model ID, display name and description.
 */
using System;
using System.Drawing;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.Storage.Streams;


namespace UWPAppSelector.AppSelector
{
    internal class UWPAppData
    {
        Package m_package;
        AppListEntry m_AppEntry;

        private Color iconBackgroundColor = Color.Transparent;
        private string displayName = string.Empty;
        private string description = string.Empty;        

        public UWPAppData(Package package, AppListEntry app)
        {
            this.m_package = package;
            this.m_AppEntry = app;
        }
        /// <summary>
        /// Returning the app user model ID means any control that shows this object through its
        /// default text displays the ID rather than the display name.
        /// </summary>
        public override string ToString()
        {
            return this.AppUserModelId;
        }

        /// <summary>
        /// Identifies one app inside the package, in the "family!app" form that LaunchAppAsync
        /// splits on '!'.
        /// </summary>
        public string AppUserModelId
        {
            get { return m_AppEntry.AppUserModelId; }
        }

        public string AppFullName
        {
            get{ return m_package.Id.FullName; }
        }

        public string Name
        {
            get { return m_package.Id.Name; }
        }


        public Color IconBackgroundColor
        {
            get { return iconBackgroundColor; }
        }

        public string PackageFamilyName
        {
            get { return m_package.Id.FamilyName; }
        }

        public string Publisher
        {
            get { return m_package.Id.Publisher; }
        }

        public string PublisherId
        {
            get { return m_package.Id.PublisherId; }
        }

        public string Version
        {
            get {
                return string.Format("{0}.{1}.{2}.{3}"
                     , m_package.Id.Version.Major
                    , m_package.Id.Version.Minor
                    , m_package.Id.Version.Build
                    , m_package.Id.Version.Revision);
            }
        }

        public string RootFolderPath
        {
            get {
                // Any exception while reading the install location yields an empty string instead
                // of propagating to the caller.
                try
                {
                    return m_package.InstalledLocation.Path;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public string InstallDate
        {
            // Formatted with the current culture's default date and time pattern, so the text
            // varies by locale.
            get { return m_package.InstalledDate.ToString(); }
        }

        public string DisplayName
        {
            // Comes from the entry, not the package, so two entries of one package can show
            // different names.
            get { return m_AppEntry.DisplayInfo.DisplayName; }
        }

        public string Description
        {
            get { return m_AppEntry.DisplayInfo.Description; }
        }

        //Launch the app
        public async void Run()
        {
            // Callers cannot await this or see its failures; UWPAPPLoader.LaunchAppAsync can be
            // awaited instead.
            await m_AppEntry.LaunchAsync();
        }

    }
}
