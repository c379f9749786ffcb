/*
 * Plain data holder grouping AppBaseInfo entries with a Current number and a Version string.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary.BaseInfo
{
    using System.Collections.Generic;

    public class AllAppBaseInfos
    {
        public List<AppBaseInfo> AppBaseInfos { get; set; }

        public int Current { get; set; }

        public string Version { get; set; }
    }
}
