/*
 * Wraps PersistentAction for one typed request to the path given as base_url. It creates a fresh
 * PersistentAction on every Act call and copies that action's error code and text into this
 * object's own error fields.
 */
using System;
using System.Threading.Tasks;
using GarviDex.Connection;
using Newtonsoft.Json;
using GarviDex.Models;

namespace GarviDex.Persistents.Api
{
    internal class TcpApiPersistent<resultModel>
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
        private string base_url;

        #region Конструктор
        public TcpApiPersistent(string _base_url)
        {
            this.base_url = _base_url;
        }
        #endregion
        #region Act
        public async Task<resultModel> Act(object model)
        {
            PersistentAction<resultModel> persistentAction = new PersistentAction<resultModel>(this.base_url);

            // Очищаем информацию о последней ошибке
            this.ClearErrorInfo();

            object inobj = model;
            // Exceptions from the request are not caught here and propagate to the caller.
            resultModel result = await persistentAction.Act(inobj);

            // Only positive codes count as failure here, though PersistentAction.Act flags any
            // nonzero transport code. With a negative code, the default result Act returned is
            // passed straight through with the error fields left clear.
            if (persistentAction.ErrorNo > 0)
            {
                this.ErrorNo = persistentAction.ErrorNo;
                this.ErrorDescription = persistentAction.ErrorDescription;

                return default(resultModel);
            }

            return result;

        }
        #endregion
    }
}
