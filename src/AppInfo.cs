using System;
using System.Collections.Generic;
using System.Linq;

namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// Used for app menu in launcher
    /// </summary>
    public class AppInfo
    {
        private readonly LastRunData _lastRunData;

        /// <summary>
        /// Initialize must run before GetExpanderParameter, because it splits applicationPath and
        /// fills ProgramParameter, which is then used as the format string.
        /// </summary>
        public AppInfo(string applicationId, string applicationPath, string displayName, bool isInstalledApp, LastRunData lastRunData)
        {
            _lastRunData = lastRunData;
            IsInstalledApp = isInstalledApp;
            DisplayName = displayName;
            Initialize(applicationPath);
            // Resets ProgramParameter to empty when the path carried no quoted parameter or there
            // is no last-run data, even if Initialize found a parameter.
            ProgramParameter = GetExpanderParameter(applicationId, ProgramParameter);       
        }

        /// <summary>
        /// Used in Launcher XAML binding.
        /// If it is a few one like Lc Direct Control using DisplayName that will read from the application Xaml parameter,
        /// it will be the same as the ApplicationDisplayName field from App_Data\AppLibs.xml,  
        /// Otherwise, this is always equal to the ApplicationDisplayName field which comes from App_Data\AppLibs.xml
        /// </summary>
        public string DisplayName { get; }

        /// <summary>
        /// Parent App's display name
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        /// Program parameter. Used to create process object 
        /// </summary>
        public string ProgramParameter { get; private set; }

        /// <summary>
        /// Program path. Used to create process object 
        /// </summary>
        public string ProgramPath { get; private set; }

        public bool IsParameterRequired { get; private set; }

        public bool IsInstalledApp { get; }

        /// <summary>
        /// Despite the name, the value is always wrapped when it is non-empty, so a value that is
        /// already quoted gets a second pair of quotes. Null and empty are returned unchanged.
        /// </summary>
        private static string AddDoubleQuoteIfNeeded(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return '\"' + value + '\"';
            }

            return value;
        }

        /// <summary>
        /// Used to get LC Direct Control app expander item's parameter  
        /// </summary>
        private string GetExpanderParameter(string applicationId, string parameter)
        {
            if (string.IsNullOrEmpty(parameter) || _lastRunData == null)
            {
                return string.Empty;
            }

            string lastUsedInstrumentMethod = AddDoubleQuoteIfNeeded(_lastRunData.LastUsedInstrumentMethodFile);
            string lastCompletedSequenceFile = AddDoubleQuoteIfNeeded(_lastRunData.LastCompletedSeqFile);
            string lastCompletedRawFile = AddDoubleQuoteIfNeeded(_lastRunData.LastCompletedRawFile);
            string inProcessSequence = AddDoubleQuoteIfNeeded(_lastRunData.InProcessSeqFile);
            string lastReprocessedSeq = AddDoubleQuoteIfNeeded(_lastRunData.LastReprocessedSeq);

            // Maps expander item ids to the last-run file each one receives. Several ids share the
            // same file, so an id can be added without adding a new file field.
            var parameterList = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("32885", lastUsedInstrumentMethod),
                new KeyValuePair<string, string>("32884", lastCompletedSequenceFile),
                new KeyValuePair<string, string>("59485", lastCompletedRawFile),
                new KeyValuePair<string, string>("59486", inProcessSequence),
                new KeyValuePair<string, string>("59487", lastCompletedSequenceFile),
                new KeyValuePair<string, string>("32881", lastCompletedRawFile),
                new KeyValuePair<string, string>("32882", inProcessSequence),
                new KeyValuePair<string, string>("32883", lastCompletedSequenceFile),
                new KeyValuePair<string, string>("32889", lastReprocessedSeq),
            };

            // FirstOrDefault on a KeyValuePair list returns a default pair with a null Value when
            // no key matches. That is why the check below tests Value for null and not the pair.
            var expanderItem = parameterList.FirstOrDefault(x => x.Key.Equals(applicationId));
            var paraValue = expanderItem.Value;
            if (paraValue != null)
            {
                IsParameterRequired = true;
                // The parameter from the settings must hold a {0} placeholder for the file to be
                // inserted. Any other brace in it makes string.Format throw a FormatException.
                parameter = string.Format(parameter, paraValue);
            }

            return parameter;
        }

        /// <summary>
        /// this initialize the application path into executable file path and the program's parameters 
        /// </summary>
        /// <param name="applicationPath"></param>
        private void Initialize(string applicationPath)
        {
            string[] filters = { "\"" };

            // Splitting on quotes turns "C:\x.exe" -p into ["C:\x.exe", " -p"]. An unquoted path
            // gives one element and stays whole as ProgramPath.
            string[] result = applicationPath.Split(filters, StringSplitOptions.RemoveEmptyEntries);
            ProgramPath = applicationPath;
            ProgramParameter = string.Empty;

            // Only the first quoted segment and the text after it are kept, so any further quoted
            // parts are dropped.
            if (result.Length > 1)
            {
                ProgramPath = result[0];
                ProgramParameter = result[1];
            }

            IsParameterRequired = false;
        }
    }
}
