/*
 * Checks how MigrateProvider reads a legacy custom home page: the tabs and the current tab come
 * from the index file, and hidden apps come from a numbered page per tab beside it.
 */
using System.IO;
using System.Linq;
using BrimerelFisher.Xcalibur.AppLibrary;
using Xunit;

public class MigrateProviderTests
{
    [Fact]
    public void FromLegacy_ReadsTabsCurrentAndHiddenApps()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var index = Path.Combine(folder, "indexCustom.html");
        // Each tab is an li with id TabN whose span holds its name, and class current marks the
        // chosen tab, so Current is 2.
        File.WriteAllLines(index, new[]
        {
            "<li id = \"Tab1\"><span onblur='OnBlur(this)'>Proteomics</span></li>",
            "<li id = \"Tab2\" class=\"current\"><span onblur='OnBlur(this)'>Metabolomics</span></li>",
        });
        // Only 2.html exists, so tab 1 gets null restores. In tab 2 the hidden entries split into
        // an app and a web link, and the shown one is ignored.
        File.WriteAllLines(Path.Combine(folder, "2.html"), new[]
        {
            "<div class=\"hide\" name=\"Compound Discoverer 3.3\"></div>",
            "<div class=\"hide\" name=\"mzCloud\"></div>",
            "<div class=\"show\" name=\"Proteome Discoverer 2.5\"></div>",
        });

        var tabs = new MigrateProvider().FromLegacy(index);

        Assert.Equal(2, tabs.Current);
        Assert.Equal(new[] { "1:Proteomics", "2:Metabolomics" }, tabs.TabInfos.Select(x => x.Tab + ":" + x.Name));
        Assert.Null(tabs.TabInfos[0].LibRestores);
        Assert.Equal(new[] { "Compound Discoverer 3.3" }, tabs.TabInfos[1].LibRestores.Select(x => x.Name));
        Assert.Equal(new[] { "mzCloud" }, tabs.TabInfos[1].WebRestores.Select(x => x.Name));
    }

    [Fact]
    public void FromLegacy_MissingFileOrStoreAsCurrent()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var index = Path.Combine(folder, "indexCustom.html");

        // A missing index gives -2 and no tabs, while the store tab marked current gives -1.
        var missing = new MigrateProvider().FromLegacy(index);
        Assert.Equal(-2, missing.Current);
        Assert.Empty(missing.TabInfos);

        File.WriteAllLines(index, new[] { "<li id = \"XAppStore\" class=\"current\">Store</li>" });
        Assert.Equal(-1, new MigrateProvider().FromLegacy(index).Current);
    }
}
