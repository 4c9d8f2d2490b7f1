namespace GarviDex.Models.SYS
{
    /// <summary>
    /// The API block of the connection settings and whether it can be used to sign in
    /// (APIClientPersistent.GetApiData).
    /// </summary>
    public class APIDataModel : ApiConnectionSettingModel
    {
        /// <summary>
        /// Null when the API data can be used to sign in.
        /// </summary>
        public Error error { set; get; }

        /// <summary>
        /// True when the error is about the token.
        /// </summary>
        public bool token_error { set; get; }
    }
}
