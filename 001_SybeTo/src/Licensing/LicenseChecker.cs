namespace Licensing
{
    /// <summary>
    /// Stand-in for the licence check the start runs when the database is newer than the till.
    /// The licence service it asks is not in the repository, so the check stays in force and
    /// always refuses: Verify sets error 3022 (the code the start shows for that case) and no key
    /// or setting lets it pass.
    /// </summary>
    public class LicenseChecker
    {
        private int errorNo;
        private string errorDescription = "";

        public bool Verify(bool show_message)
        {
            errorNo = 3022;
            errorDescription = "licence not verified";
            return false;
        }

        public int GetErrorNo()
        {
            return errorNo;
        }

        public string GetErrorDescription()
        {
            return errorDescription;
        }
    }
}
