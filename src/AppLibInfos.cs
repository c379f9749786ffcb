using System.Collections.Generic;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// App Library Infos
    /// </summary>
    public class AppLibInfos
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppLibInfos"/> class.
        /// </summary>
        public AppLibInfos()
        {
            // The list starts empty so callers can add to it without a null check. The XML
            // serializer also fills this existing list.
            AppLibInfoList = new List<AppLibInfo>();
        }

        /// <summary>
        /// Get or set the list for AppLibInfo 
        /// </summary>
        public List<AppLibInfo> AppLibInfoList { get; set; }

        /// <summary>
        /// Get or set how many app libs has newer version 
        /// </summary>
        public int UpgradeCount { get; set; }
    }
}
