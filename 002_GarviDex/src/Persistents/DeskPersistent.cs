/*
 * Asks a remote HTTP service for this installation's desk status and turns the reply into a
 * numeric code. CheckOwnDesk_ReturnStatus builds a request from the serial-number model and the
 * stored api_login value, then passes it down the chain CheckAppDesk, Request_Act and SendRequest.
 * Those three report failures through the shared ErrorNo and ErrorDescription, which Request_Act
 * and SendRequest reset at their start, so callers must read them right after a call. CheckAppDesk
 * also records each attempt's success or failure through DeskSyncFilePersistent, keyed by sn2.
 * CheckAppDesk_ByPOS runs the same chain for a request that arrives as JSON and wraps the outcome
 * in a TCPResult.
 */
using Newtonsoft.Json;
using GarviDex.Global;
using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Models.SYS;
using GarviDex.Persistents.DB;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;

namespace GarviDex.Persistents
{
    public class DeskPersistent
    {
        /// <summary>
        /// Holds 0 after a successful request; otherwise it holds one of the 3003, 4000, 4001 or
        /// 4002 codes set further down.
        /// </summary>
        public int ErrorNo { get; private set; }

        public string ErrorDescription { get; private set; }

        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary>
        /// Handlers receive the same code that CheckOwnDesk_ReturnStatus returns, for callers that
        /// do not use the return value.
        /// </summary>
        public delegate void OnFinishContainer(
          int desk_check_status_error);

        public event DeskPersistent.OnFinishContainer OnFinish;

        /// <summary>
        /// Records a failed check for this sn2 in the sync file, the counterpart of the true write
        /// in CheckAppDesk.
        /// </summary>
        private void WriteUnsuccess(string sn)
        {
            new DeskSyncFilePersistent().WriteWithCheck(false, sn);
        }

        /// <summary>
        /// Throws away the returned code, so callers of this entry point learn the outcome only
        /// through OnFinish.
        /// </summary>
        public void CheckOwnDesk()
        {
            this.CheckOwnDesk_ReturnStatus(true);
        }

        public int CheckOwnDesk_ReturnStatus(bool called_in_thread = false)
        {
            // The configured serial-number model is preferred, and the fruit lookup is used only
            // when none is configured.
            SN_Model sn_Model = Global.Settings.Setting.app_serial_number;
            if (sn_Model == null)
                sn_Model = FruitPersistent.GetFruit("sahab");
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            string serverSettingByKey = localDbPersistent.GetServerSettingByKey("api_login");
            // If the local settings store cannot be read, the method reports 0 (the same code as
            // an Active desk) without contacting the server.
            if (localDbPersistent.ErrorNo != 0)
            {
                DeskPersistent.OnFinishContainer onFinish = this.OnFinish;
                if (onFinish != null)
                    onFinish(0);
                return 0;
            }
            // A stored api_login that differs from the configured one stops the check with 4000
            // before any request is sent. When nothing is stored yet, the configured value is
            // saved so later runs compare against it.
            if (!string.IsNullOrWhiteSpace(serverSettingByKey))
            {
                if (Global.Settings.Setting.connection.api._login != serverSettingByKey)
                {
                    DeskPersistent.OnFinishContainer onFinish = this.OnFinish;
                    if (onFinish != null)
                        onFinish(4000);
                    return 4000;
                }
            }
            else
            {
                string apiLogin = Global.Settings.Setting.connection.api._login;
                serverSettingByKey = Global.Settings.Setting.connection.api._login;
                localDbPersistent.SetServerSettingByKey("api_login", apiLogin);
            }
            string name = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            Version requestObject_ver = new Version(name);
            string str = JsonConvert.SerializeObject((object)sn_Model.details);
            DeskCheck_RequestModel RequestObject = new DeskCheck_RequestModel()
            {
                token = "YOUR_APP_TOKEN",
                api_login = serverSettingByKey,
                ver = name,
                sn = sn_Model.sn,
                sn2 = sn_Model.sn2,
                data = str
            };
            // CheckAppDesk returns null on any failure and leaves the reason in ErrorNo, so both
            // values are tested below.
            DeskCheck_ResponseModel deskCheckResponseModel = this.CheckAppDesk(RequestObject);
            if (this.ErrorNo == 0 && deskCheckResponseModel != null)
            {
                int num = 0;
                // Active maps to 0, and the chain maps the other known statuses to 4002 through
                // 4007. Any status not listed also ends as 0.
                if (deskCheckResponseModel.status == DeskStatus.Active)
                    num = 0;
                if (deskCheckResponseModel.status == DeskStatus.ActivationWait)
                    num = 4002;
                else if (deskCheckResponseModel.status == DeskStatus.PaymentWait)
                    num = 4003;
                else if (deskCheckResponseModel.status == DeskStatus.UpdateRequire)
                    num = 4004;
                else if (deskCheckResponseModel.status == DeskStatus.Block)
                    num = 4005;
                else if (deskCheckResponseModel.status == DeskStatus.BlockAPILoginPay)
                    num = 4006;
                else if (deskCheckResponseModel.status == DeskStatus.BlockAPILogin)
                    num = 4007;
                DeskPersistent.OnFinishContainer onFinish = this.OnFinish;
                if (onFinish != null)
                    onFinish(num);
                return num;
            }
            else
            {
                // Transport, HTTP and parse failures all end here as 0, so the caller cannot tell
                // them apart from an Active desk. The detail stays in ErrorNo and
                // ErrorDescription.
                DeskPersistent.OnFinishContainer onFinish = this.OnFinish;
                if (onFinish != null)
                    onFinish(0);
                return 0;
            }
        }

        /// <summary>
        /// Records true or false in the sync file for the request's sn2 depending on whether a
        /// usable response came back, then returns that response or null.
        /// </summary>
        private DeskCheck_ResponseModel CheckAppDesk(
          DeskCheck_RequestModel RequestObject)
        {
            DeskSyncFilePersistent syncFilePersistent = new DeskSyncFilePersistent();
            DeskCheck_ResponseModel deskCheckResponseModel = this.Request_Act(RequestObject);
            if (this.ErrorNo == 0 && deskCheckResponseModel != null)
            {
                syncFilePersistent.WriteWithCheck(true, RequestObject.sn2);
                return deskCheckResponseModel;
            }
            this.WriteUnsuccess(RequestObject.sn2);
            return (DeskCheck_ResponseModel)null;
        }

        /// <summary>
        /// The reply is an envelope: ok tells success from failure, and result carries the payload,
        /// which is converted back to text and parsed a second time as either the response or an
        /// ErrorResult.
        /// </summary>
        private DeskCheck_ResponseModel Request_Act(
          DeskCheck_RequestModel RequestObject)
        {
            this.ClearErrorInfo();
            JsonConvert.SerializeObject((object)RequestObject);
            string str = this.SendRequest(RequestObject);
            if (this.ErrorNo != 0)
                return (DeskCheck_ResponseModel)null;
            if (string.IsNullOrWhiteSpace(str))
                return (DeskCheck_ResponseModel)null;
            ApiResult apiResult;
            DeskCheck_ResponseModel deskCheckResponseModel;
            try
            {
                // Malformed envelope JSON yields 4000 with a "ParseResultData" prefix. Both a null
                // envelope and ok=false yield 4002.
                apiResult = JsonConvert.DeserializeObject<ApiResult>(str);
            }
            catch (Exception ex)
            {
                // Takes the deepest message up to two levels down, which is where the specific
                // cause of a JSON failure usually sits.
                string str1 = ex.Message;
                if (ex.InnerException != null)
                {
                    str1 = ex.InnerException.Message;
                    if (ex.InnerException.InnerException != null)
                        str1 = ex.InnerException.InnerException.Message;
                }
                this.ErrorNo = 4000;
                this.ErrorDescription = "ParseResultData: " + str1;
                return (DeskCheck_ResponseModel)null;
            }
            try
            {
                if (apiResult == null)
                {
                    this.ErrorNo = 4002;
                    this.ErrorDescription = "ParseResult: Result is Null";
                    return (DeskCheck_ResponseModel)null;
                }
                if (!apiResult.ok)
                {
                    // On ok=false the description becomes the ErrorResult's text; a failure to
                    // parse that payload lands in the catch below as 4000.
                    ErrorResult errorResult = JsonConvert.DeserializeObject<ErrorResult>(apiResult.result.ToString());
                    this.ErrorNo = 4002;
                    this.ErrorDescription = errorResult.ToString();
                    return (DeskCheck_ResponseModel)null;
                }
                deskCheckResponseModel = JsonConvert.DeserializeObject<DeskCheck_ResponseModel>(apiResult.result.ToString());
            }
            catch (Exception ex)
            {
                string str1 = ex.Message;
                if (ex.InnerException != null)
                {
                    str1 = ex.InnerException.Message;
                    if (ex.InnerException.InnerException != null)
                        str1 = ex.InnerException.InnerException.Message;
                }
                this.ErrorNo = 4000;
                this.ErrorDescription = "ParseResult: " + str1;
                return (DeskCheck_ResponseModel)null;
            }
            return deskCheckResponseModel;
        }

        /// <summary>
        /// The token from the request is appended to this path, so a token "T" posts to
        /// CheckAppDeskKey/T on the base address.
        /// </summary>
        private readonly string requestUri = "CheckAppDeskKey/";
        /// <summary>
        /// Sixty seconds, applied per request through HttpClient.Timeout; when it expires the
        /// blocking call below throws and the failure is reported as 4000.
        /// </summary>
        private readonly TimeSpan timeout = new TimeSpan(0, 0, 60);

        private string SendRequest(DeskCheck_RequestModel RequestObject)
        {
            this.ClearErrorInfo();
            // A new client is created on every call, with the Accept header set to JSON only.
            HttpClient httpClient = new HttpClient()
            {
                BaseAddress = new Uri("https://desk-check.example:10027/"),
                Timeout = this.timeout
            };
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            HttpResponseMessage result = new HttpResponseMessage();
            string str;
            try
            {
                JsonConvert.SerializeObject((object)RequestObject);
                // Blocking on .Result wraps failures in AggregateException, which is why the catch
                // unwraps inner exceptions to find the real message.
                result = httpClient.PostAsJsonAsync<DeskCheck_RequestModel>(this.requestUri + RequestObject.token, RequestObject).Result;
            }
            catch (Exception ex)
            {
                string str1 = ex.Message;
                if (ex.InnerException != null)
                {
                    str1 = ex.InnerException.Message;
                    if (ex.InnerException.InnerException != null)
                        str1 = ex.InnerException.InnerException.Message;
                }
                this.ErrorNo = 4000;
                this.ErrorDescription = "ProtocolRequest: " + str1;
                return string.Empty;
            }
            // Only 200 counts as success; any other code, including other 2xx codes, becomes 4001
            // with the numeric code and reason, such as "ErrorCode=503, Description=Service
            // Unavailable".
            if (result.StatusCode != HttpStatusCode.OK)
            {
                this.ErrorNo = 4001;
                this.ErrorDescription = string.Format("HTTPResponse: ErrorCode={0}, Description={1}", (int)result.StatusCode, result.ReasonPhrase);
                return string.Empty;
            }
            try
            {
                str = result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception ex)
            {
                string str1 = ex.Message;
                if (ex.InnerException != null)
                {
                    str1 = ex.InnerException.Message;
                    if (ex.InnerException.InnerException != null)
                        str1 = ex.InnerException.InnerException.Message;
                }
                this.ErrorNo = 4000;
                this.ErrorDescription = "ReadResultAsString: " + str1;
                return string.Empty;
            }
            // An empty string means failure and is always paired with a nonzero ErrorNo.
            return str;
        }

        /// <summary>
        /// A model string that is not valid request JSON yields 3003 with the parser's message and
        /// no network call. Otherwise the result carries either the response model or an Error
        /// built from ErrorNo and ErrorDescription.
        /// </summary>
        public TCPResult CheckAppDesk_ByPOS(string model_str)
        {
            DeskCheck_RequestModel RequestObject;
            DeskCheck_ResponseModel deskCheckResponseModel;
            try
            {
                RequestObject = JsonConvert.DeserializeObject<DeskCheck_RequestModel>(model_str);
            }
            catch (Exception ex)
            {
                this.ErrorNo = 3003;
                this.ErrorDescription = ex.Message;
                Error error = new Error(this.ErrorNo, this.ErrorDescription);
                return new TCPResult()
                {
                    ok = false,
                    result = error
                };
            }
            deskCheckResponseModel = this.CheckAppDesk(RequestObject);
            // This reads the error state left by Request_Act, which reset it before its own
            // request, so a 3003 from an earlier call does not leak into this check.
            if (this.ErrorNo != 0)
            {
                Error error = new Error(this.ErrorNo, this.ErrorDescription);
                return new TCPResult()
                {
                    ok = false,
                    result = error
                };
            }
            return new TCPResult()
            {
                ok = true,
                result = deskCheckResponseModel
            };
        }

        /// <summary>
        /// Returns a fixed string and reads no instance state.
        /// </summary>
        public static string GetToken()
        {
            return "YOUR_DESK_TOKEN";
        }
    }
}
