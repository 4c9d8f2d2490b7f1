/*
 * Sends one request object to a fixed API path and turns the JSON reply into a typed result.
 * Failures are recorded in ErrorNo and ErrorDescription, and the methods return default or null
 * instead of throwing. The path is set once at construction, and each call builds its own
 * ApiConnect. Replies carry an ok flag, and when it is false the result part is read as an error
 * object. Act returns the payload itself, while PagingAction returns the whole offsetted envelope
 * with its result replaced by the typed payload.
 */
using Newtonsoft.Json;
using GarviDex.Connection;
using GarviDex.Models;
using System;
using System.Threading.Tasks;


namespace GarviDex.Persistents.Api
{
    public class PersistentAction<resultModel>
    {
        private int errorNo;
        /// <summary>
        /// Код последней ошибки модуля
        /// </summary>
        public int ErrorNo
        {
            get { return this.errorNo; }
            set { this.errorNo = value; }
        }
        private string errorDescription;
        /// <summary>
        /// Описание последней ошибки модуля
        /// </summary>
        public string ErrorDescription
        {
            get { return this.errorDescription; }
            set { this.errorDescription = value; }
        }
        /// <summary>
        /// Очищает информацию о последней ошибке
        /// </summary>
        private void ClearErrorInfo()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = "";
        }

        private string requestUri;
        #region Конструктор
        public PersistentAction(string _requestUri)
        {
            this.requestUri = _requestUri;
        }
        #endregion
        #region Act
        public async Task<resultModel> Act(object model)
        {
            ApiConnect apiConnect = new ApiConnect();
            apiConnect.RequestUri = this.requestUri;
            apiConnect.RequestObject = model;

            // Очищаем информацию о последней ошибке
            this.ClearErrorInfo();

            // Exceptions from RunAsync are not caught here and reach the caller with the error
            // fields already cleared. Only codes set on ApiConnect become error fields.
            await apiConnect.RunAsync();
            if (apiConnect.ErrorNo != 0)
            {
                // Передаем информацию об ошибке наверх
                this.ErrorNo = apiConnect.ErrorNo;
                this.ErrorDescription = apiConnect.ErrorDescription;
                return default(resultModel);
            }

            ApiResult apiResult = JsonConvert.DeserializeObject<ApiResult>(apiConnect.ResponseContent);

            if (!apiResult.ok)
            {
                ErrorResult errorResult = JsonConvert.DeserializeObject<ErrorResult>(apiResult.result.ToString());

                // Here the server's own error number and description are kept as they are, unlike
                // the fixed codes used at login and in PagingAction.
                this.ErrorNo = errorResult.error;
                this.ErrorDescription = errorResult.description;

                return default(resultModel);
            }
            else
            {
                // A boolean payload is unboxed directly, which works when resultModel is bool or
                // object. For an unrelated type the cast throws, outside the try below.
                if (apiResult.result is bool)
                    return (resultModel)apiResult.result;

                try
                {
                    // Other payloads are turned to text with ToString and parsed as resultModel. A
                    // parse failure becomes module code 3000 with a default result.
                    return JsonConvert.DeserializeObject<resultModel>(apiResult.result?.ToString() ?? "");
                }
                catch (Exception exp)
                {
                    // Определяем информацию об ошибке
                    this.ErrorNo = 3000; // Ошибка модуля
                    this.ErrorDescription = exp.Message;
                    
                    // Возвращаем нулевую модель
                    return default(resultModel);
                }
            }
        }
        #endregion

        #region PagingAction
        public async Task<SingleArrayOffsettedResult> PagingAction(object model)
        {
            ApiConnect apiConnect = new ApiConnect();
            apiConnect.RequestUri = this.requestUri;
            apiConnect.RequestObject = model;

            // Unlike Act, PagingAction does not clear the error fields first, and it treats only
            // positive ApiConnect codes as failure.
            await apiConnect.RunAsync();
            if (apiConnect.ErrorNo > 0)
            {
                // Передаем информацию об ошибке наверх
                this.ErrorNo = apiConnect.ErrorNo;
                this.ErrorDescription = apiConnect.ErrorDescription;
                return null;
            }
            SingleArrayOffsettedResult apiResult = JsonConvert.DeserializeObject<SingleArrayOffsettedResult>(apiConnect.ResponseContent??"");

            if (!apiResult.ok)
            {
                ErrorResult errorResult = JsonConvert.DeserializeObject<ErrorResult>(apiResult.result?.ToString() ?? "");
                // Server errors here get fixed code 2001 and the error object's ToString text.
                this.ErrorNo = 2001;
                this.ErrorDescription = errorResult.ToString();
                return null;
            }
            // The raw result is replaced in place by the typed model, so callers cast result back
            // to resultModel. A malformed payload throws here, since this parse is not wrapped.
            apiResult.result=JsonConvert.DeserializeObject<resultModel>(apiResult.result?.ToString()??"");
            return apiResult;
        }
        #endregion
    }
}
