/*
 * Checks that the catalogue, image and home page paths sit in an HTML folder beside the library,
 * and that user files sit in an Xcalibur folder under the application data folder.
 */
using System;
using System.IO;
using BrimerelFisher.Xcalibur.AppLibrary;
using Xunit;

public class DataDirectoryLocatorTests
{
    [Fact]
    public void DataFiles_LieInHtmlBesideTheLibrary()
    {
        var html = Path.Combine(Path.GetDirectoryName(typeof(DataDirectoryLocator).Assembly.Location), "HTML");

        Assert.Equal(Path.Combine(html, "Data", "appStore.xml"), DataDirectoryLocator.GetAppStoreDataFullName());
        Assert.Equal(Path.Combine(html, "img"), DataDirectoryLocator.GetImageFolderPath());
        Assert.Equal(Path.Combine(html, "index.html"), DataDirectoryLocator.GetUserHomePageUrl());
    }

    [Fact]
    public void UserFiles_LieInTheApplicationDataFolder()
    {
        var appData = Directory.CreateTempSubdirectory().FullName;
        // On Unix, .NET takes the application data folder from XDG_CONFIG_HOME, so this points the
        // locator at a fresh empty folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
        var xcalibur = Path.Combine(appData, "Brimerel Fisher Scientific Inc", "Xcalibur");

        // Before the 4.0 indexCustom.html exists, the legacy URI is empty, and asking for the
        // roadmap path also creates the Xcalibur folder.
        Assert.Equal(string.Empty, DataDirectoryLocator.GetLegacyUserDataUri());
        Assert.Equal(Path.Combine(xcalibur, "roadmap.json"), DataDirectoryLocator.CreateUserPageDataPath());
        Assert.True(Directory.Exists(xcalibur));

        var legacy = Path.Combine(xcalibur, "4.0", "indexCustom.html");
        Directory.CreateDirectory(Path.GetDirectoryName(legacy));
        File.WriteAllText(legacy, string.Empty);
        Assert.Equal(legacy, DataDirectoryLocator.GetLegacyUserDataUri());
    }
}
