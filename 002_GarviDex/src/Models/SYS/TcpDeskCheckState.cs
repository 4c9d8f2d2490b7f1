namespace GarviDex.Models.SYS
{
    /// <summary>
    /// Result of the desk check as frm_main keeps it in desk_status_error: 0 allows work, any other
    /// value is an Error code (4000-4007, see DeskPersistent).
    /// </summary>
    public enum TcpDeskCheckState
    {
        Allowed = 0
    }

    /// <summary>
    /// Database states the desk check can report.
    /// </summary>
    public enum DBStructureError
    {
        /// <summary>
        /// The local database could not be opened (DBConnection error 1000).
        /// </summary>
        NoConnection = 1000
    }
}
