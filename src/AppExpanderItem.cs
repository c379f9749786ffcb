namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// <p>Defines an app expander item.</p>
    /// </summary>   
    public class AppExpanderItem
    {
        /// <summary>
        /// Used to xml deserialize
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Used to xml deserialize
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Used to xml deserialize
        /// </summary>
        public string ApplicationPath { get; set; }
    }
}
