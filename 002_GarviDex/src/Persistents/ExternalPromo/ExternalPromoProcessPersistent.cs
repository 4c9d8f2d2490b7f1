/*
 * Holds the error number and description for external promo processing, and exposes error and
 * finish events for subscribers. A call to TryFinishPromoWaitings notifies the finish subscribers.
 */
using GarviDex.Models.ExternalPromo;

namespace GarviDex.Persistents.ExternalPromo
{
    class ExternalPromoProcessPersistent
    {
        public delegate void OnErrorContainer(int ErrorNo, string ErrorDescription);
        public event OnErrorContainer OnError;

        public delegate void OnFinishContainer();
        public event OnFinishContainer OnFinish;

        private int errorNo;
        private string errorDescription;

        public int ErrorNo { get => errorNo; set => errorNo = value; }
        public string ErrorDescription { get => errorDescription; set => errorDescription = value; }

        /// <summary>
        /// Resets the error state to code 0 and an empty description.
        /// </summary>
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        public void TryFinishPromoWaitings()
        {
            // The null check skips raising the event when there are no subscribers.
            if (OnFinish != null)
            {
                OnFinish();
            }
        }
    }
}
