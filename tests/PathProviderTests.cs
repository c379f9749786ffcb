/*
 * Checks which path PathProvider validates: an existing file resolves to its path, and anything
 * else resolves to an empty string.
 */
using System.IO;
using BrimerelFisher.Xcalibur.AppLibrary;
using Xunit;

public class PathProviderTests
{
    /// <summary>
    /// The name and version are fixed and no logger is passed.
    /// </summary>
    private static string Resolve(PathInfo pathInfo) => new PathProvider(pathInfo, "App", "1.0", null).ValidatedApplicationPath;

    private static string NewExe()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var exe = Path.Combine(folder, "app.exe");
        File.WriteAllText(exe, string.Empty);
        return exe;
    }

    /// <summary>
    /// The second case quotes the path and adds a market switch: the double space collapses to one
    /// and the market matches regardless of case.
    /// </summary>
    [Theory]
    [InlineData("{0}", null, "{0}")]
    [InlineData("\"{0}\"  -market pharma", "Pharma", "\"{0}\" -market pharma")]
    public void ExistingFile_ResolvesToItsPath(string applicationPath, string market, string expected)
    {
        var exe = NewExe();

        var path = Resolve(new PathInfo { StoreApplicationPath = string.Format(applicationPath, exe), Market = market });

        Assert.Equal(string.Format(expected, exe), path);
    }

    [Fact]
    public void InstallationPath_FillsTheTemplate()
    {
        var exe = NewExe();

        // The installation folder fills {0} in the registry template.
        var path = Resolve(new PathInfo { RegApplicationPath = "{0}/app.exe", RegInstallationPath = Path.GetDirectoryName(exe) });

        Assert.Equal(exe, path);
    }

    [Fact]
    public void MarketNotInParameter_OrMissingFile_ResolvesToEmpty()
    {
        var exe = NewExe();

        // A market absent from the parameter, or a file that does not exist, yields an empty path.
        Assert.Equal(string.Empty, Resolve(new PathInfo { StoreApplicationPath = $"\"{exe}\" -market pharma", Market = "Clinical" }));
        Assert.Equal(string.Empty, Resolve(new PathInfo { StoreApplicationPath = exe + ".missing" }));
    }
}
