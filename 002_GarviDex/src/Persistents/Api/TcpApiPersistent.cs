/*
 * Accepts request parameters as a JSON string, parses them into incomeParam and passes them to the
 * two-argument PersistentAction.ActCashReq at the path given as base_url. It keeps two error
 * pairs: ErrorNo and ErrorDescription for module errors, and api_ErrorNo and api_ErrorDescription
 * for errors reported by the API. Both pairs are cleared at the start of each call and copied from
 * the action when it fails.
 */
using System;
using System.Threading.Tasks;
using GarviDex.Connection;
using Newtonsoft.Json;
using GarviDex.Models;
using GarviDex.Persistents.Api;

namespace GarviDex.Persistents.Api
{
    class TcpApiPersistent<resultModel,incomeParam>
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
        private int api_errorNo;
        /// <summary>
        /// Код последней ошибки API
        /// </summary>
        public int api_ErrorNo
        {
            get { return this.api_errorNo; }
            set { this.api_errorNo = value; }
        }
        private string api_errorDescription;
        /// <summary>
        /// Описание последней ошибки API
        /// </summary>
        public string api_ErrorDescription
        {
            get { return this.api_errorDescription; }
            set { this.api_errorDescription = value; }
        }

        /// <summary>
        /// Очищает информацию о последней ошибке
        /// </summary>
        private void ClearErrorInfo()
        {
            this.ErrorNo = 0;
            this.ErrorDescription = "";
            this.api_ErrorNo = 0;
            this.api_ErrorDescription = "";
        }
        private string base_url;

        #region Конструктор
        public TcpApiPersistent(string _base_url)
        {
            this.base_url = _base_url;
        }
        #endregion
        #region ActCashReq
        public async Task<resultModel> ActCashReq(string model_str)
        {
            this.ClearErrorInfo();

            incomeParam model;
            try
            {
                // Text that cannot be parsed as incomeParam yields code 3003 with the parser's
                // message, before any request is made.
                model = JsonConvert.DeserializeObject<incomeParam>(model_str);
            }
            catch (Exception exp)
            {
                this.ErrorNo = 3003; // Ошибка модуля
                this.ErrorDescription = exp.Message;

                return default(resultModel);
            }


            // A new action is built on every call, so its error fields start fresh each time.
            PersistentAction<resultModel,incomeParam> persistentAction = new PersistentAction<resultModel,incomeParam>(this.base_url);


                incomeParam incobj = model;
                // This await is not inside a try, so any exception from ActCashReq reaches the
                // caller with the error fields still cleared.
                resultModel result = await persistentAction.ActCashReq(incobj);


            // Failure is judged by the module code alone. The API pair is copied only along with
            // it, so an API error with ErrorNo at zero is not reported.
            if (persistentAction.ErrorNo > 0)
            {
                this.ErrorNo = persistentAction.ErrorNo;
                this.ErrorDescription = persistentAction.ErrorDescription;
                this.api_ErrorNo = persistentAction.api_ErrorNo;
                this.api_ErrorDescription=persistentAction.api_ErrorDescription;

                return default(resultModel);
            }

            return result;
        }
        #endregion
    }
}
