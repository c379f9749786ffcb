/*
 * Fixed start values for sequential numeric tags, exposed as read-only properties. AppStoreObject
 * counts its tags upward from the first two.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary
{
    internal static class TagProvider
    {
        private const int AppLibStartIdNumber = 34001;

        private const int AppStoreStartIdNumber = 35001;

        private const int ExpanderStartIdNumber = 32124;

        public static int AppLibStartId => AppLibStartIdNumber;

        public static int AppStoreStartId => AppStoreStartIdNumber;

        public static int ExpanderStartId => ExpanderStartIdNumber;
    }
}
