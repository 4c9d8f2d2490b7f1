using GarviDex.Global.Settings;
using GarviDex.Models;
using GarviDex.Models.SYS;
using GarviDex.Persistents.Api.Auth;
using System.Threading.Tasks;

namespace GarviDex.Persistents
{
    /// <summary>
    /// The API data of the saved connection settings and the session opened with them
    /// (frm_main.ConnectToApi).
    /// </summary>
    public static class APIClientPersistent
    {
        /// <summary>
        /// A copy of the saved API settings. error is set when they cannot be used to sign in:
        /// token_error when the token is missing, otherwise when the address or user is missing.
        /// </summary>
        public static Task<APIDataModel> GetApiData()
        {
            ApiConnectionSettingModel saved = Setting.GetConnection().api;
            APIDataModel api = new APIDataModel()
            {
                base_url = saved.base_url,
                _login = saved._login,
                token = saved.token,
                user_name = saved.user_name,
                password = saved.password,
                timeout = saved.timeout,
                cash_request_timeout = saved.cash_request_timeout,
                prolong_interval_mcs = saved.prolong_interval_mcs,
                interval_mcs = saved.interval_mcs,
                auto = saved.auto
            };

            if (string.IsNullOrWhiteSpace(api.token))
            {
                api.error = new Error(1002);
                api.token_error = true;
            }
            else if (string.IsNullOrWhiteSpace(api.base_url) || string.IsNullOrWhiteSpace(api.user_name))
            {
                api.error = new Error(3004, "API");
            }
            return Task.FromResult(api);
        }

        /// <summary>
        /// Opens a session when none is open (a failed sign-in is reported by the next API call)
        /// and gives the API login the requests go out under.
        /// </summary>
        public static async Task<string> GetToken()
        {
            if (string.IsNullOrWhiteSpace(Session.ID))
            {
                PersistentAuth auth = new PersistentAuth();
                await auth.Auth_Login();
            }
            return Setting.GetConnection().api._login;
        }
    }

    /// <summary>
    /// The cash server's own settings (server id, hub host and port), read from the local database
    /// into Setting.
    /// </summary>
    public class APIWelvobexSettingsPersistent
    {
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }

        public System.Collections.Generic.Dictionary<string, string> GetCashServerSettings()
        {
            DB.LocalDbPersistent localDb = new DB.LocalDbPersistent();
            var settings = localDb.GetServerSetting();
            ErrorNo = localDb.ErrorNo;
            ErrorDescription = localDb.ErrorDescription;
            return settings;
        }
    }
}
