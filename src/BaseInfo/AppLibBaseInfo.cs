/*
 * Settable fields for one app library entry: an id, a name, image and path strings, expander
 * items, and flags for showing it and for upgrading.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary.BaseInfo
{
    using System.Collections.Generic;

    public class AppLibBaseInfo
    {
        public string AppPath { get; set; }

        public List<AppExpanderItem> ExpandItems { get; set; }

        public string Id { get; set; }

        public string Image { get; set; }

        public string Name { get; set; }

        public bool ShowIt { get; set; }

        public bool Upgrade { get; set; }
    }
}
