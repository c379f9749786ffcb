/*
 * Builds file and folder paths from two roots. The first is the folder of the assembly holding
 * this class, which contains HTML, HTML/Data, HTML/img and the index page. The second is the
 * roaming ApplicationData folder with fixed company and product subfolders. Only CreateUserUriData
 * creates anything on disk; the other methods compose paths or check for existence. The legacy
 * lookups return an empty string when a folder or file is absent.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary
{
    using System;
    using System.IO;
    using System.Reflection;

    public static class DataDirectoryLocator
    {
        private const string AppStoreDataName = "appStore.xml";

        private const string Data = "Data";

        private const string Html = "HTML";

        private const string Img = "img";

        private const string IndexDataName = "roadmap.json";

        private const string IndexLegacyCustomName = "indexCustom.html";

        private const string IndexName = "index.html";

        private const string BrimerelFisherString = "Brimerel Fisher Scientific Inc";

        private const string XcaliburString = "Xcalibur";
        
        /// <summary>
        /// Both branches return the same path under ApplicationData. When the file is missing, only
        /// its folders are created, and the file itself is left for the caller to write.
        /// </summary>
        public static string CreateUserPageDataPath()
        {
            var indexDataPath = GetUserPageDataPath();
            if (!File.Exists(indexDataPath))
            {
                return CreateUserUriData();
            }

            return indexDataPath;
        }

        public static string GetAppStoreDataFullName()
        {
            return Path.Combine(GetDataFolderPath(), AppStoreDataName);
        }

        public static string GetDataFolderPath()
        {
            return Path.Combine(GetHtmlFolderPath(), Data);
        }

        public static string GetHtmlFolderPath()
        {
            return Path.Combine(GetExecutableFolderPath(), Html);
        }

        public static string GetImageFolderPath()
        {
            return Path.Combine(GetHtmlFolderPath(), Img);
        }

        /// <summary>
        /// The full path is returned only when both the legacy folder and the custom HTML file
        /// inside it exist.
        /// </summary>
        public static string GetLegacyUserDataUri()
        {
            var uri = GetLegacyUserUri();
            if (string.IsNullOrEmpty(uri))
            {
                return string.Empty;
            }

            uri = Path.Combine(uri, IndexLegacyCustomName);
            if (!File.Exists(uri))
            {
                return string.Empty;
            }

            return uri;
        }

        /// <summary>
        /// GetHomePageUrl already returns an absolute path. Path.Combine returns a rooted second
        /// argument unchanged, so this yields HTML/index.html under the assembly folder.
        /// </summary>
        public static string GetUserHomePageUrl()
        {
            return Path.Combine(GetExecutableFolderPath(), GetHomePageUrl());
        }

        public static string GetUserPageDataPath()
        {
            return Path.Combine(GetXcaliburUserPath(), IndexDataName);
        }
      
        private static string CreateUserUriData()
        {
            var indexPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BrimerelFisherString);
            // CreateDirectory does nothing when the folder already exists, so repeated calls are
            // harmless.
            Directory.CreateDirectory(indexPath);
            var index = Path.Combine(indexPath, XcaliburString);
            Directory.CreateDirectory(index);

            return Path.Combine(index, IndexDataName);
        }

        private static string GetExecutableFolderPath()
        {
            // This is the folder of the assembly containing this class, which need not be the
            // folder of the process's entry executable.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        private static string GetHomePageUrl()
        {
            return Path.Combine(GetHtmlFolderPath(), IndexName);
        }

        private static string GetLegacyUserUri()
        {
            // Replacing the version number with "4.0" since all versions less than 4.0 were installed under the 4.0 folder
            var uri = Path.Combine(GetXcaliburUserPath(), GetXcaliburLegacyVersionString());
            if (!Directory.Exists(uri))
            {
                return string.Empty;
            }

            return uri;
        }

        private static string GetXcaliburLegacyVersionString()
        {
            return "4.0";
        }

        private static string GetXcaliburUserPath()
        {
            // On Windows, ApplicationData is the user's roaming profile folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), BrimerelFisherString, XcaliburString);
        }
    }
}
