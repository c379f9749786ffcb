/*
 * Data holder for one app group: a numeric Id, a Name, and two AppLibBaseInfo lists that stay null
 * until assigned.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary.BaseInfo
{
    using System.Collections.Generic;

    public class AppBaseInfo
    {
        public List<AppLibBaseInfo> AppLibBaseInfos { get; set; }

        public List<AppLibBaseInfo> AppWebBaseInfos { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }
    }
}
