/*
 * Display-ready store entry filled by AppStoreObject.Update from each store record, where
 * HowToOrder, SysReq and TryItNow are never left null.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary.BaseInfo
{
    public class AppStoreBaseInfo
    {
        public string Description { get; set; }

        public string HowToOrder { get; set; }
        public string Image { get; set; }

        public string MoreInfo { get; set; }

        public string Name { get; set; }

        public string SysReq { get; set; }

        public string TryItNow { get; set; }

        public bool Upgrade { get; set; }
    }
}
