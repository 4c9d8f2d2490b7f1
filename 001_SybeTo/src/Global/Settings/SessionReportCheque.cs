/*
 * Keeps the data for one session report in static properties, so all code in the process reads and
 * replaces the same values. It holds two session objects, the sale counters, the sale totals, the
 * payments and the amount. Each setter stores the reference it gets without checking or copying
 * it, and a later assignment replaces it for every reader. HasValues tells whether the collections
 * and the amount have been set.
 */
using SybeTo.Models.Retail;
using System.Collections.Generic;

namespace SybeTo.Global.Settings
{
    public static class SessionReportCheque
    {
        private static CashSessionCurrent __current_session;
        public static CashSessionCurrent _current_session
        {
            get
            {
                return __current_session;
            }
            set
            {
                __current_session = value;
            }
        }

        private static CashSession _session;
        public static CashSession session
        {
            get
            {
                return _session;
            }
            set
            {
                _session = value;
            }
        }

        private static List<SaleCounter> _sales;
        public static List<SaleCounter> sales
        {
            get
            {
                return _sales;
            }
            set
            {
                _sales = value;
            }
        }

        private static List<SaleDetails> _sale_totals;
        public static List<SaleDetails> sale_totals
        {
            get
            {
                return _sale_totals;
            }
            set
            {
                _sale_totals = value;
            }
        }

        private static List<SessionPaymentSale> _payment;
        public static List<SessionPaymentSale> payment
        {
            get
            {
                return _payment;
            }
            set
            {
                _payment = value;
            }
        }

        private static CashOprPaymentAmount _amount;
        public static CashOprPaymentAmount amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }

        /// <summary>
        /// Checks only for null, so empty lists pass: a report with zero sales still counts as
        /// having values. The two session properties are not checked, so true says nothing about
        /// session or _current_session.
        /// </summary>
        public static bool HasValues()
        {
            if (sales == null)
                return false;
            if (sale_totals == null)
                return false;
            if (payment == null)
                return false;
            if (amount == null)
                return false;
            return true;
        }
    }
}
