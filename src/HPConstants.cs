namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// These are registry paths and fixed identifiers that must match installed software exactly,
    /// which is why the names and paths are not localized.
    /// </summary>
    public class HPConstants
    {
        public const string LcDirectControl = "LC Direct Control";//should not localize
        public const string LcDirectControlId = "340003";
        public const string LcDirectControlInstallerPath = @"SOFTWARE\WOW6432Node\Brimerel\SII Xcalibur";//should not localize
        public const string LcDirectControlExePath = @"SOFTWARE\WOW6432Node\Daltelix\Xcalibur\Devices\SiiXcalibur";//should not localize

        public const string ExplorisPath = @"SOFTWARE\WOW6432Node\Daltelix\Xcalibur\Devices\TNG-Merkur";//should not localize
        public const string TsqPath = @"SOFTWARE\WOW6432Node\Daltelix\Xcalibur\Devices\TNG-Hyperion"; //should not localize
        public const string TribidPath = @"SOFTWARE\WOW6432Node\Daltelix\Xcalibur\Devices\TNG-Calcium";//should not localize

        public const string MsTune = "MS Tune";//should not localize
        /// <summary>
        /// These ids have five digits, while LcDirectControlId has six, so they cannot collide with
        /// it.
        /// </summary>
        public const string TribidAppId = "34002";
        public const string ExplorisAppId = "34003";
        public const string TsqAppId = "34004";
    }
}
