/*
 * Posts a request object as JSON to a REST endpoint and records the outcome in this object's
 * properties instead of throwing. A caller sets RequestUri and RequestObject, and for a login call
 * also IsAuthorization, Username and Password. It then awaits RunAsync and reads ErrorNo and
 * ResponseContent. The base URL, token, login name and timeout come from the connection settings.
 * The session ID is read from Setting.Session and is cleared there when the server answers 401.
 */
using Newtonsoft.Json;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Persistents;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace GarviDex.Connection
{
    public class ApiConnect
    {

        /// <summary>
        /// Zero after a successful RunAsync; otherwise it holds one of the 2000-range codes that
        /// RunAsync sets.
        /// </summary>
        private int _er_no;
        public int ErrorNo { get => _er_no; set => _er_no = value; }


        private string _er_desc;
        public string ErrorDescription { get => _er_desc; set => _er_desc = value; }

        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        private bool _is_authorized;
        /// <summary>
        /// When true, RunAsync sends Basic credentials built from Username and Password; when
        /// false, it sends the stored session ID instead.
        /// </summary>
        public bool IsAuthorization { get => _is_authorized; set => _is_authorized = value; }

        private string _un;
        public string Username { get => _un; set => _un = value; }


        private string _pass;
        public string Password { get => _pass; set => _pass = value; }

        private string _base_url;
        public string BaseUrl { get => _base_url; set => _base_url = value; }

        private string _request_url;
        public string RequestUri { get => _request_url; set => _request_url = value; }


        private string _response;
        /// <summary>
        /// Set only when the server answers 200 and not cleared at the start of RunAsync, so after
        /// a failed call it still holds the previous body.
        /// </summary>
        public string ResponseContent { get => _response; set => _response = value; }


        private object _request;
        public object RequestObject { get => _request; set => _request = value; }


        private HttpResponseMessage _response_obj;
        public HttpResponseMessage ResponseObject { get => _response_obj; set => _response_obj = value; }
        

        public ApiConnect()
        {
            Initialize();
        }

        private void Initialize()
        {
            BaseUrl = Setting.GetConnection().api.base_url;
        }

        /// <summary>
        /// Encodes the text's UTF-8 bytes as Base64, so "ab" becomes "YWI=".
        /// </summary>
        private string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        public async Task RunAsync(bool _is_cash_req = false)
        {
            // Resets the error state, so an ErrorNo of 0 afterwards means this call succeeded.
            ClearErrorInfo();

            // A new client is created on every call, so the headers added below apply only to this
            // request.
            var client = new HttpClient
            {
                BaseAddress = new Uri(BaseUrl)
            };

            // ServicePointManager is process-wide, so this protocol choice affects every
            // connection in the application, not only this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                                               | SecurityProtocolType.Tls11
                                               | SecurityProtocolType.Tls12;

            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            client.DefaultRequestHeaders.Add("Token", Setting.GetConnection().api.token);
            client.DefaultRequestHeaders.Add("AuthorizationName", Setting.GetConnection().api._login);
            // The user name and password are joined with a colon before encoding, as Basic
            // authentication expects.
            if (IsAuthorization)
                client.DefaultRequestHeaders.Add("Authorization", "Basic " + Base64Encode(Username + ":" + Password));
            else
                client.DefaultRequestHeaders.Add("Session", Setting.Session.ID);

            client.DefaultRequestHeaders.Add("DeskToken", DeskPersistent.GetToken());

            string _ver = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            client.DefaultRequestHeaders.Add("C-Version", _ver);

            int timeout = Setting.GetConnection().api.timeout;
            // Cash requests use a fixed 15-second limit instead of the configured timeout, which
            // is also read as seconds.
            if (_is_cash_req)
                timeout = 15;
            client.Timeout = new TimeSpan(0, 0, timeout);

            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                string query_print = JsonConvert.SerializeObject(RequestObject);
                // RequestUri is resolved against BaseAddress. Timeouts and network failures reach
                // the catch below and become ErrorNo 2000.
                response = await client.PostAsJsonAsync(RequestUri, RequestObject);
            }
            catch (Exception e)
            {
                string _err = e.Message;
                ErrorNo = 2000;
                ErrorDescription = _err;
                return;
            }

            // Only 200 counts as success; any other 2xx status goes to the else branch and ends as
            // 2000.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                try
                {
                    string _res = await response.Content.ReadAsStringAsync();
                    ResponseContent = _res;
                }
                catch (Exception e)
                {
                    string _err = e.Message;
                    ErrorNo = 2001;
                    ErrorDescription = _err;
                    return;
                }
            }
            else
            {
                // Each listed status maps to its own ErrorNo. Branches that set no description
                // leave the empty text set by ClearErrorInfo.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    ErrorNo = 2002;
                    ErrorDescription = $"Статус {(int)response.StatusCode} : {response.ReasonPhrase}";
                    // Clearing the session means the next call without IsAuthorization sends an
                    // empty Session header until a new ID is stored.
                    Setting.Session.ID = "";
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    ErrorNo = 2003;
                }
                else if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    ErrorNo = 2007;
                }
                else if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    ErrorNo = 2008;
                }
                else if (response.StatusCode == HttpStatusCode.Conflict)
                {
                    ErrorNo = 2010;
                }
                else if (response.StatusCode == HttpStatusCode.Gone)
                {
                    ErrorNo = 2011;
                }
                else if (response.StatusCode == HttpStatusCode.InternalServerError)
                {
                    ErrorNo = 2000;
                    ErrorDescription = $"Статус {(int)response.StatusCode} : {response.ReasonPhrase}";
                }
                else
                {
                    ErrorNo = 2000;
                    ErrorDescription = $"Статус {(int)response.StatusCode} : {response.ReasonPhrase}";
                }
                return;
            }
        }
    }
}
