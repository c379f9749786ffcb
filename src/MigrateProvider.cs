/*
 * Reads a user's tab layout from legacy HTML files and turns it into an AllAppTabInfos result.
 * FromLegacy first calls GetTabNames, which parses the given file for each tab's id and name and
 * for the tab marked current. It then calls GetCustomTabWithRestores, which scans the same file's
 * folder for files named by a single digit. Each such file holds one tab's apps, and the names of
 * its hidden apps are sorted into web or library restore lists. The order matters, because restore
 * lists are attached only to tabs that GetTabNames already found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    public class MigrateProvider
    {
        public class AllAppTabInfos
        {
            public AllAppTabInfos()
            {
                Version = "1.0";
                // -2 stands for the app library, the same default GetTabNames uses when no tab is
                // marked current.
                Current = -2;
                TabInfos = new List<TabBaseInfo>();
            }
            public string Version { get; set; }
            public int Current { get; set; }

            public List<TabBaseInfo> TabInfos { get; set; }
        }
        /// <summary>
        /// Holds the display name of one app that was hidden in a legacy tab.
        /// </summary>
        public class LibRestore
        {
            public string Name { get; set; }
        }
        /// <summary>
        /// LibRestores and WebRestores stay null unless a digit-named file with the same tab id is
        /// found.
        /// </summary>
        public class TabBaseInfo
        {
            public List<LibRestore> LibRestores { get; set; }
            public string Name { get; set; }
            public int Tab { get; set; }
            public List<LibRestore> WebRestores { get; set; }
        }
        /// <summary>
        /// The same path is parsed for tab names and also gives the folder where the per-tab files
        /// are searched.
        /// </summary>
        public AllAppTabInfos FromLegacy(string legacyUserDataUri)
        {
            var allTabInfos = GetTabNames(legacyUserDataUri);
            GetCustomTabWithRestores(allTabInfos, legacyUserDataUri);
            return allTabInfos;
        }
        /// <summary>
        /// Gets the current tab identifier.
        /// </summary>
        /// <param name="currentTabLine">The current tab line.</param>
        /// <returns>-2 for xApp library, -1 for xApp Store, and n >0 for tab n </returns>
        private static int GetCurrentTabId(string currentTabLine)
        {
            if (string.IsNullOrEmpty(currentTabLine))
            {
                // With no line marked current, the app library is the current tab.
                return -2;
            }
            //curTabId = -2 for app library, -1 for app store
            string idPath = "id = \"Tab";
            int idIndex = currentTabLine.IndexOf(idPath, StringComparison.Ordinal);
            int tabId = 0;
            // A match at position 0 counts as not found, so the marker must follow other text on
            // the line.
            if (idIndex > 0)
            {
                idIndex += idPath.Length;
                var idTabInfo = currentTabLine.Substring(idIndex);
                int tagEnd = idTabInfo.IndexOf("\"", StringComparison.Ordinal);
                // Example: for the line `<li id = "Tab3" class="current">`, the text after the
                // marker is `3" class=...`, the quote is at index 1, and the id is 3.
                tabId = Convert.ToInt32(idTabInfo.Substring(0, tagEnd));
            }
            else
            {
                idPath = "id = \"XAppLibrary";
                idIndex = currentTabLine.IndexOf(idPath, StringComparison.Ordinal);
                if (idIndex > 0)
                {
                    tabId = -2;
                }
                else
                {
                    idPath = "id = \"XAppStore";
                    idIndex = currentTabLine.IndexOf(idPath, StringComparison.Ordinal);
                    if (idIndex > 0)
                    {
                        tabId = -1;
                    }
                }
            }
            // If none of the three markers is found, the result is 0.
            return tabId;
        }
        private static void GetCustomTabWithRestores(AllAppTabInfos allTabInfos,string userAppDataPath)
        {
            if (string.IsNullOrEmpty(userAppDataPath))
            {
                return;
            }
            var userDataDir = Path.GetDirectoryName(userAppDataPath);
            if (string.IsNullOrEmpty(userDataDir))
            {
                return;
            }
            // The pattern matches names of exactly one digit, so only files such as "3.htm" are
            // read, covering tabs 0 to 9.
            var reg = new Regex(@"^[0-9]$");
            var tabFiles = Directory.GetFiles(userDataDir)
                                .Select(tabFile => new {tabFile,tabName = Path.GetFileNameWithoutExtension(tabFile)})
                                .Where(f=>f.tabName!=null)
                                .Where(f=>reg.IsMatch(f.tabName))
                                .Select(f=>f.tabFile).OrderBy(f=>f);
            var hideTag = "class=\"hide\"";
            var tabInfos = allTabInfos.TabInfos;
            foreach (var tabFile in tabFiles)
            {
                var allLines = File.ReadAllLines(tabFile);
                var tab = Path.GetFileNameWithoutExtension(tabFile);
                var tabId = Convert.ToInt32(tab);
                // A hidden app is any line that contains the hide class.
                var hiddenApps = allLines.Where(x => x.Contains(hideTag)).ToList();
                var tabInfo = tabInfos.Find(x => x.Tab.Equals(tabId));
                if (tabInfo == null)
                {
                    // Files whose digit matches no tab from GetTabNames are skipped.
                    continue;
                }
                // Both lists are created anew, so they hold only the hidden apps from this file.
                tabInfo.LibRestores = new List<LibRestore>();
                tabInfo.WebRestores = new List<LibRestore>();

                foreach (var app in hiddenApps)
                {
                    var nameTag = "name=\"";
                    var nameIndex = app.IndexOf(nameTag, StringComparison.Ordinal) + nameTag.Length;
                    var appDisplayName = app.Substring(nameIndex);

                    var nameEnd = appDisplayName.IndexOf("\"", StringComparison.Ordinal);
                    // The name is the text between `name="` and the next quote.
                    var name = appDisplayName.Substring(0, nameEnd);

                    // These are substring checks, so any name that contains one of these fragments
                    // goes to the web list. Every other hidden app goes to the library list.
                    if (name.Contains("mzCloud") || name.Contains("Planet Orbitrap") || name.Contains("Brimerel Fisher Cloud") || name.Contains("Sample Profiler") || name.Contains("MS Instrument Connect") || name.Contains("Omics Comparato") || name.Contains("Pathway Over-representation"))
                    {
                        tabInfo.WebRestores.Add(new LibRestore { Name = name });
                    }
                    else
                    {
                        tabInfo.LibRestores.Add(new LibRestore { Name = name });
                    }

                }

            }
        }
        /// <summary>
        /// Gets the name of all user for the app tabs.
        /// </summary>
        /// <param name="userIndexCustomPath">UserIndexCustomPath.htm</param>
        /// <returns>tab list</returns>
        private static AllAppTabInfos GetTabNames(string userIndexCustomPath)
        {
            var tabInfos = new List<TabBaseInfo>();
            int current = -2; // current = -2 for app library, -1 for app store, and N from Tab n
            // With an empty or missing path, the result has no tabs and Current is -2.
            if ((!string.IsNullOrEmpty(userIndexCustomPath)) && File.Exists(userIndexCustomPath))
            {
                var tabTag = "id = \"Tab";
                var tabNameTag = "OnBlur(this)'>";
                var currentTabTag = "class=\"current\"";
                var allLines = File.ReadAllLines(userIndexCustomPath);
                // Only lines that contain the OnBlur marker describe tabs. The id and name are
                // both read from the same line.
                var tabs = allLines.Where(x => x.Contains(tabNameTag)).ToList();
                if (tabs.Count > 0)
                {
                    foreach (var tab in tabs)
                    {
                        var idIndex = tab.IndexOf(tabTag, StringComparison.Ordinal);
                        var idTabInfo = tab.Substring(idIndex + tabTag.Length);
                        var idEnd = idTabInfo.IndexOf("\"", StringComparison.Ordinal);
                        var tabId = Convert.ToInt32(idTabInfo.Substring(0, idEnd));
                        var nameIndex = tab.IndexOf(tabNameTag, StringComparison.Ordinal);
                        var nameTabInfo = tab.Substring(nameIndex + tabNameTag.Length);
                        var nameEnd = nameTabInfo.IndexOf("<", StringComparison.Ordinal);
                        // Example: `<span id = "Tab2" ... OnBlur(this)'>My Tab</span>` gives Tab 2
                        // and Name "My Tab", because the name ends at the next "<".
                        var name = nameTabInfo.Substring(0, nameEnd);
                        var tabInfo = new TabBaseInfo()
                        {
                            Tab = tabId,
                            Name = name
                        };
                        tabInfos.Add(tabInfo);
                    }
                }
                // Only the first line marked current is used. With none, GetCurrentTabId returns
                // -2, the app library.
                current = GetCurrentTabId(allLines.FirstOrDefault(x => x.Contains(currentTabTag)));
            }
            return new AllAppTabInfos { Current = current, TabInfos = tabInfos };
        }
    }
}
