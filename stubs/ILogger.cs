// Stand-in for the logger interface of the maker's own UX library, which no registry serves:
// only the two members PathProvider calls. The library's caller hands a logger in, or null.
namespace BrimerelFisher.UXLibrary.Common.Logging
{
    public interface ILogger
    {
        void LogInformation(string message);

        void LogWarning(string message);
    }
}
