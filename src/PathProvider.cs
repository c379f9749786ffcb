using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IWshRuntimeLibrary;
using BrimerelFisher.UXLibrary.Common.Logging;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// <p>Defines a check app provider method.</p>
    /// </summary>   
    public class PathProvider
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Initializes a new instance of the <see cref="PathProvider"/> class.
        /// <param name="pathInfo">The path information.</param>
        /// <param name="productName">The name of the product</param>
        /// <param name="productVersion">Product Version</param>
        /// </summary>
        public PathProvider(PathInfo pathInfo , string productName, string productVersion, ILogger logger)
        {
            _logger = logger;
            PathInfo = pathInfo;
            ProductName = productName;
            ProductVersion = productVersion;

            // All path resolution happens here in the constructor, which can touch the disk and
            // create COM objects, so constructing the class is not cheap.
            ValidatedApplicationPath = SetResultPath();
        }

        /// <summary>
        /// Get PathInfo.
        /// </summary>
        /// <value>
        /// The pathInfo.
        /// </value>
        public PathInfo PathInfo { get; }

        /// <summary>
        /// Get ProductName
        /// </summary>
        /// <value>
        /// The ProductName.
        /// </value>
        public string ProductName { get; }

        /// <summary>
        /// Get Product version information,
        /// Might provide either build version or version level.
        /// </summary>
        public string ProductVersion { get; }

        /// <summary>
        /// Get ProgramParam.
        /// </summary>
        /// <value>
        /// The ProgramParam.
        /// </value>
        public string ProgramParam { get; private set; }

        /// <summary>
        /// Get ProgramPath.
        /// </summary>
        /// <value>
        /// The ProgramPath.
        /// </value>
        public string ProgramPath { get; private set; }

        /// <summary>
        /// Get ApplicationPath.
        /// </summary>
        /// <value>
        /// The ApplicationPath.
        /// </value>
        public string ValidatedApplicationPath { get; }

        /// <summary>
        /// Gets the formatted result path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>formatted path and parameter.</returns>
        private string GetFormattedResultPath(string path, string parameter)
        {
            // The path is quoted only when a parameter follows it. The parameter is appended
            // after one space, because SetProgramPathAndParam has trimmed its leading spaces.
            if (!string.IsNullOrEmpty(parameter))
            {
                return string.Format("\"{0}\" {1}", path, parameter);
            }
            else
            {
                return path;
            }
        }

        /// <summary>
        /// Sets the program path and parameter.
        /// </summary>
        /// <param name="applicationPath">The application path.</param>
        private void SetProgramPathAndParam(string applicationPath)
        {
            if (string.IsNullOrEmpty(applicationPath))
            {
                return;
            }
            string[] filters = { "\"" };

            string[] result = applicationPath.Split(filters, StringSplitOptions.RemoveEmptyEntries);
            ProgramPath = applicationPath;
            // A string made only of quotes splits to nothing, and ProgramPath then keeps the raw
            // string.
            if (result.Length != 0)
            {
                ProgramPath = result[0];
            }

            ProgramParam = string.Empty;
            if (result.Length > 1)
            {
                var param = result[1];
                // The leading spaces left after the closing quote are removed, so " -p" becomes
                // "-p".
                ProgramParam = (!string.IsNullOrWhiteSpace(param)) ? param.TrimStart(' ') : param;
            }
        }

        /// <summary>
        /// Sets the result path.
        /// </summary>
        /// <returns>the component path</returns>
        private string SetResultPath()
        {
            var resultPath = string.Empty;

            //For App store usage, only storeApplicationPath will be configured in AppStore.xml, it will be set to RegPath temporarily
            var applicationPathStr = string.IsNullOrEmpty(PathInfo.RegApplicationPath)
                                        ? PathInfo.StoreApplicationPath
                                        : PathInfo.RegApplicationPath;
            SetProgramPathAndParam(applicationPathStr);
            // When a market is configured, the app resolves only if the parameter mentions it,
            // compared case-insensitively. Otherwise the result is empty.
            if (!string.IsNullOrEmpty(PathInfo.Market) &&
                !(ProgramParam ?? string.Empty).ToLower().Contains(PathInfo.Market.ToLower()))
            {
                return resultPath;
            }

            if (string.IsNullOrEmpty(ProgramPath))
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(PathInfo.RegInstallationPath))
            {
                // With no installation key, the configured path is used as is if it exists.
                // Otherwise the Start-menu shortcuts are searched for an exe with the same file
                // name.
                if (File.Exists(ProgramPath))
                {
                    resultPath = GetFormattedResultPath(ProgramPath, ProgramParam);
                }
                else
                {
                    var exeName = Path.GetFileName(ProgramPath);
                    _logger?.LogInformation("exeName = " + exeName);
                    var menuPath32 = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu);
                    if (!string.IsNullOrEmpty(menuPath32))
                    {
                        // This throws if the Programs folder is missing. It is not inside the try
                        // block below.
                        var subFolders = Directory.GetDirectories(Path.Combine(menuPath32,"Programs"));

                        foreach (var folder in subFolders)
                        {
                            // The match is a substring test and not an extension check, so any
                            // name containing ".lnk" is tried.
                            foreach (var linkPathName in Directory.GetFiles(folder).Where(n=>n.Contains(".lnk")))
                            {
                                if (!string.IsNullOrEmpty(linkPathName) && File.Exists(linkPathName))
                                {
                                    try
                                    {
                                        // A new Windows Script Host shell is created for every
                                        // shortcut. It is used to read where the shortcut points.
                                        WshShell shell = (WshShell)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));

                                        var shortcut = (IWshShortcut)shell.CreateShortcut(linkPathName);
                                        if (File.Exists(shortcut.TargetPath) && string.Equals(Path.GetFileName(shortcut.TargetPath), exeName, StringComparison.OrdinalIgnoreCase))
                                        {
                                            _logger?.LogInformation("linkPathName match = " + exeName);
                                            //get product version from file
                                            var productVersionFromFile = FileVersionInfo.GetVersionInfo(shortcut.TargetPath).ProductVersion;

                                            if ((productVersionFromFile != null) && (productVersionFromFile.StartsWith(ProductVersion)))
                                            {
                                                resultPath = GetFormattedResultPath(shortcut.TargetPath, ProgramParam);
                                                // The break leaves the inner loop; the outer
                                                // loop then stops at the first match too.
                                                break;
                                            }
                                            else if ((productVersionFromFile == null) && (string.IsNullOrWhiteSpace(ProductVersion)))
                                            {
                                                resultPath = GetFormattedResultPath(shortcut.TargetPath, ProgramParam);
                                                break;
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        _logger?.LogWarning("PathProvider - invalid path found " + linkPathName + " " + ex);
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(resultPath))
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                var installPath = PathInfo.RegInstallationPath;
                // ProgramPath acts as a format template, such as "{0}\bin\app.exe", with the
                // installation path filled in.
                var fullProgramPath = string.Format(ProgramPath, installPath); 

                if (File.Exists(fullProgramPath))
                {
                    resultPath = GetFormattedResultPath(fullProgramPath, ProgramParam);
                }
            }

            return resultPath;
        }
    }
}
