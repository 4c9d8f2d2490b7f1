/*
 * Sends commands to a VCR HTTP endpoint taken from global settings. Each call returns the parsed
 * BaseResponseModel, or null with the reason left in ErrorNo and ErrorDescription. Every call
 * resets these first, so they describe only the latest call on this instance. SendCommandAsync
 * does the whole round trip: it builds a JSON body holding the method name, base64
 * "login:password" and the parameters, posts it, then reads, deserializes and checks the ok flag.
 * The one-line wrappers fix the method, and GetOverflowInfo blocks on the call and parses its
 * payload into VCROverflowInfo.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SybeTo.Models.VCR;

namespace SybeTo.Persistents.VCR {
    public class VCRPersistent {
        /// <summary>
        /// Given in seconds and applied as the HttpClient timeout.
        /// </summary>
        public const int timeout = 240;
        readonly string vcr_endpoint;

        private int errorNo;
        private string errorDescription;
        public int ErrorNo {
            get => errorNo;
            private set => errorNo = value;
        }

        public string ErrorDescription {
            get => errorDescription;
            private set => errorDescription = value;
        }

        private void ResetError() {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        public VCRPersistent() {
            errorDescription = "";
            // The endpoint is captured once here; the credentials, by contrast, are read on every
            // call.
            vcr_endpoint = Global.Settings.Setting.device_management.VCREndpoint;
        }

        public async Task<BaseResponseModel> SendCommandAsync(object _parameters, MethodsEnum _vcr_method) {
            ResetError();

            // A new HttpClient is made for each call. The request is posted to the base address
            // itself, with no extra path.
            var client = new HttpClient { BaseAddress = new Uri(vcr_endpoint) };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json")); //ACCEPT header
            client.Timeout = TimeSpan.FromSeconds(timeout);

            var login = Global.Settings.Setting.device_management.VCRLogin;
            var password = Global.Settings.Setting.device_management.VCRPassword;
            // Credentials travel inside the JSON body as the auth field, not as an HTTP header.
            var authdata = (login + ":" + password).Base64Encode();

            var content = new StringContent(JsonConvert.SerializeObject(new BaseRequestModel() {
                method = Methods.GetVCRMethodStr(_vcr_method),
                auth = authdata,
                parameters = _parameters
            }), Encoding.UTF8, "application/json");

            var request = new HttpRequestMessage(HttpMethod.Post, client.BaseAddress) {
                Content = content
            };

            // The send, read and parse stages each catch their own exception, set 6000 with the
            // exception message, and return null.
            HttpResponseMessage message = new HttpResponseMessage();
            try {
                // A non-success HTTP status does not throw here, so its body is still read and
                // parsed.
                message = await client.SendAsync(request);
            } catch (Exception ex) {
                ErrorNo = 6000;
                ErrorDescription = ex.Message;
                return null;
            }

            var result = "";
            try {
                result = await message.Content.ReadAsStringAsync();
            } catch (Exception ex) {
                ErrorNo = 6000;
                ErrorDescription = ex.Message;
                return null;
            }

            BaseResponseModel res = null;
            try {
                res = JsonConvert.DeserializeObject<BaseResponseModel>(result);
            } catch (Exception ex) {
                ErrorNo = 6000;
                ErrorDescription = ex.Message;
                return null;
            }

            // An empty or "null" body deserializes to null and is reported as a failure.
            if (res == null) {
                ErrorNo = 6000;
                ErrorDescription = "Данные вернули пустым!";
                return null;
            }

            if (!res.ok) {
                // Only the two Z-report methods parse result as a VCRError to look for specific
                // codes.
                if (_vcr_method == MethodsEnum.ZReport_Open || _vcr_method == MethodsEnum.ZReport_Close) {
                    VCRError error = JsonConvert.DeserializeObject<VCRError>(res.result.ToString());

                    // When opening, codes 704011 and 704100 set ErrorNo to 6001 and leave
                    // ErrorDescription empty, distinct from the 6000 used for every other failure.
                    if (error.error == 704011 || error.error == 704100) {//Z-отчет уже был открыт в текущие сутки || Z-Отчет уже закрыт
                        if (_vcr_method == MethodsEnum.ZReport_Open) {
                            ErrorNo = 6001;
                            return null;
                        }
                    }
                    // When closing, codes 704011, 704010 and 704101 give 6001. Closing with 704100
                    // does not match here and falls through to 6000 with the raw text.
                    if (error.error == 704011 || error.error == 704010 || error.error == 704101) {//Z-отчет уже был открыт в текущие сутки || Z-Отчет открыт позже указанной даты || Z-Отчет закрыт позже удаленного Z-отчета
                        if (_vcr_method == MethodsEnum.ZReport_Close) {
                            ErrorNo = 6001;
                            return null;
                        }
                    }
                    ErrorNo = 6000;
                    ErrorDescription = "Raw Error: " + res.result;
                } else {
                    ErrorNo = 6000;
                    ErrorDescription = "Error: " + res.result;
                }
                // Every ok=false response returns null, whether it maps to 6001 or 6000.
                return null;
            }

            return res;
        }        

        /// <summary>
        /// Метод возвращает информацию об ошибке фискального накопителя.
        /// overflow (bool) - Индикатор переполненния
        /// overflow_date (datetime) - Дата/время переполнения
        /// shift_limit (datetime) - Лимит длтельности смены
        /// ErrorNo и ErrorDecription установятся после запроса
        /// </summary>
        /// <returns></returns>
        // The names other callers use for SendCommandAsync with a fixed method.
        public Task<BaseResponseModel> InvokeVcrMethod(object _parameters, MethodsEnum _vcr_method) => SendCommandAsync(_parameters, _vcr_method);
        public Task<BaseResponseModel> PaymentSystemPaymentAdd(VCRPaymentSystemPaymentAdd _parameters) => SendCommandAsync(_parameters, MethodsEnum.Payment_Create);
        public Task<BaseResponseModel> ResetToFactory(VCRPaymentSystemPaymentSystemId _parameters) => SendCommandAsync(_parameters, MethodsEnum.Sys_Initialize);

        public VCROverflowInfo GetOverflowInfo() {
            ResetError();

            // Task.Run moves the async call onto a pool thread, and Wait blocks the caller until
            // the call finishes.
            Task<BaseResponseModel> task = System.Threading.Tasks.Task.Run(() => SendCommandAsync(null, MethodsEnum.Sys_GetOverflowinfo));
            task.Wait();
            // Every failure path in SendCommandAsync sets a nonzero ErrorNo and returns null,
            // including 6001, so this check also guards against a null result.
            if (ErrorNo != 0) return null;
            var result = task.Result;

            try {
                // The payload's ToString text is parsed again as JSON. A parse error sets 6000 and
                // falls through to return null.
                return JsonConvert.DeserializeObject<VCROverflowInfo>(result.result.ToString());
            } catch (Exception e) {
                ErrorNo = 6000;
                ErrorDescription = e.Message;
            }

            return null;
        }
    }
}
