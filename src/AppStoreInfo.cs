using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// <p>Defines a general class for App Store entity.</p>
    /// </summary>
    /// <remarks><para>This class can contain the fields for specified software information from AppStore.xml file </para></remarks>
    public class AppStoreInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppStoreInfo"/> class.
        /// </summary>
        public AppStoreInfo()
        {
            Alias = string.Empty;
            Description = string.Empty;
            DisplayName = string.Empty;
            Market = string.Empty;
            IsChild = false;
            ChildName = string.Empty;
            // Only the expander list is pre-created here. Version fields stay null until they are
            // deserialized.
            AppExpanderItemList = new List<AppExpanderItem>();
        }

        /// <summary>
        /// Get or set the alias name, all of the App which SF team will release will be "Legacy"
        /// </summary>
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
        /// Get or set Build version number.
        /// </summary>
        public string BuildNumber { get; set; }

        /// <summary>
        /// get or set build version
        /// </summary>
        public string BuildVersion { get; set; }

        /// <summary>
        /// Get or set the child name
        /// </summary>
        public string ChildName { get; set; }

        /// <summary>
        /// Get or set the description of the App.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Get or set the detail description of the App.
        /// </summary>
        public string DetailDescription { get; set; }

        /// <summary>
        /// Get or set the display name of the App.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Get or set the how to order description of the App.
        /// </summary>
        public string HowToOrder { get; set; }

        /// <summary>
        /// Get or set the iconImage of the App.
        /// </summary>
        public string IconPath { get; set; }

        /// <summary>
        /// Get or set the InstallationPathKey
        /// </summary>
        public string InstallationPathKey { get; set; }

        /// <summary>
        /// Is a child App
        /// </summary>
        public bool IsChild { get; set; }

        /// <summary>
        /// Get or set the Market
        /// </summary>
        public string Market { get; set; }

        /// <summary>
        /// Get or set the more information of the App.
        /// </summary>
        public string MoreInformation { get; set; }

        /// <summary>
        /// Get or set the display name of the App.
        /// </summary>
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
        public string ReleaseDate { get; set; }

        /// <summary>
        /// Get or set the StoreTag which has One and Two
        /// </summary>
        public string StoreTag { get; set; }

        /// <summary>
        /// Get or set the system requirements of the App.
        /// </summary>
        public string SystemRequirements { get; set; }

        /// <summary>
        /// Get or set the Tag
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Get or set the try it now url.
        /// </summary>
        public string TryItNow { get; set; }

        /// <summary>
        /// Get or set the Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets build information.
        /// </summary>
        public string VersionBuild { get; set; }

        /// <summary>
        /// VersionIdentifier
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
                else if (!string.IsNullOrEmpty(VersionBuild))
                {
                    // Unlike AppLibInfo, this uses VersionLevel as the prefix, so an empty level
                    // yields ".build".
                    return $"{VersionLevel}.{VersionBuild}";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Version Level
        /// </summary>
        public string VersionLevel { get; set; }
        /// <summary>
        /// Get or set the main version number.
        /// </summary>
        public string VersionMain { get; set; }

        /// <summary>
        /// Get or set the maintenance version number.
        /// </summary>
        public string VersionMaintenance { get; set; }

        /// <summary>
        /// Get or set the minor version number.
        /// </summary>
        public string VersionMinor { get; set; }

        /// <summary>
        /// Get a value indicating whether it is third party.
        /// </summary>
        public bool IsThirdParty()
        {
            // The comparison is case-sensitive, and it throws if Alias has been set to null.
            return Alias.Equals("ThirdParty");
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
    }
}
