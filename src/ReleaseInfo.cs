/*
 * Serializable bag of release details: name and alias, model number, dates, and version parts, all
 * held as strings. ProductIdentifier is the one computed value, joining the preferred product name
 * with ReleaseMain.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary
{
    using System;

    [Serializable]
    public class ReleaseInfo
    {
        public string Alias { get; set; }

        public string Description { get; set; }

        public string InstallDate { get; set; }

        public string ModelNumber { get; set; }

        public string ModificationDate { get; set; }

        public string MyProductName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// A null part appends nothing, so for Alias "X" and a null ReleaseMain the result is "X "
        /// with a trailing space. For example, an empty Alias, Name "Y" and ReleaseMain "2.5" give
        /// "Y 2.5".
        /// </summary>
        public string ProductIdentifier
        {
            get
            {
                var identifier = new System.Text.StringBuilder();
                identifier.Append(ProductName);
                identifier.Append(" ");
                identifier.Append(ReleaseMain);
                return identifier.ToString();
            }
        }

        public string ReleaseDate { get; set; }

        public string ReleaseMain { get; set; }

        public string VersionBuildNumber { get; set; }

        public string VersionFirmware { get; set; }

        public string VersionIdentifier { get; set; }

        public string VersionMaintenance { get; set; }

        public string VersionMajor { get; set; }

        public string VersionMinor { get; set; }

        /// <summary>
        /// Alias takes precedence unless it is null or empty, in which case Name is used, even if
        /// Name is null.
        /// </summary>
        private string ProductName
        {
            get
            {
                if (!string.IsNullOrEmpty(Alias))
                {
                    return Alias;
                }

                return Name;
            }
        }
    }
}
