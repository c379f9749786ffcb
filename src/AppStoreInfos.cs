using System.Collections.Generic;
using System.Linq;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// App Store Infos
    /// </summary>
    public class AppStoreInfos
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppStoreInfos"/> class.
        /// </summary>
        public AppStoreInfos()
        {
            AppStoreInfoList = new List<AppStoreInfo>();
            AppLibMenuList = new List<AppStoreInfo>();
        }

        /// <summary>
        /// Get or set the list for AppStoreInfo which can be install by user.
        /// </summary>
        public List<AppStoreInfo> AppLibAvailableOrderedList
        {
            get
            {
                // Types "1" and "2" mark apps the user can install. A null Type throws here.
                return AppStoreInfoList.Where(x => (x.Type.Equals("1") || x.Type.Equals("2")) &&
                                                   !string.IsNullOrEmpty(x.DisplayName))
                                                   .OrderBy(x => x.DisplayName).ToList();
            }
        }

        /// <summary>
        /// This is created empty in the constructor and is not filtered by any getter in this
        /// class.
        /// </summary>
        public List<AppStoreInfo> AppLibMenuList { get; set; }

        /// <summary>
        /// Get the list for AppStoreInfo which can be install by user and has description.
        /// </summary>
        public List<AppStoreInfo> AppStoreAvailableOrderedList
        {
            get
            {
                return AppStoreInfoList.Where(x => (x.Type.Equals("1") || x.Type.Equals("2")) &&
                                                   !string.IsNullOrEmpty(x.Description))
                                                   .OrderBy(x => x.Description).ToList();
            }
        }

        /// <summary>
        /// Get or set the list for AppStoreInfo
        /// </summary>
        public List<AppStoreInfo> AppStoreInfoList { get; set; }
    }
}
