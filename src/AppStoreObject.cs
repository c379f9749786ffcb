/*
 * Reads a catalogue of store entries from an XML file in the data folder and numbers each entry
 * with sequential tags. It keeps two lists on the shared AppStoreInfos instance: menu entries, and
 * store entries that have an icon path. Update then merges the store list with the installed apps
 * and rebuilds AppStoreBaseInfos as a display projection. Load has to run first, or Update works
 * on an empty store list.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    using BrimerelFisher.Xcalibur.AppLibrary.BaseInfo;

    public class AppStoreObject : IAppObject
    {
        public AppStoreObject()
        {
            this.AppStoreInfos = new AppStoreInfos();
        }

        /// <summary>
        /// Null until Update has run.
        /// </summary>
        public IEnumerable<AppStoreBaseInfo> AppStoreBaseInfos { get; private set; }

        public AppStoreInfos AppStoreInfos { get; }

        /// <summary>
        /// The argument is ignored. A second call appends the file's entries again, because
        /// LoadData adds to the existing lists without clearing them.
        /// </summary>
        public void Load(int numberOfAvailableUpgrades = 0)
        {
            this.LoadData();
        }

        public void Update(AppLibInfos appLibInfos)
        {
            this.AppStoreInfos.AppStoreInfoList = this.Update(appLibInfos, this.AppStoreInfos.AppStoreInfoList);
            // Null or empty HowToOrder, SysReq and TryItNow become string.Empty, while the other
            // fields are copied as they are.
            AppStoreBaseInfos = this.AppStoreInfos.AppStoreInfoList.Select(x => new AppStoreBaseInfo
            {
                Name = x.Description,
                Description = x.DetailDescription,
                Image = x.IconPath,
                Upgrade = x.NeedUpgrade,
                MoreInfo = x.MoreInformation,
                HowToOrder = string.IsNullOrEmpty(x.HowToOrder) ? string.Empty : x.HowToOrder,
                SysReq =  string.IsNullOrEmpty(x.SystemRequirements) ? string.Empty : x.SystemRequirements,
                TryItNow = string.IsNullOrEmpty(x.TryItNow) ? string.Empty : x.TryItNow
            }).ToList();
        }

        private void LoadData()
        {
            var appStoreInfos = this.GetAppStoreInfos();
            // When the file is missing, nothing is added and both lists keep their previous
            // contents.
            if (appStoreInfos != null)
            {
                var appLibId = TagProvider.AppLibStartId;
                var appStoreId = TagProvider.AppStoreStartId;
                // Tags count up from the TagProvider start values, so the third entry gets Tag
                // "34003" and StoreTag "35003".
                foreach (var appStoreInfo in appStoreInfos.AppStoreInfoList)
                {
                    appStoreInfo.Tag = (appLibId++).ToString();
                    appStoreInfo.StoreTag = (appStoreId++).ToString();
                }

                foreach (var appStoreInfo in appStoreInfos.AppLibAvailableOrderedList)
                {
                    this.AppStoreInfos.AppLibMenuList.Add(appStoreInfo);
                }

                foreach (var appStoreInfo in appStoreInfos.AppStoreAvailableOrderedList)
                {
                    if (!string.IsNullOrEmpty(appStoreInfo.IconPath))
                    {
                        this.AppStoreInfos.AppStoreInfoList.Add(appStoreInfo);
                    }
                }
            }
        }

        public AppStoreInfos GetAppStoreInfos()
        {
            var appStoreDataPath = DataDirectoryLocator.GetAppStoreDataFullName();
            if (!File.Exists(appStoreDataPath))
            {
                return null;
            }
            
            XmlSerializer serializer = new XmlSerializer(typeof(AppStoreInfos));
            Stream stream = new FileStream(appStoreDataPath, FileMode.Open, FileAccess.Read);
            // A DTD in the file makes reading throw rather than being processed, and with no
            // resolver no external resources are fetched.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            // The reader and the file are closed even when deserialization throws.
            using (stream)
            using (var reader = XmlReader.Create(stream, readerSettings))
            {
                // A malformed file throws out of this method and through Load, since nothing here
                // catches it.
                return (AppStoreInfos)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Returns the list unchanged when appLibInfos is null, and otherwise removes items from
        /// the passed list as it goes. For example, store [A, B, C] with A installed and C needing
        /// an upgrade gives [C (flagged), B].
        /// </summary>
        private List<AppStoreInfo> Update(AppLibInfos appLibInfos, List<AppStoreInfo> appStoreInfos)
        {
            if (appLibInfos == null)
            {
                return appStoreInfos;
            }

            var installedInfoList = appLibInfos.AppLibInfoList;
            var final = new List<AppStoreInfo>();

            var installedApps = installedInfoList.FindAll(x => !x.NeedUpgrade).OrderBy(x => x.DisplayName).ToList();
            foreach (var installed in installedApps)
            {
                // Installed names are reduced with ToPureProductName and compared case-sensitively
                // with store Name. Only the first match is removed for each installed app.
                var app = appStoreInfos.FirstOrDefault(x => x.Name.Equals(installed.Name.ToPureProductName()));
                if (app != null)
                {
                    appStoreInfos.Remove(app);
                }
            }

            var upgradeApps = installedInfoList.FindAll(x => x.NeedUpgrade).OrderBy(x => x.DisplayName).ToList();
            foreach (var upgrade in upgradeApps)
            {
                // Upgrade matches use DisplayName instead of Name, and the matches are placed
                // first in DisplayName order.
                var app = appStoreInfos.FirstOrDefault(x => !string.IsNullOrEmpty(x.DisplayName) && x.DisplayName.Equals(upgrade.DisplayName));
                if (app != null)
                {
                    app.NeedUpgrade = upgrade.NeedUpgrade;
                    final.Add(app);
                    appStoreInfos.Remove(app);
                }
            }

            // Leftover entries keep their catalogue order after the upgrade entries.
            final.AddRange(appStoreInfos);
            return final;
        }
    }
}
