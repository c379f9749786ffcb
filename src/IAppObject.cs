/*
 * Contract for objects that load their data, given an upgrade count.
 */
namespace BrimerelFisher.Xcalibur.AppLibrary
{
    public interface IAppObject
    {
        void Load(int numberOfAvailableUpgrades);
    }
}
