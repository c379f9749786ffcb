/*
 * Writes catalogue files into the data folder beside the library and loads them through
 * AppStoreObject. The tests check the menu and store lists that Load builds, and how Update
 * removes installed apps and orders the rest.
 */
using System.IO;
using System.Linq;
using BrimerelFisher.Xcalibur.AppLibrary;
using Xunit;

// Every test that touches the catalogue file beside the library stays in this class, so that
// they run one after another.
public class AppStoreObjectTests
{
    /// <summary>
    /// The entry carries no order, requirement or trial text, which the Update test relies on.
    /// </summary>
    private static string Entry(string type, string name, string displayName, string description, string icon) =>
        $"<AppStoreInfo><Type>{type}</Type><Name>{name}</Name><DisplayName>{displayName}</DisplayName>" +
        $"<Description>{description}</Description><IconPath>{icon}</IconPath></AppStoreInfo>";

    /// <summary>
    /// Overwrites the shared catalogue file, creating its folder first, so each test sees only its
    /// own entries when Load reads them.
    /// </summary>
    private static AppStoreObject Load(params string[] entries)
    {
        var path = DataDirectoryLocator.GetAppStoreDataFullName();
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "<AppStoreInfos><AppStoreInfoList>" + string.Concat(entries) + "</AppStoreInfoList></AppStoreInfos>");
        var store = new AppStoreObject();
        store.Load();
        return store;
    }

    [Fact]
    public void Load_TagsInFileOrder_AndFiltersAndOrdersBothLists()
    {
        // Tags count by file position, not list position: Sample is fourth, so it gets 34004 in
        // the menu and 35004 in the store. Type 3 leaves both lists, a blank display name leaves
        // the menu and a blank icon leaves the store list. The rest come out in alphabetical
        // order.
        var store = Load(
            Entry("1", "Proteome Discoverer", "Proteome Discoverer", "Proteome", "img/pd.png"),
            Entry("2", "Compound Discoverer", "Compound Discoverer", "Compound", "img/cd.png"),
            Entry("3", "Web", "Web", "Web", "img/web.png"),
            Entry("1", "Sample", "Sample", "Sample", ""),
            Entry("1", "Zeta", "", "Zeta", "img/z.png"));

        Assert.Equal(new[] { "Compound Discoverer:34002", "Proteome Discoverer:34001", "Sample:34004" },
            store.AppStoreInfos.AppLibMenuList.Select(x => x.DisplayName + ":" + x.Tag));
        Assert.Equal(new[] { "Compound:35002", "Proteome:35001", "Zeta:35005" },
            store.AppStoreInfos.AppStoreInfoList.Select(x => x.Description + ":" + x.StoreTag));
    }

    [Fact]
    public void Load_WithoutFile_LeavesBothListsEmpty()
    {
        // File.Delete does not throw when the file is already gone.
        File.Delete(DataDirectoryLocator.GetAppStoreDataFullName());
        var store = new AppStoreObject();

        store.Load();

        Assert.Empty(store.AppStoreInfos.AppLibMenuList);
        Assert.Empty(store.AppStoreInfos.AppStoreInfoList);
    }

    [Theory]
    [InlineData("Proteome Discoverer 2.5")]
    [InlineData("Brimerel Proteome Discoverer 2.5")]
    public void Update_DropsInstalled_PutsUpgradesFirst(string installedName)
    {
        var store = Load(
            Entry("1", "Proteome Discoverer", "Proteome Discoverer", "Proteome", "img/pd.png"),
            Entry("2", "Compound Discoverer", "Compound Discoverer", "Compound", "img/cd.png"),
            Entry("1", "Zeta", "Zeta", "Zeta", "img/z.png"),
            Entry("1", "Alpha", "Alpha", "Alpha", "img/a.png"));
        // Both spellings of the installed name must remove Proteome Discoverer. Zeta is installed
        // but needs an upgrade, so it stays and moves ahead of Alpha and Compound.
        var installed = new AppLibInfos();
        installed.AppLibInfoList.Add(new AppLibInfo { Name = installedName, DisplayName = installedName });
        installed.AppLibInfoList.Add(new AppLibInfo { Name = "Zeta 2", DisplayName = "Zeta", NeedUpgrade = true });

        store.Update(installed);

        Assert.Equal(new[] { "Zeta:True", "Alpha:False", "Compound:False" },
            store.AppStoreBaseInfos.Select(x => x.Name + ":" + x.Upgrade));
        Assert.All(store.AppStoreBaseInfos, x => Assert.Equal(string.Empty, x.HowToOrder + x.SysReq + x.TryItNow));
    }
}
