/*
 * Checks how AppInfo splits a quoted command line into program path and parameter, and when it
 * fills the parameter's placeholder from the last run data.
 */
using BrimerelFisher.Xcalibur.AppLibrary;
using Xunit;

public class AppInfoTests
{
    private static readonly LastRunData LastRun = new LastRunData { LastCompletedSeqFile = @"C:\data\run.sld" };

    [Fact]
    public void ExpanderItem_SplitsPath_AndFillsQuotedLastRunFile()
    {
        // With id 32884, the quoted part becomes the path, the rest keeps its leading space, and
        // {0} gets the run file in quotes.
        var info = new AppInfo("32884", "\"C:\\x.exe\" -seq {0}", "Sequence", true, LastRun);

        Assert.Equal(@"C:\x.exe", info.ProgramPath);
        Assert.Equal(" -seq \"C:\\data\\run.sld\"", info.ProgramParameter);
        Assert.True(info.IsParameterRequired);
    }

    [Fact]
    public void Parameter_KeptForOtherIds_EmptyWithoutLastRunOrQuotes()
    {
        // With any other id, the parameter stays as written and is not required, even though true
        // is passed.
        var other = new AppInfo("1", "\"C:\\x.exe\" -p", "App", true, LastRun);
        var noLastRun = new AppInfo("32884", "\"C:\\x.exe\" -seq {0}", "App", true, null);
        var unquoted = new AppInfo("32884", @"C:\x.exe", "App", true, LastRun);

        Assert.Equal(" -p", other.ProgramParameter);
        Assert.False(other.IsParameterRequired);
        Assert.Equal(string.Empty, noLastRun.ProgramParameter);
        Assert.Equal(@"C:\x.exe", unquoted.ProgramPath);
        Assert.Equal(string.Empty, unquoted.ProgramParameter);
    }
}
