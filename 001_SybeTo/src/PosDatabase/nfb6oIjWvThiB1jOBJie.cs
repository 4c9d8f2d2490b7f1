namespace zU6RrZjW6FxgOqkT3OAO
{
    /// <summary>
    /// The local Firebird database wrapper (PosDatabase.LocalDatabase) under the obfuscated name
    /// and member names the PersistentRetail partials call; each member forwards in one line.
    /// </summary>
    class nfb6oIjWvThiB1jOBJie : PosDatabase.LocalDatabase
    {
        public bool wVkjRjTUpFo() => Open();
        public bool rPsjRtvEGJx() => Close();
        public int QsvjRpEU6LJ() => GetErrorCode();
        public string F2PjRi5Qnad() => GetErrorMessage();
        public void paujRPMys4u(string sql) => SetSql(sql);
        public System.Data.DataTable hKKjRTyJeSc() => Select();
        public bool wwajRW1ey9S() => BeginTransaction();
        public bool KG5jRkcN2CI() => Execute();
        public int pfIjRboEJQX() => ExecuteNonQuery();
        public bool WjSjRR7sJrv() => Commit();
        public bool doWjRAHXS25() => Rollback();
    }
}
