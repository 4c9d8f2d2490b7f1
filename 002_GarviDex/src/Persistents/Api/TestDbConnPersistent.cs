/*
 * Checks that the local database can be reached by opening a DBConnection with argument 1 and
 * closing it again. An open failure yields false, with ErrorNo and ErrorDescription taken from the
 * connection.
 */
using GarviDex.Connection;

namespace GarviDex.Persistents.Api
{
    class TestDbConnPersistent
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

        #region LocalTestConnection
        public bool LocalTestConnection()
        {
            // The fields are reset first, so a true result always leaves ErrorNo at zero and
            // ErrorDescription empty.
            this.ClearErrorInfo();

            DBConnection dbConnect = new DBConnection();

            if (!dbConnect.OpenConnection(1))
            {
                this.ErrorNo = dbConnect.ErrorNo;
                this.ErrorDescription = dbConnect.ErrorDescription;

                return false;
            }

            // The connection is closed with the same argument it was opened with. It is opened
            // only to test the connection and runs no query.
            dbConnect.CloseConnection(1);

            return true;
        }
        #endregion
    }
}
