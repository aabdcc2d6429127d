namespace ObdeTro.Core.Resources
{
    /// <summary>
    /// Status do relatório manual (ManualReportEntity.StatusID).
    /// </summary>
    public enum ManualReportStatus
    {
        /// <summary>
        /// Numbering starts at 1, so an unset StatusID of 0 matches no member. StatusID stores
        /// these numbers, so keep them as they are.
        /// </summary>
        Waiting = 1,
        Available = 2,
        Failure = 3
    }
}
