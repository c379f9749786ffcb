namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// <p>Defines the key mapping information.</p>
    /// </summary>
    public class PathInfo
    {
        /// <summary>
        /// Get or set the market
        /// </summary>
        public string Market {get;set; }

        /// <summary>
        /// Get or set RegApplicationPath registry key.
        /// </summary>
        public string RegApplicationPath { get; set; }

        /// <summary>
        /// Get or set RegInstallationPath registry key.
        /// </summary>
        public string RegInstallationPath { get; set; }

        /// <summary>
        /// Get or set StoreApplicationPath registry key.
        /// </summary>
        public string StoreApplicationPath { get; set; }
    }
}
