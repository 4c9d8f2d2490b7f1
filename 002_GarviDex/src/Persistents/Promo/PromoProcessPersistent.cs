/*
 * Pushes promo bonus work queued in the local database to the remote API and records each outcome
 * locally. TryFinishPromoWaitings runs CancelPromoPayment and then Enrollment. Each pass reads
 * pending rows through PromoLocalDbPersistent and calls the remote service once per row. A row is
 * marked done only after the remote side confirms, so rows that fail stay queued for the next run.
 * A failed local read sets ErrorNo and ErrorDescription, raises OnError and ends that pass.
 * Handlers may receive OnFinish more than once in a single run.
 */
using Newtonsoft.Json;
using GarviDex.Models;
using GarviDex.Models.Promo;
using GarviDex.Models.WelvobexHub;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.ExternalPromo;
using System;
using System.Linq;
using System.Threading.Tasks;
using static GarviDex.Persistents.Api.PersistentAction;

namespace GarviDex.Persistents.Promo
{
    class PromoProcessPersistent
    {
        public delegate void OnErrorContainer(int ErrorNo, string ErrorDescription);
        public event OnErrorContainer OnError;

        public delegate void OnFinishContainer();
        public event OnFinishContainer OnFinish;

        /// <summary>
        /// Holds only local-database read failures, and each pass clears it at its start.
        /// </summary>
        public int ErrorNo { get; set; }
        public string ErrorDescription { get; set; }

        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        public void TryFinishPromoWaitings()
        {
            // CancelPromoPayment completes before Enrollment starts, so the two passes do not
            // overlap and its exceptions reach this caller.
            CancelPromoPayment();
            Enrollment();
            OnFinish?.Invoke();
        }

        /// <summary>
        /// For each unsent payment uuid, sends a cancel request; the local row is marked sent when
        /// the remote reports affected rows or returns API error 1009.
        /// </summary>
        private void CancelPromoPayment()
        {
            ClearErrorInfo();

            var localdb = new PromoLocalDbPersistent();

            var list = localdb.GetPromoBonus_PaymentsToCancel();

            if (localdb.ErrorNo > 0)
            {
                ErrorNo = localdb.ErrorNo;
                ErrorDescription = localdb.ErrorDescription;
                OnError?.Invoke(ErrorNo, ErrorDescription);
                return;
            }

            // A null or empty list ends the pass without raising OnFinish.
            if (!System.ArrayOpr.NotNullAndHasLength(list)) return;

            foreach (var uuid in list)
            {
                var persistent = new TcpApiPersistent<Update, PromoBonusCancelPayment>(TCP_url_segment);
                var model = new PromoBonusCancelPayment()
                {
                    uuid = uuid
                };
                var req = JsonConvert.SerializeObject(model);

                // Blocks until the remote call finishes, so uuids are handled one at a time in
                // list order.
                var res = Task.Run(async () => await persistent.ActCashReq(req)).GetAwaiter().GetResult();

                // Errors other than 1009 leave is_sent at 0, so the uuid is tried again on the
                // next run.
                if (persistent.ErrorNo > 0)
                {
                    if (persistent.api_ErrorNo == 1009)
                        localdb.CancelPromoBonusOpr_s(uuid);
                    else
                        new Error(persistent.ErrorNo, persistent.ErrorDescription);
                }
                else
                if (res != null && res.row_affected > 0)
                {
                    localdb.CancelPromoBonusOpr_s(uuid);
                    persistent = null;
                }
            }

            OnFinish?.Invoke();
        }

        /// <summary>
        /// Rows without a uuid still need creating and then performing; rows that already have one
        /// only need performing.
        /// </summary>
        private void Enrollment()
        {
            ClearErrorInfo();

            var localdb = new PromoLocalDbPersistent();

            var list = localdb.GetPromoBonus_EnrollmentsToCreateAndPerform();

            if (localdb.ErrorNo > 0)
            {
                ErrorNo = localdb.ErrorNo;
                ErrorDescription = localdb.ErrorDescription;
                OnError?.Invoke(ErrorNo, ErrorDescription);
                return;
            }

            if (list == null || list.Count <= 0)
            {
                OnFinish?.Invoke();
                return;
            }

            foreach (var ins in list)
            {
                // Example: a status 0 row with no uuid goes to CreateEnrollment, which sets status
                // 1 and then 2; a status 10 row with uuid X goes straight to PerformEnrollment(X,
                // _id).
                if (string.IsNullOrWhiteSpace(ins.uuid))
                {
                    if (CreateEnrollment(ins))
                        continue;
                }
                else
                if (ins.status == 0 || ins.status == 10)
                    PerformEnrollment(ins.uuid, ins._id);
            }

            OnFinish?.Invoke();
        }

        /// <summary>
        /// Returns true only when the remote create yields a new uuid, the local row stores it, and
        /// performing the enrollment also succeeds.
        /// </summary>
        private bool CreateEnrollment(PromoBonusCreateEnrollmentInfo _enrollment)
        {
            var persistent = new PersistentAction<Insert_uuid, PromoBonusCreateEnrollment>(PromoAPIUrlSegment.createEnrollment.ToString());

            var new_model = _enrollment.create_enrollment;
            var crEnrollment = persistent.Act(new_model);

            if (persistent.ErrorNo > 0)
            {
                var error = new Error(persistent.ErrorNo, persistent.ErrorDescription);
                return false;
            }

            if (crEnrollment == null) return false;
            if (crEnrollment.Result == null) return false;
            // The new uuid is required both for the local status update and for the perform call
            // that follows.
            if (string.IsNullOrWhiteSpace(crEnrollment.Result.new_uuid)) return false;

            var localdb = new PromoLocalDbPersistent();

            var rsDB = localdb.CreatedEnrollmentSuccess_PromoBonus(_enrollment._id, crEnrollment.Result.new_uuid);

            if (localdb.ErrorNo > 0)
            {
                var error = new Error(localdb.ErrorNo, localdb.ErrorDescription);
                return false;
            }

            if (!rsDB)
            {
                var error = new Error(3000, "");
                return false;
            }

            // Performs right away with the fresh uuid rather than waiting for the next pass.
            if (!PerformEnrollment(crEnrollment.Result.new_uuid, _enrollment._id)) return false;

            return true;
        }

        /// <summary>
        /// Sends the uuid to the remote perform endpoint and sets the local row, found by _id, to
        /// status 2 only if the remote reports at least one affected row.
        /// </summary>
        private bool PerformEnrollment(string _uuid, string _id)
        {
            var persistent = new PersistentAction<Update, PromoBonusPerformEnrollment>($"{PromoAPIUrlSegment.performEnrollment}");

            var new_model = new PromoBonusPerformEnrollment()
            {
                uuid = _uuid
            };

            var perEnrollment = persistent.Act(new_model);
            if (persistent.ErrorNo > 0)
            {
                var error = new Error(persistent.ErrorNo, persistent.ErrorDescription);
                return false;
            }

            if (perEnrollment == null) return false;
            if (perEnrollment.Result == null) return false;
            // Zero affected rows counts as failure and leaves the local status unchanged for a
            // later retry.
            if (perEnrollment.Result.row_affected <= 0) return false;

            var localdb = new PromoLocalDbPersistent();

            var rsDB = localdb.PerformEnrollment_PromoBonus(_id);

            if (localdb.ErrorNo > 0)
            {
                var error = new Error(localdb.ErrorNo, localdb.ErrorDescription);
                return false;
            }

            if (!rsDB)
            {
                var error = new Error(3000, "");
                return false;
            }

            return true;
        }
    }
}
