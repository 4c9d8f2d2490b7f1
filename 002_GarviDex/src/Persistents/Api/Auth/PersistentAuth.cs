/*
 * Logs in to the API and prolongs the session, keeping the session identifier in the shared
 * Session.ID. Failures are reported through ErrorNo and ErrorDescription rather than exceptions.
 * Auth_Login must succeed first, because ProlongSession returns false at once while Session.ID is
 * blank. Login sends the machine name to auth/login with Basic credentials taken from the
 * connection settings. Prolonging goes through PersistentAction to auth/prolong, and any failure
 * there empties Session.ID, so later prolong calls are refused until a new login.
 */
using Newtonsoft.Json;
using GarviDex.Connection;
using GarviDex.Global.Settings;
using GarviDex.Models;
using GarviDex.Models.SYS;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Api.Auth
{
    public class PersistentAuth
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
        /// Авторизация пользователя
        /// </summary>
        /// <returns></returns>
        public async Task<bool> Auth_Login()
        {
            // Формируем параметры
            LoginIncomeParameters parameters = new LoginIncomeParameters()
            {
                device_name = Environment.MachineName
            };

            // Отправляем запрос
            ApiConnect apiConnect = new ApiConnect(); // Запрос
            apiConnect.RequestUri = "auth/login";
            // Only this request sets IsAuthorization and credentials; the PersistentAction calls
            // leave them at ApiConnect's defaults.
            apiConnect.IsAuthorization = true; // набор параметров для создания строки Basic Authorization
            apiConnect.Username = Setting.GetConnection().api.user_name;
            apiConnect.Password = Setting.GetConnection().api.password;
            apiConnect.RequestObject = parameters; // объект с параметрами
            try
            {
                // Any exception thrown by RunAsync becomes module code 3000 carrying the exception
                // text, so the caller only sees false.
                await apiConnect.RunAsync();
            }
            catch (Exception exp)
            {
                this.ErrorNo = 3000;
                this.ErrorDescription = exp.Message;
                return false;
            }

            // A nonzero ApiConnect code is passed up unchanged. Nothing clears the error fields at
            // the start, so after a successful login they still hold any earlier failure.
            if (apiConnect.ErrorNo != 0)
            {
                this.ErrorNo = apiConnect.ErrorNo;
                this.ErrorDescription = apiConnect.ErrorDescription;
                return false;
            }

            ApiResult apiResult = JsonConvert.DeserializeObject<ApiResult>(apiConnect?.ResponseContent);
            // When ok is true, result holds the login payload and its session_id becomes the
            // current session. When ok is false, result holds an error object, reported under
            // fixed code 2006 with its ToString text rather than its own number.
            if (apiResult.ok)
            {
                // Записываем информацию о сессии в класс
                Session.ID = JsonConvert.DeserializeObject<LoginOutcomeParameters>(apiResult?.result?.ToString()).session_id;

                return true;
            }
            else
            {
                ErrorResult errorResult = JsonConvert.DeserializeObject<ErrorResult>(apiResult?.result?.ToString());

                this.ErrorNo = 2006;
                this.ErrorDescription = errorResult.ToString();

                return false;
            }
        }

        /// <summary>
        /// Продление сессии
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ProlongSession()
        {
            // Проверяем наличие сессии
            if (String.IsNullOrWhiteSpace(Session.ID))
                return false;

            // Продлеваем сессию
            PersistentAction<bool, object> persistentAction = new PersistentAction<bool, object>("auth/prolong");

            // The body sent to auth/prolong is just false, and success is judged by ErrorNo alone,
            // not by the value Act returns.
            bool inobj = false;
            try
            {
                await persistentAction.Act(inobj);
            }
            catch(Exception exp)
            {
                // Both failure paths empty Session.ID, so the next ProlongSession returns false
                // without a request until Auth_Login sets a new one.
                Session.ID = string.Empty;
                this.ErrorNo = 3000;
                this.ErrorDescription = "Во время продления возникла ошибка: "+exp.Message;
                return false;
            }

            if (persistentAction.ErrorNo > 0)
            {
                Session.ID = string.Empty;

                this.ErrorNo = persistentAction.ErrorNo;
                this.ErrorDescription = persistentAction.ErrorDescription;

                return false;
            }

            return true;
        }
    }
}
