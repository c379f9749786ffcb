/*
 * Checks how the release records derive their kind, display release and version strings from their
 * fields.
 */
using BrimerelFisher.Xcalibur.AppLibrary;
using Xunit;

public class InfoTests
{
    [Fact]
    public void AppLibInfo_TellsKindAndVersion()
    {
        // For Legacy, the identifier joins ReleaseMain and VersionBuild as 3.120 and BuildVersion
        // is the product version. For WebLink, VersionAlias and VersionBuild give 2.5.7 and
        // VersionLevel is the product version.
        var legacy = new AppLibInfo { Alias = "Legacy", ReleaseMain = "3", VersionBuild = "120", BuildVersion = "3.1.120" };
        var webLink = new AppLibInfo { Alias = "WebLink", VersionAlias = "2.5", VersionBuild = "7", VersionLevel = "2.5 SP1" };

        Assert.True(legacy.IsLegacy() && legacy.IsInstalledApp() && !legacy.IsWebLink());
        Assert.True(webLink.IsWebLink() && !webLink.IsInstalledApp() && !webLink.IsLegacy());
        Assert.Equal("3", legacy.DisplayReleaseMain);
        Assert.Equal("2.5", webLink.DisplayReleaseMain);
        Assert.Equal("3.1.120", legacy.ProductVersion);
        Assert.Equal("2.5 SP1", webLink.ProductVersion);
        Assert.Equal("3.120", legacy.VersionIdentifier);
        Assert.Equal("2.5.7", webLink.VersionIdentifier);
    }

    [Fact]
    public void VersionIdentifier_PrefersMainVersion_ElseEmpty()
    {
        var main = new AppLibInfo { VersionMain = "4", VersionMinor = "1", BuildNumber = "30", VersionMaintenance = "2", VersionBuild = "9" };
        var store = new AppStoreInfo { VersionLevel = "2.5", VersionBuild = "7" };

        Assert.Equal("4.1.30.2", main.VersionIdentifier);
        Assert.Equal(string.Empty, new AppLibInfo().VersionIdentifier);
        Assert.Equal("2.5.7", store.VersionIdentifier);
        Assert.Equal(string.Empty, new AppStoreInfo().VersionIdentifier);
    }

    [Fact]
    public void AppStoreInfo_IsThirdParty_AndReleaseInfo_ProductIdentifier()
    {
        Assert.True(new AppStoreInfo { Alias = "ThirdParty" }.IsThirdParty());
        // The alias check is case-sensitive.
        Assert.False(new AppStoreInfo { Alias = "thirdparty" }.IsThirdParty());
        Assert.Equal("Tune 3", new ReleaseInfo { Name = "MS Tune", Alias = "Tune", ReleaseMain = "3" }.ProductIdentifier);
        // Without an alias the name is used instead, and the empty release leaves a trailing
        // space.
        Assert.Equal("MS Tune ", new ReleaseInfo { Name = "MS Tune" }.ProductIdentifier);
    }
}
