using GarviDex.Connection;
using GarviDex.Global.Settings;
using GarviDex.Models;
using GarviDex.Models.Sync;
using GarviDex.Persistents.Api;
using GarviDex.Persistents.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent
    {

        public async Task Departments()
        {
            ClearErrorInfo();

            var localDB = new LocalDbPersistent();
            var syncProcess = localDB.Get((int)SyncTable.ctlg_Department);
            if (localDB.ErrorNo > 0)
            {
                ErrorNo = localDB.ErrorNo;
                ErrorDescription = localDB.ErrorDescription;
                return;
            }
            var last_update = syncProcess[0].date;
            var dAct = new PersistentAction<DepartmentSync[]>("department_sync_get");
            var jsonDepartment = new DepartmentSyncGet { last_update = last_update.ConvertToUnixTimestamp() };
            var departments = await dAct.Act(jsonDepartment);

            if (dAct.ErrorNo > 0)
            {
                ErrorNo = 2001;
                ErrorDescription = $"{dAct.ErrorNo}[{dAct.ErrorDescription}]";
                return;
            }
            else if (!departments.NotNullAndHasLength())
            {
                ErrorNo = dAct.ErrorNo;
                ErrorDescription = dAct.ErrorDescription;
                return;
            }

            DBConnection dbc = new DBConnection();
            if (!dbc.OpenConnection())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                return;
            }
            if (!dbc.StartTransact())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                dbc.CloseConnection();
                return;
            }

            foreach (var row in departments)
            {
                var columns = new List<string> {
                    "id",
                    "name",
                    "deleted",
                    "date_ins",
                };
                var values = new List<string> {
                    row.id.ToString(),
                    row.name.Trim().QuotedStr() ?? "",
                    Convert.ToInt32(row.deleted).ToString(),
                    $"'{row.last_update.ConvertFromUnixTimestampLocal().ToString()}'",
                };
                dbc.SQL = $"UPDATE OR INSERT INTO `rg_department` ({string.Join(",", columns)}) VALUES({string.Join(",", values)}) ";
                if (!dbc.Execute())
                {
                    ErrorNo = dbc.ErrorNo;
                    ErrorDescription = dbc.ErrorDescription;
                    dbc.RollBackTransact();
                    if (!dbc.StartTransact())
                    {
                        ErrorNo = dbc.ErrorNo;
                        ErrorDescription = dbc.ErrorDescription;
                        dbc.CloseConnection();
                        return;
                    }
                    dbc.SQL = $"UPDATE `sync_process` SET status = {2} WHERE id={4} ";
                    if (!dbc.Execute())
                    {
                        ErrorNo = dbc.ErrorNo;
                        ErrorDescription = dbc.ErrorDescription;
                        dbc.RollBackTransact();
                        dbc.CloseConnection();
                        return;
                    }
                    if (!dbc.CommitTransact())
                    {
                        ErrorNo = dbc.ErrorNo;
                        ErrorDescription = dbc.ErrorDescription;
                        dbc.RollBackTransact();
                        dbc.CloseConnection();
                        return;
                    }
                    dbc.CloseConnection();
                    return;
                }
            }

            if (syncProcess[0].start_date < 1)
            {
                if (!dbc.CommitTransact())
                {
                    ErrorNo = dbc.ErrorNo;
                    ErrorDescription = dbc.ErrorDescription;
                    dbc.RollBackTransact();
                }
                dbc.CloseConnection();
                return;
            }

            dbc.SQL = $"UPDATE `sync_process` SET status = {1}, `date` = '{syncProcess[0].start_date.ConvertFromUnixTimestampLocal()}' WHERE `id` = {4}";
            if (!dbc.Execute())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                dbc.RollBackTransact();
                dbc.CloseConnection();
                return;
            }
            if (!dbc.CommitTransact())
            {
                ErrorNo = dbc.ErrorNo;
                ErrorDescription = dbc.ErrorDescription;
                dbc.RollBackTransact();
                dbc.CloseConnection();
                return;
            }
            dbc.CloseConnection();
            return;
        }

#if REPEAT_NOT_BUILT // DocCashSession stands fuller in SynchronizationPersistent.cs; that copy is built
        public async Task DocCashSession()
        {
            ClearErrorInfo();

            var dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection();
                return;
            }
            dBConnection.SQL = $"DELETE FROM rg_doc_cash_session_sync";
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }

            var exists = true;
            var syncRes = true;
            do
            {
                if (!dBConnection.StartTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.CloseConnection();
                    return;
                }

                dBConnection.SQL = $"DELETE FROM rg_doc_cash_session_sync";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection();
                    return;
                }

                dBConnection.SQL = $"INSERT INTO rg_doc_cash_session_sync (id,uuid,code,operating_cash_id,start_date,start_user,start_amount,closed,close_amount,debit,credit,close_user,close_date,checksum,date_ins,date_upd) " +
                    $"SELECT rs.id,rs.uuid,rs.code,rs.operating_cash_id,rs.start_date,rs.start_user,rs.start_amount,rs.closed,rs.close_amount,rs.debit,rs.credit,rs.close_user,rs.close_date,rs.checksum,rs.date_ins,rs.date_upd FROM `rg_doc_cash_session` rs WHERE rs.`checksum` IS NOT NULL AND rs.`checksum` <> 0 LIMIT 3000";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection();
                    return;
                }
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection();
                    return;
                }

                dBConnection.SQL = $"SELECT rs.id,rs.uuid,rs.code,rs.operating_cash_id,rs.start_date,rs.start_user,rs.start_amount,rs.closed,rs.close_amount,rs.debit,rs.credit,rs.close_user,rs.close_date,rs.checksum FROM rg_doc_cash_session_sync rs";
                var dataTable = dBConnection.Select();
                if (dBConnection.ErrorNo > 0)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.CloseConnection();
                    return;
                }

                if (dataTable.Rows.Count > 0)
                {
                    List<DocCashSessionSync> rows = new List<DocCashSessionSync>();
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        var row = new DocCashSessionSync
                        {
                            uuid = dataRow.Field<string>("uuid"),
                            code = dataRow.Field<string>("code"),
                            operating_cash_id = dataRow.Field<long>("operating_cash_id"),
                            start_date = dataRow.Field<DateTime>("start_date").ConvertToUnixTimestamp(),
                            start_user = dataRow.Field<long>("start_user"),
                            start_amount = dataRow.Field<decimal>("start_amount"),
                            closed = Convert.ToBoolean(dataRow.Field<Int16>("closed")),
                            close_amount = dataRow.Field<decimal>("close_amount"),
                            debit = dataRow.Field<decimal>("debit"),
                            credit = dataRow.Field<decimal>("credit"),
                            close_user = dataRow.Field<long>("close_user"),
                            close_date = dataRow.Field<DateTime?>("close_date")?.ConvertToUnixTimestamp() ?? 0,
                            checksum = dataRow.Field<int>("checksum"),
                        };

                        rows.Add(row);
                    }

                    if (Setting.cash_server_id < 1)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = "Не определен код розничного магазина";
                        dBConnection.CloseConnection();
                        return;
                    }

                    var postData = new DocCashSessionSyncAdd
                    {
                        cash_server_id = Setting.cash_server_id,
                        data = rows.ToArray()
                    };

                    var dAct = new PersistentAction<Insert>("doc_cash_session_sync_insert");
                    try
                    {
                        await dAct.Act(postData);
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = ex.Message;
                        dBConnection.CloseConnection();
                        return;
                    }

                    if (dAct.ErrorNo == 0)
                    {
                        var uuids = new List<string>();
                        foreach (var row in rows)
                        {
                            uuids.Add($"'{row.uuid?.Replace("'", "''")}'");
                        }

                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection();
                            return;
                        }
                        dBConnection.SQL = $"DELETE FROM rg_doc_cash_session WHERE uuid IN ({string.Join(",", uuids.ToArray())})";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }
                    }
                    else
                    {
                        ErrorNo = dAct.ErrorNo;
                        ErrorDescription = dAct.ErrorDescription;

                        var uuids = new List<string>();
                        foreach (var row in rows)
                        {
                            uuids.Add($"'{row.uuid?.Replace("'", "''")}'");
                        }

                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection();
                            return;
                        }
                        dBConnection.SQL = $"DELETE FROM rg_doc_cash_session_sync WHERE uuid IN ({string.Join(",", uuids.ToArray())})";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }

                        syncRes = false;
                        break;
                    }

                    exists = true;
                }
                else
                {
                    exists = false;
                }
            } while (exists);

            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection();
                return;
            }
            dBConnection.SQL = $"UPDATE `sync_process` SET status = {(syncRes ? 1 : 2)} WHERE id={27}";
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }

            dBConnection.CloseConnection();
            return;
        }
#endif

        public async Task DocRetailPayment()
        {
            ClearErrorInfo();

            var dBConnection = new DBConnection();
            if (!dBConnection.OpenConnection())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                return;
            }
            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection();
                return;
            }
            dBConnection.SQL = $"DELETE FROM rg_doc_retail_payment_sync";
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }

            var exists = true;
            bool syncRes;
            do
            {
                if (!dBConnection.StartTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.CloseConnection();
                    return;
                }

                dBConnection.SQL = $"DELETE FROM rg_doc_retail_payment_sync";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection();
                    return;
                }

                dBConnection.SQL = $"INSERT INTO rg_doc_retail_payment_sync SELECT rs.* FROM `rg_doc_retail_payment` rs WHERE rs.`checksum` IS NOT NULL AND rs.`checksum` <> 0 LIMIT 3000";
                if (!dBConnection.Execute())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection();
                    return;
                }
                if (!dBConnection.CommitTransact())
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.RollBackTransact();
                    dBConnection.CloseConnection();
                    return;
                }

                dBConnection.SQL = $"SELECT rs.id,rs.uuid,rs.document_uuid,rs.sale_date,rs.retail_point_id,rs.department_id," +
                    $"rs.operating_cash_id,rs.payment_method,rs.doc_cash_session_id,rs.debit,rs.credit,rs.return,rs.return_debit," +
                    $"rs.return_credit,rs.payment_uuid,rs.return_payment_uuid,rs.checksum,rs.date_ins,rs.date_upd FROM rg_doc_retail_payment_sync rs";

                var dataTable = dBConnection.Select();
                if (dBConnection.ErrorNo > 0)
                {
                    ErrorNo = dBConnection.ErrorNo;
                    ErrorDescription = dBConnection.ErrorDescription;
                    dBConnection.CloseConnection();
                    return;
                }

                if (dataTable.Rows.Count > 0)
                {
                    List<DocRetailPaymentSync> rows = new List<DocRetailPaymentSync>();
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        var row = new DocRetailPaymentSync
                        {
                            uuid = dataRow.Field<string>("uuid"),
                            document_uuid = dataRow.Field<string>("document_uuid"),
                            sale_date = dataRow.Field<DateTime>("sale_date").ConvertToUnixTimestamp(),
                            retail_point_id = dataRow.Field<long>("retail_point_id"),
                            department_id = dataRow.Field<long>("department_id"),
                            operating_cash_id = dataRow.Field<long>("operating_cash_id"),
                            payment_method = dataRow.Field<long>("payment_method"),
                            doc_cash_session_id = dataRow.Field<long?>("doc_cash_session_id"),
                            payment_uuid = dataRow.Field<string>("payment_uuid"),
                            debit = dataRow.Field<decimal>("debit"),
                            credit = dataRow.Field<decimal?>("credit"),
                            @return = Convert.ToBoolean(dataRow.Field<Int16>("return")),
                            return_debit = dataRow.Field<decimal>("return_debit"),
                            return_credit = dataRow.Field<decimal?>("return_credit"),
                            return_payment_uuid = dataRow.Field<string>("return_payment_uuid"),
                            checksum = dataRow.Field<int>("checksum")
                        };
                        rows.Add(row);
                    }

                    if (Setting.cash_server_id < 1)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = "Не определен код розничного магазина";
                        dBConnection.CloseConnection();
                        return;
                    }

                    var postData = new DocRetailPaymentSyncAdd
                    {
                        cash_server_id = Setting.cash_server_id,
                        data = rows.ToArray()
                    };

                    var dAct = new PersistentAction<Insert>("doc_retail_payment_sync_insert");
                    try
                    {
                        await dAct.Act(postData);
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 3000;
                        ErrorDescription = ex.Message;
                        dBConnection.CloseConnection();
                        return;
                    }

                    if (dAct.ErrorNo == 0)
                    {
                        var uuids = new List<string>();
                        foreach (var row in rows)
                        {
                            uuids.Add($"'{row.uuid?.Replace("'", "''")}'");
                        }

                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection();
                            return;
                        }
                        dBConnection.SQL = $"DELETE FROM rg_doc_retail_payment WHERE uuid IN ({string.Join(",", uuids.ToArray())})";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }
                    }
                    else
                    {
                        ErrorNo = dAct.ErrorNo;
                        ErrorDescription = dAct.ErrorDescription;

                        var uuids = new List<string>();
                        foreach (var row in rows)
                        {
                            uuids.Add($"'{row.uuid?.Replace("'", "''")}'");
                        }

                        if (!dBConnection.StartTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.CloseConnection();
                            return;
                        }
                        dBConnection.SQL = $"DELETE FROM rg_doc_retail_payment_sync WHERE uuid IN ({string.Join(",", uuids.ToArray())})";
                        if (!dBConnection.Execute())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }
                        if (!dBConnection.CommitTransact())
                        {
                            ErrorNo = dBConnection.ErrorNo;
                            ErrorDescription = dBConnection.ErrorDescription;
                            dBConnection.RollBackTransact();
                            dBConnection.CloseConnection();
                            return;
                        }

                        syncRes = false;
                        break;
                    }

                    exists = true;
                    syncRes = dAct.ErrorNo == 0;
                }
                else
                {
                    exists = false;
                    syncRes = true;
                }
            } while (exists);

            if (!dBConnection.StartTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.CloseConnection();
                return;
            }
            dBConnection.SQL = $"UPDATE `sync_process` SET status = {(syncRes ? 1 : 2)} WHERE id={28}";
            if (!dBConnection.Execute())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }
            if (!dBConnection.CommitTransact())
            {
                ErrorNo = dBConnection.ErrorNo;
                ErrorDescription = dBConnection.ErrorDescription;
                dBConnection.RollBackTransact();
                dBConnection.CloseConnection();
                return;
            }

            dBConnection.CloseConnection();
            return;
        }
    }
}
