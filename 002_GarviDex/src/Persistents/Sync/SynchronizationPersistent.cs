using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarviDex.Connection;
 
namespace GarviDex.Persistents.Sync
{
    internal partial class SynchronizationPersistent
    {
        #region Events
 
        public event OnErrorContainer OnError;
        public event OnMessageContainer ShowMessage;
        public event OnFinishContainer OnFinish;
 
        #endregion
 
        #region Properties
 
        /// <summary>
        /// Last failure code. -1 marks a missing or unparsable _sync_proccess entry and -2 a
        /// rejection from the fiscal service; other values are copied from the connection.
        /// </summary>
        private int ErrorNo { get; set; }
 
        private string ErrorDescription { get; set; }
        private long start_date { get; set; }
        private long end_date { get; set; }
 
        #endregion
 
        #region Methods
 
        /// <summary>
        /// Resets the error state to no error. Nothing in this part calls it, so a value from an
        /// earlier step is kept until something overwrites it.
        /// </summary>
        private void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }
        /// <summary>
        /// Runs the outbound sync: opens an exchange record, refreshes the customer, card and
        /// promotion tables, pushes sales, single operations, payments and cash sessions, then
        /// stamps the end time. Each step records its own errors and returns, so a failure never
        /// stops the steps after it. The result is the exchange id from BeginSync, or 0 when that
        /// insert failed.
        /// </summary>
        public async Task<long> GetApiTime()
        {
            long rows = await BeginSync();
 
            await RetailCustomerGroup();
 
            await RetailCustomer();
 
            await RetailCardGroup();

            await RetailCard();

            await RetailReturnReason();

            await PromoCardProgram();

            await PromoCardSetting();
 
            await Promo_ProgramStock();

            await DocRetailSale();

            await RetailOperation();

            await DocRetailPayment();

            await DocCashSession();

            await EndSync();
 
            return rows;
        }
 
        /// <summary>
        /// Pattern used by each mirror step below: select all rows; if the select fails or returns
        /// nothing, leave the table alone; otherwise delete every row and write each selected row
        /// back. An empty result therefore never empties a table. After the _session refresh this
        /// runs the reference tables in a fixed order, items before groups, barcodes, prices,
        /// stock, costs and images. Any reordering should keep dependent tables after the ones they
        /// point to.
        /// </summary>
        private async Task SettingConfiguration()
        {
            var conn = new DBConnection();
            conn.CreateConnection();
 
            conn.SQL = "select * from _session";
            conn.UseSimpleParameter = true;
            conn.AddSimpleParameter("em_id", "1");
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            // The rows were read into the DataSet before the delete, so they survive the
            // DeleteAllTable and are reinserted from memory. UpdateData results are ignored, so a
            // failing row is silently lost.
            conn.DeleteAllTable("_session");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_session", row);
            }
 
            await FirmSettings();
 
            await Language();
 
            await Translation();
 
            await User();
 
            await UserPermission();
 
            await Currency();
 
            await PriceType();
 
            await OperatingCash();
 
            await PaymentType();
 
            await Color();
 
            await Brand();
 
            await Department();
 
            await SizeChart();
 
            await Producer();
 
            await Country();
 
            await Unit();
 
            await TaxVat();
 
            await Item();
 
            await ItemGroup();
 
            await Barcode();
 
            await ItemPrice();
 
            await ItemCurrentQuantity();
 
            await ItemLastCost();
 
            await ItemImage();
        }
 
#if REPEAT_NOT_BUILT // FirmSettings stands fuller in SynchronizationPersistent.FirmSettings.cs (API download); that copy is built
        private async Task FirmSettings()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from s_firm_setting";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("s_firm_setting");
            conn.ClearParameter();
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("s_firm_setting", row);
            }
 
            #endregion
            conn.CloseConnection();
        }
#endif
 
        private async Task Language()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _language";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_language");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_language", row);
            }
 
            #endregion
            conn.CloseConnection();
        }
 
        private async Task Translation()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            // The filter is _id >= the current local max(_id), so only the newest row and any
            // later ones are read. With max 40, rows with _id 40 and up are read; with no rows the
            // fallback is 0.
            conn.SQL = $"select * from _language_translation " +
                       $" where _language_translation._id >= {conn.AddParameter("id_language_translation", "0")}";
            conn.AddParameter("id_language_translation",
                (await conn.GetValueAsync("select max(_id) as max_id from _language_translation", "max_id") as long? ??
                 0).ToString());
            // The query runs once the parameter is set, then the DataSet is read.
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.ClearParameter();
            if (!conn.StartTransact())
            {
                conn.CloseConnection();
                return;
            }
 
            foreach (DataRow row in dataUser.Rows)
            {
                var newConn = new DBConnection();
                newConn.CreateConnection();
                // Every row is forced to _first_lang_id = 2 before it is written back.
                row["_first_lang_id"] = 2;
                conn.SQL = $"select * from _language_translation where _language_translation._id = {conn.AddParameter("_id", row["_id"].ToString())}";
 
                if (! await conn.ExecuteAsync())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    newConn.CloseConnection();
                    return;
                }
                // A row is written only when a row with the same _id already exists, so rows that
                // are not there yet are skipped here.
                if (conn.DataSet.Tables[0].Rows.Count > 0)
                {
                    if (!await newConn.UpdateDataAsync("_language_translation", row))
                    {
                        ErrorNo = newConn.ErrorNo;
                        ErrorDescription = newConn.ErrorDescription;
                        conn.RollBackTransact();
                        conn.CloseConnection(0);
                        newConn.CloseConnection();
                        return;
                    }
                }
                newConn.CloseConnection();
            }
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection();
                return;
            }
            #endregion
            conn.CloseConnection();
        }

        private async Task User()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _user";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_user");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_user", row);
            }
 
            #endregion
            conn.CloseConnection();
        }
 
        private async Task UserPermission()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _user_permission";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_user_permission");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_user_permission", row);
            }
 
            #endregion
            conn.CloseConnection();
        }
 
        private async Task Currency()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from s_currency";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("s_currency");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("s_currency", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
#if REPEAT_NOT_BUILT // PriceType stands fuller in SynchronizationPersistent.PriceTypeAndProducer.cs; that copy is built
        private async Task PriceType()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _watch";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_watch");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_watch", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
#endif

        private async Task OperatingCash()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _cash";
 
            if (await conn.ExecuteAsync() == false)
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_cash");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_cash", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }

        private async Task PaymentType()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _payment_order";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_payment_order");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_payment_order", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }

        private async Task Color()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_color";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_color");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_color", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task Brand()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_brand";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_brand");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_brand", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task Department()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_department";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_department");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_department", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task SizeChart()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_size_chart";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_size_chart");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_size_chart", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
#if REPEAT_NOT_BUILT // Producer stands fuller in SynchronizationPersistent.PriceTypeAndProducer.cs; that copy is built
        private async Task Producer()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_producer";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_producer");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_producer", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
#endif
 
        private async Task Country()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_country";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_country");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_country", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task Unit()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_unit";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_unit");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_unit", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task TaxVat()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from _tax_group";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("_tax_group");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("_tax_group", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task ItemGroup()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_item_group";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_item_group");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_item_group", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task Item()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_item";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_item");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_item", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task Barcode()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_barcode";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_barcode");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_barcode", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task ItemPrice()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_item_price";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_item_price");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_item_price", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task ItemCurrentQuantity()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_store_balance";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_store_balance");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_store_balance", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task ItemLastCost()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_item_last_cost";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_item_last_cost");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_item_last_cost", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        private async Task ItemImage()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_item_picture";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_item_picture");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_item_picture", row);
            }
 
            #endregion
 
            conn.CloseConnection();
        }
 
        /// <summary>
        /// Sets _state to 2 on every _sync_proccess row whose _master_log_id equals the given id,
        /// in its own transaction on the caller's connection. Failures are only recorded in
        /// ErrorNo/ErrorDescription and never raised. The connection is closed on every path, so
        /// callers must not reuse it afterwards.
        /// </summary>
        private void SetErrorToSyncProccess(DBConnection conn, int _sync_table)
        {
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(0);
                return;
            }
 
            conn.SQL = $"update _sync_proccess set _state = {conn.AddParameter("_state", "2")} where _master_log_id = {conn.AddParameter("_master_log_id", _sync_table.ToString())}";
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
 
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
 
            if (!conn.CommitTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
 
            conn.CloseConnection(0);
        }

        private async Task RetailCustomerGroup()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from t_retail_customer_group";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("t_retail_customer_group");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("t_retail_customer_group", row);
            }
 
            #endregion
            conn.CloseConnection();
        }

        private async Task RetailCustomer()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from r_retail_customer";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("r_retail_customer");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("r_retail_customer", row);
            }
 
            #endregion
            conn.CloseConnection();
        }
 
        private async Task RetailCardGroup()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from t_retail_card_group";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("t_retail_card_group");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("t_retail_card_group", row);
            }
 
            #endregion
            conn.CloseConnection();
        }

        private async Task RetailCard()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from t_retail_card";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("t_retail_card");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("t_retail_card", row);
            }
            #endregion
            conn.CloseConnection();
        }
 
        private async Task RetailReturnReason()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from m_retail_return_reason";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("m_retail_return_reason");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("m_retail_return_reason", row);
            }
            #endregion
            conn.CloseConnection();
        }
 
#if REPEAT_NOT_BUILT // PromoCardProgram stands fuller in SynchronizationPersistent.PriceTypeAndProducer.cs; that copy is built
        private async Task PromoCardProgram()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from t_promo_card_program";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("t_promo_card_program");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("t_promo_card_program", row);
            }
            #endregion
            conn.CloseConnection();
        }
#endif
 
        private async Task PromoCardSetting()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = @"select * from t_promocard_setting_client";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.DeleteAllTable("t_promocard_setting_client");
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("t_promocard_setting_client", row);
            }
            #endregion
            conn.CloseConnection();
        }
 
        private async Task Promo_ProgramStock()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            // Only rows with _reserved = 0 are read, deleted and written back; reserved promo
            // stock rows stay as they are.
            conn.SQL = @"select * from t_promo_program_stock where t_promo_program_stock._reserved = 0";
 
            if (!await conn.ExecuteAsync())
            {
                conn.CloseConnection();
                return;
            }
 
            var dataUser = conn.DataSet.Tables[0];
 
            if (dataUser.Rows.Count == 0)
            {
                conn.CloseConnection();
                return;
            }
 
            conn.SQL = "delete from t_promo_program_stock where t_promo_program_stock._reserved = 0";
            await conn.ExecuteAsync();
            conn.ClearParameter();
 
            foreach (DataRow row in dataUser.Rows)
            {
                conn.UpdateData("t_promo_program_stock", row);
            }
            #endregion
            conn.CloseConnection();
        }
 
        /// <summary>
        /// Inserts a new exchange row with end_date null and returns its _id. GetIdentity yields 0
        /// on failure, and then the error fields are filled.
        /// </summary>
        private async Task<long> BeginSync()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            conn.SQL = $@"insert into t_retailsale_exchange ({conn.GetFieldName("t_retailsale_exchange", "end_date")})
values ({conn.AddParameter("end_date", "null")}) returning _id";
 
            var id = conn.GetIdentity();
 
            switch (id)
            {
                case 0:
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.CloseConnection();
                    break;
                default:
                    conn.CloseConnection();
                    break;
            }
            #endregion
            return id;
        }
 
        private async Task<long> EndSync()
        {
            var conn = new DBConnection();
            #region MainWork
 
            conn.CreateConnection();
 
            // The end date goes to the row with the highest _id, which is the one BeginSync
            // created only if no other exchange row was inserted in between. The method always
            // returns 1, even when the update fails.
            conn.SQL = $@"UPDATE t_retailsale_exchange
   SET {conn.GetFieldName("t_retailsale_exchange", "end_date")} = {conn.AddParameter("Now", "Now")}
 WHERE {conn.GetFieldName("t_retailsale_exchange", "_id")} = (select max(_id) from t_retailsale_exchange)";
 
            if (!conn.Execute())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection();
            }
            #endregion
            conn.CloseConnection();
            return 1;
        }
 
        private async Task DocCashSession()
        {
            var conn = new DBConnection();
            conn.CreateConnection();
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(0);
                return;
            }
            conn.SQL = $@"select * from g_doc_cash_session 
                          where g_doc_cash_session._reserved = 0";
            if (!await conn.ExecuteAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
 
            // ToJSON of the whole table becomes the Document, so every unreserved cash session is
            // sent in one request. An empty table is still posted, since there is no row-count
            // check here.
            var row = conn.DataSet.Tables[0].ToJSON();
            var kkmData = new KKMData();
            kkmData.Devoper = new Devoper
            {
 
            };
            kkmData.Document = row;
            using (HttpClientPersistent httpClient = new HttpClientPersistent())
            {
                string response = await httpClient.PostAsyncEx($"{MainStaticClass.KKMHost}/kkm/operation/fiscal_cash_session", kkmData);
                var responseTable = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
 
                // Any non-empty error_code from the fiscal service rolls back and leaves the local
                // table as it was. A response without an error_code key throws
                // KeyNotFoundException from the indexer.
                if (!string.IsNullOrEmpty(responseTable["error_code"]))
                {
                    ErrorNo = -2;
                    ErrorDescription = $"ККM: {responseTable["error_text"]}";
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
                else
                {
                    var tableName = "g_doc_cash_session";
                    var newConn = new DBConnection();
                    newConn.CreateConnection();
 
                    // After the fiscal service accepts, the unreserved rows are deleted on a second
                    // connection and refilled from the rows read earlier. The delete and reinsert
                    // run outside conn's transaction, so rolling back conn cannot restore them.
                    newConn.SQL = $"delete from {tableName} where {tableName}._reserved = 0";
                    await newConn.ExecuteAsync();
 
                    if (conn.DataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drow in conn.DataSet.Tables[0].Rows)
                        {
                            if (!await newConn.UpdateDataAsync(tableName, drow))
                            {
                                ErrorNo = newConn.ErrorNo;
                                ErrorDescription = newConn.ErrorDescription;
                                conn.RollBackTransact();
                                conn.CloseConnection(0);
                                newConn.CloseConnection();
                                return;
                            }
                        }
                    }
                    newConn.CloseConnection();
                }
            }
            if (!await conn.CommitTransactAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection();
                return;
            }
            conn.CloseConnection();
        }
 
        private async Task DocRetailSale()
        {
            var conn = new DBConnection();
            conn.CreateConnection();
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(0);
                return;
            }
            conn.SQL = $@"select * from t_retailsale where t_retailsale._state = 12";
            if (!await conn.ExecuteAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
 
            // This early return skips the rollback; only the connection is closed, leaving the
            // transaction opened above to the connection's close behaviour.
            if (conn.DataSet.Tables[0].Rows.Count == 0)
            {
                conn.CloseConnection(0);
                return;
            }
            var row = conn.DataSet.Tables[0].ToJSON();
            var kkmData = new KKMData();
            kkmData.Devoper = new Devoper
            {
 
            };
            kkmData.Buyers = new Buyers
            {
 
            };
            kkmData.Document = row;
            using (HttpClientPersistent httpClient = new HttpClientPersistent())
            {
                string response = await httpClient.PostAsyncEx($"{MainStaticClass.KKMHost}/kkm/operation/fiscal_retail_sales", kkmData);
                var responseTable = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
 
                if (!string.IsNullOrEmpty(responseTable["error_code"]))
                {
                    ErrorNo = -2;
                    ErrorDescription = $"ККM: {responseTable["error_text"]}";
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
                else
                {
                    var tableName = "t_retailsale";
                    var newConn = new DBConnection();
                    newConn.CreateConnection();
 
                    // Same delete-and-refill as the cash session path: only the state-12 rows are
                    // deleted and the state-12 rows read above are written back.
                    newConn.SQL = $"delete from {tableName} where {tableName}._state = 12";
                    await newConn.ExecuteAsync();
 
                    if (conn.DataSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow drow in conn.DataSet.Tables[0].Rows)
                        {
                            if (!await newConn.UpdateDataAsync(tableName, drow))
                            {
                                ErrorNo = newConn.ErrorNo;
                                ErrorDescription = newConn.ErrorDescription;
                                conn.RollBackTransact();
                                conn.CloseConnection(0);
                                newConn.CloseConnection();
                                return;
                            }
                        }
                    }
                    newConn.CloseConnection();
                }
            }
            if (!await conn.CommitTransactAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection();
                return;
            }
            conn.CloseConnection();
        }

        private async Task RetailOperation()
        {
            var conn = new DBConnection();
            conn.CreateConnection();
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(0);
                return;
            }
            conn.SQL = $@"select * from t_retailsale where t_retailsale._state = 12 and t_retailsale._tags like '%single_operation%' and t_retailsale._reserved = 0";
            if (!await conn.ExecuteAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
            
            if (conn.DataSet.Tables[0].Rows.Count == 0)
            {
                // With no pending single-operation sale, the _sync_proccess entry for master log
                // 54 is still set to state 2 before returning. The same call runs after a
                // successful commit, so state 2 is written both when there is nothing to send and
                // when the send succeeds.
                SetErrorToSyncProccess(conn, 54);
                conn.CloseConnection(0);
                return;
            }
            var row = conn.DataSet.Tables[0].ToJSON();
            // The spec query binds @_id from the JSON built out of the sale rows, so the totals
            // come from the lines of that sale. The connection stays open, as conn is still used
            // further down for rollback, the _reserved update and the commit.
            var getrows = await conn.GetCommand("select sp.total_sum_disc,sp.total_sum_disc_2,sp2.is_weight from t_retailsale_spec as sp left join r_item as sp2 on sp2._id = sp._item_id where sp._master_id = @_id", row);
            // Weight-flag branch: if no spec row has is_weight true, the summed discounts are
            // divided by 100, otherwise by 1000. Example: total_sum_disc 1500 plus
            // total_sum_disc_2 500 gives 2000, so 20 without weighted lines and 2 with one.
            // FirstOrDefaultAsync only checks whether any weighted row exists; a null flag counts
            // as not weighted.
            var totalSumDisc = await getrows.FirstOrDefaultAsync(_ => _.Field<bool?>("is_weight") == true) == null
                ? (await getrows.SumAsync(_ => _.Field<long?>("total_sum_disc") ?? 0) + await getrows.SumAsync(_ => _.Field<long?>("total_sum_disc_2") ?? 0)) / (long?) 100
                : (await getrows.SumAsync(_ => _.Field<long?>("total_sum_disc") ?? 0) + await getrows.SumAsync(_ => _.Field<long?>("total_sum_disc_2") ?? 0)) / (long?) 1000;
 
            var kkmData = new KKMData();
            kkmData.Devoper = new Devoper();
            kkmData.Buyers = new Buyers();
            kkmData.Document = row;
            using (DBConnection retailSaleSpec = new DBConnection())
            {
                retailSaleSpec.CreateConnection();
 
                retailSaleSpec.SQL = $@"select * from t_retailsale_spec where t_retailsale_spec._master_id = {retailSaleSpec.AddParameter("_id", row.Value<string>("_id"))}";
                if (!await retailSaleSpec.ExecuteAsync())
                {
                    ErrorNo = retailSaleSpec.ErrorNo;
                    ErrorDescription = retailSaleSpec.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                if (retailSaleSpec.DataSet.Tables[0].Rows.Count == 0)
                {
                    ErrorNo = retailSaleSpec.ErrorNo;
                    ErrorDescription = retailSaleSpec.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
                // The computed discount is added to the sale document before the lines are
                // attached. An empty spec aborts the send with whatever error the spec connection
                // holds.
                kkmData.Document.Add("DiscountSum", totalSumDisc);
 
                kkmData.Spec = retailSaleSpec.DataSet.Tables[0].ToJSON();
                retailSaleSpec.CloseConnection();
            }
 
            using (DBConnection t_exchange = new DBConnection())
            {
                t_exchange.CreateConnection();
                t_exchange.SQL = "select * from _sync_proccess";
 
                if (!await t_exchange.ExecuteAsync())
                {
                    ErrorNo = t_exchange.ErrorNo;
                    ErrorDescription = t_exchange.ErrorDescription;
 
                    conn.RollBackTransact();
                    conn.CloseConnection();
                    return;
                }
 
                // SingleOrDefault returns null when no row has _master_log_id 54 and throws when
                // more than one does. The matching row supplies the request Id (its _guid) and the
                // Revision (its _id, 0 when null).
                var dataRow = t_exchange.DataSet.Tables[0].AsEnumerable().SingleOrDefault(_ => _.Field<int?>("_master_log_id") == 54);
                t_exchange.CloseConnection();
 
                if (dataRow == default)
                {
                    ErrorNo = -1;
                    ErrorDescription = string.Format(Message.InvalidRecordNotFound, "_master_log_id = 54");
 
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                if (!Guid.TryParse(dataRow.Field<string>("_guid"), out var parseGuid))
                {
                    ErrorNo = -1;
                    ErrorDescription = string.Format(Message.InvalidParse, "_master_log_guid", "Guid");
 
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                kkmData.Token = Variables.TerminalData.ApiKey;
                kkmData.Printer = Variables.TerminalData.KKMSerial;
                kkmData.RetailPoint = Variables.Firm.Guid;
                kkmData.Id = parseGuid;
                kkmData.Revision = dataRow.Field<int?>("_id") ?? 0;
            }
            using (var httpClient = new HttpClientPersistent())
            {
                var responseContent = await httpClient.PostAsyncEx($"{MainStaticClass.KKMHost}/kkm/receipt", kkmData);
                var responseTable = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseContent);
 
                // The receipt call counts as accepted only when some response value contains the
                // text "successfully". Otherwise the first value becomes the error text and the
                // sale stays unmarked.
                if (!responseTable.Values.Any(_ => _.Contains("successfully")))
                {
                    ErrorNo = -2;
                    ErrorDescription = responseTable.Values.First();
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
                // Sets _reserved to 1 on this sale inside the still-open transaction, so the sale
                // drops out of later "_reserved = 0" selections only once the commit succeeds.
                conn.SQL = $@"update t_retailsale set _reserved = {conn.AddParameter("_reserved", "1")}
                                                      where t_retailsale._id = {conn.AddParameter("_id", row.Value<string>("_id"))}";
 
                if (!await conn.ExecuteAsync())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
            }
            if (!await conn.CommitTransactAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
            SetErrorToSyncProccess(conn, 54);
            conn.CloseConnection();
        }
 
#if REPEAT_NOT_BUILT // DocRetailPayment stands fuller in SynchronizationPersistent.DepartmentsAndCashDocs.cs; that copy is built
        private async Task DocRetailPayment()
        {
            var conn = new DBConnection();
            conn.CreateConnection();
            if (!conn.StartTransact())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.CloseConnection(0);
                return;
            }
            conn.SQL = $@"select * from t_retailsale where t_retailsale._state = 12 and t_retailsale._reserved = 0";
            if (!await conn.ExecuteAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
 
            if (conn.DataSet.Tables[0].Rows.Count == 0)
            {
                // Same rule as the single-operation path, but for master log 55: an empty result
                // still sets state 2 on that _sync_proccess entry.
                SetErrorToSyncProccess(conn, 55);
                conn.CloseConnection(0);
                return;
            }
            var row = conn.DataSet.Tables[0].ToJSON();
            var kkmData = new KKMData();
 
            kkmData.Document = new JObject();
            using (DBConnection retailCardConn = new DBConnection())
            {
                retailCardConn.CreateConnection();
 
                // @_retail_card_id and @_retail_customer_id are bound from fields of the sale JSON
                // passed to ExecuteAsync. A sale without a card or customer yields an empty array,
                // not a failure.
                retailCardConn.SQL = $@"select * from t_retail_card where t_retail_card._id = @_retail_card_id";
                if (!await retailCardConn.ExecuteAsync(row))
                {
                    ErrorNo = retailCardConn.ErrorNo;
                    ErrorDescription = retailCardConn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
                kkmData.Document.Add("RetailCard", retailCardConn.DataSet.Tables[0].ToJSON());
                retailCardConn.CloseConnection();
            }
            using (DBConnection retailCustomerConn = new DBConnection())
            {
                retailCustomerConn.CreateConnection();
 
                retailCustomerConn.SQL = $@"select * from r_retail_customer where r_retail_customer._id = @_retail_customer_id";
                if (!await retailCustomerConn.ExecuteAsync(row))
                {
                    ErrorNo = retailCustomerConn.ErrorNo;
                    ErrorDescription = retailCustomerConn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
                kkmData.Document.Add("RetailCustomer", retailCustomerConn.DataSet.Tables[0].ToJSON());
                retailCustomerConn.CloseConnection();
            }
            using (DBConnection retailSaleSpec = new DBConnection())
            {
                retailSaleSpec.CreateConnection();
 
                retailSaleSpec.SQL = $@"select * from t_retailsale_spec where t_retailsale_spec._master_id = {retailSaleSpec.AddParameter("_id", row.Value<string>("_id"))}";
                if (!await retailSaleSpec.ExecuteAsync())
                {
                    ErrorNo = retailSaleSpec.ErrorNo;
                    ErrorDescription = retailSaleSpec.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                if (retailSaleSpec.DataSet.Tables[0].Rows.Count == 0)
                {
                    ErrorNo = retailSaleSpec.ErrorNo;
                    ErrorDescription = retailSaleSpec.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                kkmData.Spec = retailSaleSpec.DataSet.Tables[0].ToJSON();
                retailSaleSpec.CloseConnection();
            }
 
            using (DBConnection t_exchange = new DBConnection())
            {
                t_exchange.CreateConnection();
                t_exchange.SQL = "select * from _sync_proccess";
 
                if (!await t_exchange.ExecuteAsync())
                {
                    ErrorNo = t_exchange.ErrorNo;
                    ErrorDescription = t_exchange.ErrorDescription;
 
                    conn.RollBackTransact();
                    conn.CloseConnection();
                    return;
                }
 
                // Same lookup for master log 55. Here Revision reads _id as a non-nullable int, so
                // a null _id throws instead of falling back to 0.
                var dataRow = t_exchange.DataSet.Tables[0].AsEnumerable().SingleOrDefault(_ => _.Field<int?>("_master_log_id") == 55);
                t_exchange.CloseConnection();
 
                if (dataRow == default)
                {
                    ErrorNo = -1;
                    ErrorDescription = string.Format(Message.InvalidRecordNotFound, "_master_log_id = 55");
 
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                if (!Guid.TryParse(dataRow.Field<string>("_guid"), out var parseGuid))
                {
                    ErrorNo = -1;
                    ErrorDescription = string.Format(Message.InvalidParse, "_master_log_guid", "Guid");
 
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                kkmData.Token = Variables.TerminalData.ApiKey;
                kkmData.Printer = Variables.TerminalData.KKMSerial;
                kkmData.RetailPoint = Variables.Firm.Guid;
                kkmData.Id = parseGuid;
                kkmData.Revision = dataRow.Field<int>("_id");
            }
            using (var httpClient = new HttpClientPersistent())
            {
                var responseContent = await httpClient.PostAsyncEx($"{MainStaticClass.KKMHost}/kkm/receipt", kkmData);
                var responseTable = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseContent);
 
                if (!responseTable.Values.Any(_ => _.Contains("successfully")))
                {
                    ErrorNo = -2;
                    ErrorDescription = responseTable.Values.First();
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
 
                // This is the same reservation step as the single-operation path: the sale is
                // marked sent only after the receipt endpoint reports success.
                conn.SQL = $@"update t_retailsale set _reserved = {conn.AddParameter("_reserved", "1")}
                                                      where t_retailsale._id = {conn.AddParameter("_id", row.Value<string>("_id"))}";
 
                if (!await conn.ExecuteAsync())
                {
                    ErrorNo = conn.ErrorNo;
                    ErrorDescription = conn.ErrorDescription;
                    conn.RollBackTransact();
                    conn.CloseConnection(0);
                    return;
                }
            }
            if (!await conn.CommitTransactAsync())
            {
                ErrorNo = conn.ErrorNo;
                ErrorDescription = conn.ErrorDescription;
                conn.RollBackTransact();
                conn.CloseConnection(0);
                return;
            }
            SetErrorToSyncProccess(conn, 55);
            conn.CloseConnection();
        }
#endif
        #endregion
    }
}
