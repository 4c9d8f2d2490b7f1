/*
 * Wraps one remote API endpoint, fixed at construction, as a generic call that sends an input
 * model and turns the response envelope into a typed result. Each call builds a fresh ApiConnect,
 * runs it, and checks three things in order: the transport error, the envelope's ok flag, and
 * whether the result payload deserializes into resultModel. Known failures go into the public
 * error properties, and the call returns default or null, so callers must read ErrorNo after
 * awaiting. Because the error fields live on the instance, every call overwrites them.
 */
using Newtonsoft.Json;
using GarviDex.Connection;
using GarviDex.Models;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Api
{
    /// <summary>
    /// resultModel is the type the result payload is parsed into, and incomeParam is the request
    /// object handed to ApiConnect.
    /// </summary>
    public class PersistentAction<resultModel, incomeParam>
    {
        // Error info
        public int ErrorNo { get; set; } = 0;
        public string ErrorDescription { get; set; }
        /// <summary>
        /// Filled only by ActCashReq, from the error body's error and description fields.
        /// </summary>
        public int api_ErrorNo { get; set; } = 0;
        public string api_ErrorDescription { get; set; }
        /// <summary>
        /// Called first in Act and ActCashReq so that a previous call's failure does not survive
        /// into a successful one.
        /// </summary>
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
            api_ErrorNo = 0;
            api_ErrorDescription = "";
        }

        /// <summary>
        /// Set once by the constructor and reused by every call, each through a new ApiConnect.
        /// </summary>
        string requestUri { get; set; }
        public PersistentAction(string _requestUri)
        {
            requestUri = _requestUri;
        }

        /// <summary>
        /// Выполнение запроса через обычный Api
        /// </summary>
        /// <param name="model">входная модель</param>
        public async Task<resultModel> Act(incomeParam model)
        {
            ApiConnect apiConnect = new ApiConnect() { RequestUri = requestUri, RequestObject = model };
            ClearErrorInfo();

            // The false argument is the only difference in the request path from ActCashReq, which
            // passes true.
            await apiConnect.RunAsync(false);
            if (apiConnect.ErrorNo != 0)
            {
                ErrorNo = apiConnect.ErrorNo;
                ErrorDescription = apiConnect.ErrorDescription;
                return default;
            }

            ApiResult apiResult = JsonConvert.DeserializeObject<ApiResult>(apiConnect.ResponseContent);
            if (!apiResult.ok)
            {
                // When ok is false, result holds an error object; its ToString text becomes the
                // description under code 2001.
                ErrorResult error = JsonConvert.DeserializeObject<ErrorResult>(apiResult.result.ToString());
                ErrorNo = 2001;
                ErrorDescription = error.ToString();
                return default(resultModel);
            }

            // A boolean result is returned by an unboxing cast, with no JSON round trip; this cast
            // succeeds only when resultModel is bool.
            if (apiResult.result is bool)
            {
                return (resultModel)apiResult.result;
            }

            try
            {
                // The result object is turned back into JSON text with ToString and parsed as
                // resultModel; a null result becomes "", and any parse exception is mapped to 3000
                // with its message.
                return JsonConvert.DeserializeObject<resultModel>(apiResult.result?.ToString() ?? "");
            }
            catch (Exception err)
            {
                ErrorNo = 3000;
                ErrorDescription = err.Message;
                return default;
            }
        }

        /// <summary>
        /// Выполнение запроса через API Касса
        /// </summary>
        /// <param name="model">входная модель</param>
        public async Task<resultModel> ActCashReq(incomeParam model)
        {
            ApiConnect apiConnect = new ApiConnect() { RequestUri = requestUri, RequestObject = model };
            ClearErrorInfo();

            await apiConnect.RunAsync(true);
            if (apiConnect.ErrorNo != 0)
            {
                ErrorNo = apiConnect.ErrorNo;
                ErrorDescription = apiConnect.ErrorDescription;
                return default;
            }

            ApiResult apiResult = JsonConvert.DeserializeObject<ApiResult>(apiConnect.ResponseContent);
            if (!apiResult.ok)
            {
                ErrorResult error = JsonConvert.DeserializeObject<ErrorResult>(apiResult.result.ToString());
                ErrorNo = 2001;
                ErrorDescription = error.ToString();
                // The API's own code and text are kept separately so that callers can react to
                // them directly, not only to the generic 2001.
                api_ErrorNo = error.error;
                api_ErrorDescription = error.description;
                return default(resultModel);
            }

            if (apiResult.result is bool)
            {
                return (resultModel)apiResult.result;
            }

            try
            {
                return JsonConvert.DeserializeObject<resultModel>(apiResult.result?.ToString() ?? "");
            }
            catch (Exception err)
            {
                ErrorNo = 3000;
                ErrorDescription = err.Message;
                return default;
            }
        }

        /// <summary>
        /// Выполнение постраничного запроса через обычный Api
        /// </summary>
        /// <param name="model">входная модель</param>
        public async Task<SingleArrayOffsettedResult> PagingAction(incomeParam model)
        {
            ApiConnect apiConnect = new ApiConnect() { RequestUri = requestUri, RequestObject = model };

            await apiConnect.RunAsync(false);
            // This method tests ErrorNo > 0 rather than != 0, and it does not clear earlier error
            // values before running.
            if (apiConnect.ErrorNo > 0)
            {
                ErrorNo = apiConnect.ErrorNo;
                ErrorDescription = apiConnect.ErrorDescription;
                return null;
            }

            // The whole response is parsed as the paging envelope, and the untyped result is then
            // replaced in place by the typed model, so the returned object carries resultModel
            // inside result.
            SingleArrayOffsettedResult singleResult = JsonConvert.DeserializeObject<SingleArrayOffsettedResult>(apiConnect.ResponseContent ?? "");
            if (!singleResult.ok)
            {
                ErrorResult error = JsonConvert.DeserializeObject<ErrorResult>(singleResult.result?.ToString() ?? "");
                ErrorNo = 2001;
                ErrorDescription = error.ToString();
                return null;
            }
            singleResult.result = JsonConvert.DeserializeObject<resultModel>(singleResult.result?.ToString() ?? "");
            return singleResult;
        }
    }
}
