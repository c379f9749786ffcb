namespace BrimerelFisher.Xcalibur.AppLibrary
{
    /// <summary>
    /// LastRunData entity
    /// </summary>
    public class LastRunData
    {
        /// <summary>
        /// Get or Set InProcess SequenceFile and the path of the file. (Should be not null)
        /// </summary>
        public string InProcessSeqFile { get; set; }

        /// <summary>
        /// Get or Set LastCompleted RawFile and the path of the file. (Optional)
        /// </summary>
        public string LastCompletedRawFile { get; set; }

        /// <summary>
        /// Get or Set LastCompleted SequenceFile and the path of the file. (Optional)
        /// </summary>
        public string LastCompletedSeqFile { get; set; }

        /// <summary>
        /// Get or Set LastReprocessed .seq file (Optional)
        /// </summary>
        public string LastReprocessedSeq { get; set; }

        /// <summary>
        /// Get or Set LastUsed InstrumentMethod and the path of the file. (Optional)
        /// </summary>
        public string LastUsedInstrumentMethodFile { get; set; }
    }
}
