using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// <p>Defines a general class for App Library .</p>
    /// </summary>
    public class AppLibInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppLibInfo"/> class.
        /// </summary>
        public AppLibInfo()
        {
            Alias = string.Empty;
            Description = string.Empty;
            DisplayName = string.Empty;
            IsChild = false;
            ChildName = string.Empty;
            IsShow = true;
            MinorReleaseInfo = new List<ReleaseInfo>();
        }

        /// <summary>
        /// Get or set the Alias
        /// </summary>
        [XmlIgnore]
        public string Alias { get; set; }

        /// <summary>
        /// Get or set the App Expander item list
        /// </summary>
        [XmlIgnore]
        public List<AppExpanderItem> AppExpanderItemList { get; set; }

        /// <summary>
        /// Get or set the ApplicationPath
        /// </summary>
        public string ApplicationPath { get; set; }

        /// <summary>
        /// Get a value indicating whether it is installed app.
        /// </summary>
        public bool IsInstalledApp()
        {
            // Anything that is not a WebLink counts as installed, including WebApp and unknown
            // aliases.
            return !IsWebLink();
        }

        /// <summary>
        /// Get a value indicating whether it is legacy app.
        /// </summary>
        public bool IsLegacy()
        {
            // The alias checks are ordinal and case-sensitive. They throw if Alias has been set to
            // null, because the constructor only sets it to empty.
            return Alias.Equals("Legacy");
        }

        /// <summary>
        /// Get a value indicating whether it is tng-icsw app.
        /// </summary>
        public bool IsTngIcsw()
        {
            return Alias.Equals("TNG-ICSW");
        }

        /// <summary>
        /// Get a value indicating whether it is webApp app.
        /// </summary>
        public bool IsWebApp()
        {
            return Alias.Equals("WebApp");
        }

        /// <summary>
        /// Get a value indicating whether it is webLink app.
        /// </summary>
        public bool IsWebLink()
        {
            return Alias.Equals("WebLink");
        }

        /// <summary>
        /// Get or set IsShow flag which indicates if an App appears on the Xcalibur Home screen
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// Get or set Build version number.
        /// </summary>
        [XmlIgnore]
        public string BuildNumber { get; set; }

        /// <summary>
        /// Get or set the build version
        /// </summary>
        [XmlIgnore]
        public string BuildVersion { get; set; }

        /// <summary>
        /// Get or set the child name
        /// </summary>
        [XmlIgnore]
        public string ChildName { get; set; }

        /// <summary>
        /// Get or set the description of the App.
        /// </summary>
        [XmlIgnore]
        public string Description { get; set; }

        /// <summary>
        /// Get or set the display name of the App.
        /// </summary>
        [XmlIgnore]
        public string DisplayName { get; set; }

        /// <summary>
        /// Used to display releaseMain, if there is verson alias, it will get from version alias, if not, it will use releaseMain
        /// </summary>
        [XmlIgnore]
        public string DisplayReleaseMain
        {
            get
            {
                // A version alias, when one is set, replaces ReleaseMain in both the display text
                // and VersionIdentifier.
                if (!string.IsNullOrEmpty(VersionAlias))
                {
                    return VersionAlias;
                }

                return ReleaseMain;
            }
        }

        /// <summary>
        /// Get or set the iconImage of the App.
        /// </summary>
        [XmlIgnore]
        public string IconPath { get; set; }

        /// <summary>
        /// Date of installing
        /// </summary>
        [XmlIgnore]
        public string InstallDate { get; set; }

        /// <summary>
        /// Is a child App
        /// </summary>
        [XmlIgnore]
        public bool IsChild { get; set; }

        /// <summary>
        /// Get or set the display name of the App.
        /// </summary>
        [XmlIgnore]
        public string Name { get; set; }

        /// <summary>
        /// Need Upgrade or not
        /// </summary>
        [XmlIgnore]
        public bool NeedUpgrade { get; set; }

        /// <summary>
        /// Get Product version information,
        /// Might provide either build version or version level.
        /// </summary>
        [XmlIgnore]
        public string ProductVersion
        {
            get
            {
                // VersionLevel takes precedence over BuildVersion. PathProvider compares this
                // value as a prefix of the file's product version.
                if (!string.IsNullOrEmpty(VersionLevel))
                {
                    return VersionLevel;
                }

                return BuildVersion;
            }
        }

        /// <summary>
        /// Get or set the release date
        /// </summary>
        [XmlIgnore]
        public string ReleaseDate { get; set; }

        /// <summary>
        /// Get or set the Main release file number
        /// </summary>
        [XmlIgnore]
        public string ReleaseMain { private get; set; }

        /// <summary>
        /// For specific app, we need know there is TestIt app has different
        /// regKeys, so we have to append the release key to the root search path.
        /// </summary>
        [XmlIgnore]
        public List<ReleaseInfo> MinorReleaseInfo { get; }

        /// <summary>
        /// Get or set the Tag
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Get or set the Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Get or set the version alias.
        /// </summary>
        [XmlIgnore]
        public string VersionAlias { get; set; }

        /// <summary>
        /// Get or set the build version
        /// </summary>
        [XmlIgnore]
        public string VersionBuild { get; set; }

        /// <summary>
        /// Version Identifier
        /// </summary>
        [XmlIgnore]
        public string VersionIdentifier
        {
            get
            {
                if (!string.IsNullOrEmpty(VersionMain))
                {
                    return $"{VersionMain}.{VersionMinor}.{BuildNumber}.{VersionMaintenance}";
                }

                if (!string.IsNullOrEmpty(VersionBuild))
                {
                    // Unlike AppStoreInfo, the prefix here is the display release (alias or
                    // ReleaseMain), not VersionLevel, so the two identifiers may differ for the
                    // same app.
                    return $"{DisplayReleaseMain}.{VersionBuild}";
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Get or set the version level.
        /// </summary>
        [XmlIgnore]
        public string VersionLevel { get; set; }

        /// <summary>
        /// Get or set the main version number.
        /// </summary>
        [XmlIgnore]
        public string VersionMain { get; set; }

        /// <summary>
        /// Get or set the maintenance version number.
        /// </summary>
        [XmlIgnore]
        public string VersionMaintenance { get; set; }

        /// <summary>
        /// Get or set the minor version number.
        /// </summary>
        [XmlIgnore]
        public string VersionMinor { get; set; }
    }
}
