namespace GarviDex.Connection
{
    partial class DBConnection
    {
        /// <summary>
        /// Tags passed to CloseConnection, like the numbers other callers pass; the value is not used.
        /// </summary>
        public static class CloseConnectionStatus
        {
            public const int Success = 0;
            public const int Error = 1;
            public const int Commit = 2;
        }

        public bool OpenConnection() => OpenConnection(0);
    }
}
