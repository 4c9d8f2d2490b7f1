/*
 * Reads and updates two local tables that queue promo bonus work: pending payment cancellations in
 * promo_bonus_opr and pending enrollments in create_promo_bonus_enrollments. Each public method
 * builds its SQL text and passes it to SelectSql or ExecuteSql. Those helpers open a new
 * DBConnection for every call, copy any connection error into ErrorNo and ErrorDescription, and
 * close the connection after it has opened. Callers must read ErrorNo after each call, because
 * both helpers reset it at the start. An enrollment row moves from status 0 or 10 to 1 when it
 * gets a uuid, then to 2 once performed, while a payment row goes from is_sent 0 to 1.
 */
using GarviDex.Connection;
using GarviDex.Models.Promo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static GarviDex.Persistents.Api.PersistentAction;

namespace GarviDex.Persistents.ExternalPromo
{
    class PromoLocalDbPersistent
    {
        /// <summary>
        /// Zero after a call means it succeeded; any other value is copied from DBConnection and
        /// describes the failed step.
        /// </summary>
        public int ErrorNo { get; private set; }
        public string ErrorDescription { get; private set; }

        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. ab'c
        /// becomes ab''c; a null value stays null.
        /// </summary>
        private static string Quote(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns null both on failure and when Select yields no table, so callers tell the two
        /// apart by ErrorNo rather than by the result.
        /// </summary>
        private DataTable SelectSql(string sql)
        {
            ClearErrorInfo();

            DBConnection DBT = new DBConnection();

            if (!DBT.OpenConnection(8))
            {
                this.ErrorNo = DBT.ErrorNo;
                this.ErrorDescription = DBT.ErrorDescription;
                return null;
            }

            DBT.SQL = sql;
            var dt = DBT.Select();

            // Select reports failure through DBT.ErrorNo, so that is checked before the table
            // itself.
            if (DBT.ErrorNo > 0)
            {
                this.ErrorNo = DBT.ErrorNo;
                this.ErrorDescription = DBT.ErrorDescription;
                DBT.CloseConnection(319);
                return null;
            }

            if (dt == null)
            {
                DBT.CloseConnection(0);
                return null;
            }

            DBT.CloseConnection(0);
            return dt;
        }
        /// <summary>
        /// Runs one statement inside its own transaction and returns true only when both Execute
        /// and Commit succeed; every failure path copies the error and closes the connection.
        /// </summary>
        private bool ExecuteSql(string sql)
        {
            ClearErrorInfo();

            DBConnection DBT = new DBConnection();

            if (!DBT.OpenConnection(9))
            {
                this.ErrorNo = DBT.ErrorNo;
                this.ErrorDescription = DBT.ErrorDescription;
                return false;
            }

            if (!DBT.StartTransact())
            {
                this.ErrorNo = DBT.ErrorNo;
                this.ErrorDescription = DBT.ErrorDescription;
                DBT.CloseConnection(320);
                return false;
            }

            DBT.SQL = sql;
            if (!DBT.Execute())
            {
                this.ErrorNo = DBT.ErrorNo;
                this.ErrorDescription = DBT.ErrorDescription;
                // Rolling back before closing keeps a failed statement from leaving partial
                // changes.
                DBT.RollBackTransact();
                DBT.CloseConnection(321);
                return false;
            }

            if (!DBT.CommitTransact())
            {
                this.ErrorNo = DBT.ErrorNo;
                this.ErrorDescription = DBT.ErrorDescription;
                DBT.RollBackTransact();
                DBT.CloseConnection(322);
                return false;
            }

            DBT.CloseConnection(323);
            return true;
        }

        /// <summary>
        /// Returns uuids of payments not yet marked sent: null on error, an empty array when no
        /// rows match.
        /// </summary>
        public string[] GetPromoBonus_PaymentsToCancel()
        {
            var dt = SelectSql("SELECT uuid FROM promo_bonus_opr WHERE is_sent = 0");

            if (this.ErrorNo > 0) return null;
            if (dt == null) return null;

            var list = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(dr.Field<string>("uuid"));
            }

            return list.ToArray();
        }

        /// <summary>
        /// Setting is_sent to 1 drops the row from later GetPromoBonus_PaymentsToCancel results.
        /// </summary>
        public bool CancelPromoBonusOpr_s(string _uuid)
        {
            return ExecuteSql("UPDATE promo_bonus_opr SET is_sent = 1 WHERE uuid = '" + Quote(_uuid) + "'");
        }

        /// <summary>
        /// Loads enrollments still waiting (status 0 or 10) and wraps each create request together
        /// with the row's _id, uuid and status.
        /// </summary>
        public List<PromoBonusCreateEnrollmentInfo> GetPromoBonus_EnrollmentsToCreateAndPerform()
        {
            var dt = SelectSql("SELECT _id, uuid, created_date, status, card_id, promo_id, document_uuid, amount, is_return FROM create_promo_bonus_enrollments WHERE status IN (0, 10)");

            if (this.ErrorNo > 0) return null;
            if (dt == null) return null;

            var list = new List<PromoBonusCreateEnrollmentInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                // Field<T> needs the stored types to match: card_id and promo_id long, amount
                // decimal, is_return short, where any nonzero value becomes true.
                var ins = new PromoBonusCreateEnrollment()
                {
                    card_id = dr.Field<long>("card_id"),
                    promo_id = dr.Field<long>("promo_id"),
                    document_uuid = dr.Field<string>("document_uuid"),
                    amount = dr.Field<decimal>("amount"),
                    is_return = Convert.ToBoolean(dr.Field<short>("is_return")),
                };

                var enrollment = new PromoBonusCreateEnrollmentInfo()
                {
                    create_enrollment = ins,
                    status = dr.Field<int>("status"),
                    _id = dr.Field<string>("_id"),
                    uuid = dr.Field<string>("uuid"),
                };

                list.Add(enrollment);
            }

            return list;
        }

        /// <summary>
        /// Marks the row as created (status 1) and stores the uuid the remote side returned, so the
        /// row can be performed later.
        /// </summary>
        public bool CreatedEnrollmentSuccess_PromoBonus(string _id, string _uuid)
        {
            return ExecuteSql("Update create_promo_bonus_enrollments set status = 1,uuid = '" + Quote(_uuid) + "' where _id = '" + Quote(_id) + "'");
        }

        /// <summary>
        /// Status 2 marks the enrollment as performed.
        /// </summary>
        public bool PerformEnrollment_PromoBonus(string _id)
        {
            return ExecuteSql("Update create_promo_bonus_enrollments set status = 2 where _id = '" + Quote(_id) + "'");
        }
    }
}
