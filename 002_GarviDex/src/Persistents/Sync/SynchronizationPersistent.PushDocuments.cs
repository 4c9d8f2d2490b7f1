/*
 * Pushes locally stored retail sale documents and their payment rows to a remote API in batches,
 * records the outcome of each push run in the local database, and fetches a sync time window from
 * the API. push_documents and push_documents_payment follow the same sequence, each on its own
 * connection. They run a preparation procedure in its own transaction, then repeatedly read a
 * batch with a get procedure and send it. After each send they set the faux flag on the sent uuids
 * according to the API result, and finally they log the run through push_documents_sync_ins.
 * Errors are reported only through the class's ErrorNo and ErrorDescription, which each public
 * method clears on entry and which later steps can overwrite.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using GarviDex.Global.Settings;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;

namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent
    {
        /// <summary>
        /// Sends sale documents batch by batch. The loop ends when the get procedure returns no
        /// rows, or after the first batch the API rejects. A failed database step or an exception
        /// from the API call returns at once and skips the final logging step.
        /// </summary>
        public async Task push_documents()
        {
            // Clearing first matters because an API rejection sets ErrorNo without returning, so a
            // stale value from an earlier call would otherwise survive a run that finishes
            // normally.
            ClearErrorInfo();

            // One connection serves every step of this method, and each exit path after a
            // successful open closes it.
            Connection.DBConnection db = new Connection.DBConnection();

            // A failed open leaves nothing to close, so this path returns without calling
            // CloseConnection.
            if (!db.OpenConnection(46))
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                return;
            }

            // No transaction has begun when StartTransact fails, so only the connection is closed
            // here, with no rollback.
            if (!db.StartTransact())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.CloseConnection(263);
                return;
            }

            // The preparation procedure runs and commits in its own transaction before any batch
            // is read, so its effect stays even if a later step fails.
            db.SQL = "CALL push_documents_sync_set_faux();";

            if (!db.Execute())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(264);
                return;
            }

            if (!db.CommitTransact())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(265);
                return;
            }

            // hasData drives the loop. sends becomes true only when the API rejects a batch, and
            // it makes the final logging call pass 2 instead of 1.
            bool hasData = true;
            bool sends = false;

            while (hasData)
            {
                db.SQL = "CALL push_documents_sync_get();";

                // The batch is read outside any transaction. Failure is detected through
                // db.ErrorNo rather than a return value, so any positive ErrorNo aborts the run
                // before rows are touched.
                DataTable table = db.Select();

                if (db.ErrorNo > 0)
                {
                    ErrorNo = db.ErrorNo;
                    ErrorDescription = db.ErrorDescription;
                    db.CloseConnection(266);
                    return;
                }

                if (table.Rows.Count > 0)
                {
                    List<DocRetailSaleSync> data = new List<DocRetailSaleSync>();

                    foreach (DataRow row in table.Rows)
                    {
                        // Field<T> on value types such as long, short, decimal and DateTime throws
                        // on a database NULL, so those columns must be non-null in what the
                        // procedure returns. status goes through Convert.ToInt32, so any integral
                        // column type can be cast to RetailSaleStatus. is_return maps 0 to false
                        // and any other value to true.
                        DocRetailSaleSync documentRetailSale = new DocRetailSaleSync()
                        {
                            uuid = row.Field<string>("uuid"),
                            date = UnixTimeStamp.ConvertToUnixTimestamp(row.Field<DateTime>("date")),
                            code = row.Field<string>("code"),
                            status = (RetailSaleStatus)Convert.ToInt32(row.Field<object>("status")),
                            session_uuid = row.Field<string>("session_uuid"),
                            cashier_id = row.Field<long>("cashier_id"),
                            is_return = Convert.ToBoolean(row.Field<short>("is_return")),
                            seller_id = row.Field<long>("seller_id"),
                            return_reason_id = row.Field<long>("return_reason_id"),
                            card_id = row.Field<long>("card_id"),
                            amount = row.Field<decimal>("amount"),
                            qrcodeurl = row.Field<string>("qrcodeurl")
                        };

                        data.Add(documentRetailSale);
                    }

                    // The cash server id is checked only once rows exist, so an invalid id never
                    // blocks a run with nothing to send. When the check fails, the connection
                    // closes and the run is not logged.
                    if (Setting.cash_server_id < 1)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = "Не правильний ідентифікатор каси";
                        db.CloseConnection();
                        return;
                    }

                    DocRetailSaleSyncAdd dataSendObj = new DocRetailSaleSyncAdd();

                    dataSendObj.cash_server_id = Setting.cash_server_id;
                    dataSendObj.data = data.ToArray();

                    // The whole batch goes in one request, wrapped with the cash server id. An
                    // exception from the call becomes error 3000 with the exception message. No
                    // transaction is open at that point, so only the connection is closed.
                    PersistentAction<Insert> act = new PersistentAction<Insert>("push_documents");

                    try
                    {
                        await act.Act(dataSendObj);
                    }
                    catch (Exception e)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = e.Message;
                        db.CloseConnection(266);
                        return;
                    }

                    // On acceptance, every sent uuid gets faux = false in a transaction of its
                    // own, and the loop then calls the get procedure again.
                    if (act.ErrorNo == 0)
                    {
                        List<string> uuids = new List<string>();

                        foreach (DocRetailSaleSync item in data)
                        {
                            // Each uuid becomes a quoted SQL literal, with embedded single quotes
                            // doubled and null treated as empty. For example, abc'd becomes
                            // 'abc''d', and three uuids a, b, c join as 'a','b','c' inside
                            // IN(...).
                            uuids.Add("'" + (item.uuid ?? string.Empty).Replace("'", "''") + "'");
                        }

                        if (!db.StartTransact())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.CloseConnection(267);
                            return;
                        }

                        db.SQL = "UPDATE doc_retail_sale "
                            + "SET faux = false "
                            + "WHERE uuid IN(" + string.Join(",", uuids.ToArray()) + ");";

                        if (!db.Execute())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(268);
                            return;
                        }

                        // A failed commit is followed by a rollback before closing, the same order
                        // used for every transaction in this file.
                        bool comit = db.CommitTransact();

                        if (!comit)
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(269);
                            return;
                        }
                    }
                    else
                    {
                        // The API's error is copied to this object before the database updates. It
                        // stays there when the rest of the method succeeds, so the caller sees the
                        // rejection even though the run is still logged.
                        ErrorNo = act.ErrorNo;
                        ErrorDescription = act.ErrorDescription;

                        List<string> uuids = new List<string>();

                        foreach (DocRetailSaleSync item in data)
                        {
                            uuids.Add("'" + (item.uuid ?? string.Empty).Replace("'", "''") + "'");
                        }

                        if (!db.StartTransact())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.CloseConnection(270);
                            return;
                        }

                        // Rejected documents are set to faux = true, the opposite of the accepted
                        // branch, and the loop stops after this batch instead of retrying it.
                        db.SQL = "UPDATE doc_retail_sale "
                            + "SET faux = true "
                            + "WHERE uuid IN(" + string.Join(",", uuids.ToArray()) + ");";

                        if (!db.Execute())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(271);
                            return;
                        }

                        bool comit = db.CommitTransact();

                        if (!comit)
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(272);
                            return;
                        }

                        // Setting sends before break is what lets the logging step below tell a
                        // rejected run from a completed one.
                        sends = true;

                        break;
                    }
                }
                else
                {
                    // An empty batch is the normal way the loop ends.
                    hasData = false;
                }
            }

            // This logging step runs after both loop exits. The first argument is 2 when a batch
            // was rejected and 1 otherwise. The second is a fixed number specific to each method:
            // 28 here and 30 in the payment method.
            if (!db.StartTransact())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.CloseConnection(273);
                return;
            }

            db.SQL = "CALL push_documents_sync_ins("
                + string.Format("{0}", sends ? 2 : 1)
                + ", "
                + string.Format("{0}", 28)
                + ");";

            if (!db.Execute())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(274);
                return;
            }

            bool commit = db.CommitTransact();

            if (!commit)
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(275);
                return;
            }

            // This line is reached only after the loop ended by an empty batch or a rejection and
            // the log was committed. Every other path returns earlier and closes the connection
            // itself, apart from the failed open.
            db.CloseConnection(276);
        }

        /// <summary>
        /// Same flow as push_documents, applied to rows of doc_retail_payment. It uses its own
        /// preparation and get procedures, the push_documents_payment API action, and 30 as the
        /// second argument of the final logging call.
        /// </summary>
        public async Task push_documents_payment()
        {
            ClearErrorInfo();

            Connection.DBConnection db = new Connection.DBConnection();

            if (!db.OpenConnection(48))
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                return;
            }

            if (!db.StartTransact())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.CloseConnection(291);
                return;
            }

            db.SQL = "CALL push_documents_sync_set_faux_payment();";

            if (!db.Execute())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(292);
                return;
            }

            if (!db.CommitTransact())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(293);
                return;
            }

            // As in push_documents, sends is set only by a rejected batch and picks 2 or 1 for the
            // logging call.
            bool hasData = true;
            bool sends = false;

            while (hasData)
            {
                db.SQL = "CALL push_documents_sync_get_payment();";

                DataTable table = db.Select();

                if (db.ErrorNo > 0)
                {
                    ErrorNo = db.ErrorNo;
                    ErrorDescription = db.ErrorDescription;
                    db.CloseConnection(294);
                    return;
                }

                if (table.Rows.Count > 0)
                {
                    List<DocRetailPaymentSync> data = new List<DocRetailPaymentSync>();

                    foreach (DataRow row in table.Rows)
                    {
                        // has_storno and has_change are read as short and mapped like is_return.
                        // storno_uuid and change_uuid are strings and may be null, while order,
                        // price_type_id and value must be non-null for Field to succeed.
                        DocRetailPaymentSync documentRetailPayment = new DocRetailPaymentSync()
                        {
                            uuid = row.Field<string>("uuid"),
                            has_storno = Convert.ToBoolean(row.Field<short>("has_storno")),
                            document_uuid = row.Field<string>("document_uuid"),
                            order = row.Field<short>("order"),
                            price_type_id = row.Field<long>("price_type_id"),
                            value = row.Field<decimal>("value"),
                            has_change = Convert.ToBoolean(row.Field<short>("has_change")),
                            storno_uuid = row.Field<string>("storno_uuid"),
                            change_uuid = row.Field<string>("change_uuid")
                        };

                        data.Add(documentRetailPayment);
                    }

                    // The cash server id check again runs only when a batch exists, and a failure
                    // skips logging.
                    if (Setting.cash_server_id < 1)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = "Не правильний ідентифікатор каси";
                        db.CloseConnection();
                        return;
                    }

                    DocRetailPaymentSyncAdd dataSendObj = new DocRetailPaymentSyncAdd();

                    dataSendObj.cash_server_id = Setting.cash_server_id;
                    dataSendObj.data = data.ToArray();

                    PersistentAction<Insert> act = new PersistentAction<Insert>("push_documents_payment");

                    try
                    {
                        await act.Act(dataSendObj);
                    }
                    catch (Exception e)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = e.Message;
                        db.CloseConnection(294);
                        return;
                    }

                    // Accepted payments get faux = false and the loop continues. A rejection in
                    // the else branch sets faux = true, keeps the API error and ends the loop.
                    if (act.ErrorNo == 0)
                    {
                        List<string> uuids = new List<string>();

                        foreach (DocRetailPaymentSync item in data)
                        {
                            uuids.Add("'" + (item.uuid ?? string.Empty).Replace("'", "''") + "'");
                        }

                        if (!db.StartTransact())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.CloseConnection(295);
                            return;
                        }

                        db.SQL = "UPDATE doc_retail_payment "
                            + "SET faux = false "
                            + "WHERE uuid IN(" + string.Join(",", uuids.ToArray()) + ");";

                        if (!db.Execute())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(296);
                            return;
                        }

                        bool comit = db.CommitTransact();

                        if (!comit)
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(297);
                            return;
                        }
                    }
                    else
                    {
                        ErrorNo = act.ErrorNo;
                        ErrorDescription = act.ErrorDescription;

                        List<string> uuids = new List<string>();

                        foreach (DocRetailPaymentSync item in data)
                        {
                            uuids.Add("'" + (item.uuid ?? string.Empty).Replace("'", "''") + "'");
                        }

                        if (!db.StartTransact())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.CloseConnection(298);
                            return;
                        }

                        db.SQL = "UPDATE doc_retail_payment "
                            + "SET faux = true "
                            + "WHERE uuid IN(" + string.Join(",", uuids.ToArray()) + ");";

                        if (!db.Execute())
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(299);
                            return;
                        }

                        bool comit = db.CommitTransact();

                        if (!comit)
                        {
                            ErrorNo = db.ErrorNo;
                            ErrorDescription = db.ErrorDescription;
                            db.RollBackTransact();
                            db.CloseConnection(300);
                            return;
                        }

                        sends = true;

                        break;
                    }
                }
                else
                {
                    hasData = false;
                }
            }

            if (!db.StartTransact())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.CloseConnection(301);
                return;
            }

            // Records the payment run with 2 after a rejected batch, else 1, in a transaction of
            // its own.
            db.SQL = "CALL push_documents_sync_ins("
                + string.Format("{0}", sends ? 2 : 1)
                + ", "
                + string.Format("{0}", 30)
                + ");";

            if (!db.Execute())
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(302);
                return;
            }

            bool commit = db.CommitTransact();

            if (!commit)
            {
                ErrorNo = db.ErrorNo;
                ErrorDescription = db.ErrorDescription;
                db.RollBackTransact();
                db.CloseConnection(303);
                return;
            }

            db.CloseConnection(304);
        }

        /// <summary>
        /// Asks the API for a sync time window for this cash server and stores its start_date and
        /// end_date on this object. It returns 1 on success and 0 on failure, with the reason left
        /// in ErrorNo and ErrorDescription.
        /// </summary>
        public async Task<long> shift_sinchro_time_get()
        {
            ClearErrorInfo();

            PersistentAction<EndSyncDatetime> act = new PersistentAction<EndSyncDatetime>("shift_sinchro_time_get");

            // Unlike the push methods, this sends cash_server_id without checking that it is at
            // least 1.
            CashServerOnlyId data = new CashServerOnlyId()
            {
                id = Setting.cash_server_id
            };

            EndSyncDatetime endSync = new EndSyncDatetime();

            // An exception becomes error 3000 with its message. On this path and on the API-error
            // path, start_date and end_date keep their previous values.
            try
            {
                endSync = await act.Act(data);
            }
            catch (Exception e)
            {
                ErrorNo = 3000;
                ErrorDescription = e.Message;
                return 0;
            }

            if (act.ErrorNo != 0)
            {
                ErrorNo = act.ErrorNo;
                ErrorDescription = act.ErrorDescription;
                return 0;
            }

            // These shared fields change only after both the exception check and the API error
            // check have passed.
            start_date = endSync.start_date;
            end_date = endSync.end_date;

            return 1;
        }
    }
}
