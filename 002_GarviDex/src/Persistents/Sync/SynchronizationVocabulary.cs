// The constant holders, codes and helpers the sync partials (SynchronizationPersistent.*.cs)
// were written against. They are written here from their callers: API addresses in the shape of
// the other sync calls ("sync/..."), table and column names of the rows the partials write, and
// SQL fragments that make up the statements those partials build. The SQL the partials give
// stays as they give it (some of it is MySQL/SQLite and does not run on Firebird).
using GarviDex.Models.Sync;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace GarviDex.Persistents.Sync
{
    /// <summary>
    /// Pieces of the statements SynchronizationPersistent.BarcodeAndBrand and .TaxVatAndSizeChart build.
    /// </summary>
    internal static class Constants
    {
        /// <summary>Base of the user sync addresses (relative to the API base address).</summary>
        public const string servAddr = "sync";
        public const string delimiter = ",";
        /// <summary>Quote around a date literal.</summary>
        public const string quote = "'";
        public const string insert_barcode = "UPDATE OR INSERT INTO barcode (";
        public const string insert_brand = "UPDATE OR INSERT INTO brand (";
        public const string values = ") VALUES (";
        public const string matching_id = ") MATCHING (id)";
        public const string update_sync_process = "UPDATE sync_process SET ";
        /// <summary>{0} status, {1} table.</summary>
        public const string set_status_id = "status = {0} WHERE table_id = {1}";
        /// <summary>{0} status; followed by set_parse, the date, quote and where_sync_id.</summary>
        public const string update_next_start = "status = {0}";
        public const string set_parse = ", datetimecr = '";
        /// <summary>{0} table.</summary>
        public const string where_sync_id = " WHERE table_id = {0}";
    }

    internal static class Chars
    {
        public const string SP = " ";
        public const string COMMA = ",";
        public const string EQ = " = ";
    }

    /// <summary>Column names of the barcode and brand rows.</summary>
    internal static class Dbo
    {
        public const string id = "id";
        public const string item_id = "item_id";
        public const string value = "value_";
        public const string base_ = "base_";
        public const string name = "name";
        public const string deleted = "deleted";
        public const string updated_at = "updated_at";
    }

    internal static class Request
    {
        public const string barcode_sync = "sync/barcode";
        public const string brand_sync = "sync/brand";
        public const string start_sync_datetime = "sync/start_sync_datetime";
    }

    internal static class Service
    {
        public const string ColorSync = "sync/color";
        public const string CountrySync = "sync/country";
        public const string CurrencySync = "sync/currency";
        public const string DepartmentSync = "sync/department";
    }

    internal static class api_urls
    {
        public const string tax_vat_sync = "sync/tax_vat";
        public const string size_chart_sync = "sync/size_chart";
        public const string setting_configuration_sync = "sync/setting_configuration";
    }

    internal static class ApiName
    {
        public const string GetRetailCardGroup = "sync/retail_card_group";
        public const string GetRetailCard = "sync/retail_card";
        public const string GetPromo_ProgramStock = "sync/promo_program_stock";
    }

    internal static class Config
    {
        public const string HttpRetailCustomerSyncGet = "sync/retail_customer";
        public const string HttpRetailCustomerGroupSyncGet = "sync/retail_customer_group";
    }

    /// <summary>Sync table ids (sync_process.table_id), as SynchronizationPersistent.SyncTable numbers them.</summary>
    internal enum SyncType
    {
        barcode = 10,
        brand = 3
    }

    internal enum SyncProcessType
    {
        FirmSettings = 36
    }

    internal enum SyncProcessData
    {
        retail_card_group = 17,
        retail_card = 18,
        promo_programstock = 34
    }

    internal enum SyncProcessCode
    {
        /// <summary>The "date" state of a process row that was read.</summary>
        Get = 1,
        DepartmentSync = 4
    }

    /// <summary>sync_process.status values (as SynchronizationPersistent.SyncStatus).</summary>
    internal enum UnsyncType
    {
        Synced = 1,
        Failed = 2
    }

    internal enum ESyncDateType
    {
        UTC = 1,
        DateTimeLocal = 2
    }

    /// <summary>Tags passed to OpenConnection/CloseConnection by the department sync.</summary>
    internal enum ConnectionSource
    {
        DepartmentSync = 4
    }

    internal enum DatabaseSource
    {
        Departmentsynchronization = 4
    }

    /// <summary>Statement heads and column names of the retail card group rows (SynchronizationPersistent.RetailCards).</summary>
    internal static class RetailCardGroupSyncDAO
    {
        public const string CU = "UPDATE OR INSERT INTO retail_card_group ";
        public const string DM = "VALUES";
        public const string DP = "UPDATE sync_process SET";
        public const string CS = "WHERE";
        public const string A = "id";
        public const string B = "parent_id";
        public const string D = "name";
        public const string I = "deleted";
        public const string C = "updated_at";
    }

    /// <summary>Statement heads and column names of the retail card rows (SynchronizationPersistent.RetailCards).</summary>
    internal static class RetailCardSyncDAO
    {
        public const string CU = "UPDATE OR INSERT INTO retail_card ";
        public const string DM = "VALUES";
        public const string DP = "UPDATE sync_process SET";
        public const string CS = "WHERE";
        public const string A = "id";
        public const string B = "group_id";
        public const string D = "customer_id";
        public const string I = "barcode_value";
        public const string C = "promo_id";
        public const string E = "unlimited";
        public const string J = "expiry_date";
        public const string K = "enabled";
        public const string M = "deleted";
        public const string Y = "updated_at";
    }

    /// <summary>Statement heads and column names of the promo program stock rows (SynchronizationPersistent.RetailCards).</summary>
    internal static class Promo_ProgramStockSyncDAO
    {
        public const string CU = "UPDATE OR INSERT INTO promo_program_stock ";
        public const string DM = "VALUES";
        public const string DP = "UPDATE sync_process SET";
        public const string CS = "WHERE";
        public const string C = "program_id";
        public const string G = "stock_id";
        public const string A = "deleted";
        public const string I = "updated_at";
        public const string B = "datetimecr";
    }

    /// <summary>The sync_process statement head and columns (SynchronizationPersistent.RetailCards).</summary>
    internal static class LocalDbPersistentDAO
    {
        public const string DY = "UPDATE sync_process SET";
        public const string A = "table_id";
        public const string B = "datetimecr";
    }

    /// <summary>Message formats of the fiscal upload.</summary>
    internal static class Message
    {
        public const string InvalidRecordNotFound = "Запись не найдена: {0}";
        public const string InvalidParse = "Не удалось прочитать {0} как {1}";
    }

    /// <summary>
    /// Request of the fiscal register service the sale and cash session uploads post to
    /// (SynchronizationPersistent.cs).
    /// </summary>
    internal class KKMData
    {
        public Devoper Devoper { get; set; }
        public Buyers Buyers { get; set; }
        public JObject Document { get; set; }
        public JObject Spec { get; set; }
        public string Token { get; set; }
        public string Printer { get; set; }
        public string RetailPoint { get; set; }
        public Guid Id { get; set; }
        public int Revision { get; set; }
    }

    /// <summary>The developer block of a fiscal request; the uploads send it empty.</summary>
    internal class Devoper
    {
    }

    /// <summary>The buyers block of a fiscal request; the uploads send it empty.</summary>
    internal class Buyers
    {
    }

    /// <summary>
    /// Where the fiscal register service is reached, and what this terminal is there. This
    /// program has no fiscal register set up, so they are empty and the uploads to it fail with
    /// the HTTP client's error.
    /// </summary>
    internal static class MainStaticClass
    {
        public static string KKMHost { get; set; } = string.Empty;
    }

    internal static class Variables
    {
        public static class TerminalData
        {
            public static string ApiKey { get; set; } = string.Empty;
            public static string KKMSerial { get; set; } = string.Empty;
        }

        public static class Firm
        {
            public static string Guid { get; set; } = string.Empty;
        }
    }

    /// <summary>
    /// Posts a request as JSON and gives the response body as text.
    /// </summary>
    internal class HttpClientPersistent : IDisposable
    {
        private readonly HttpClient client = new HttpClient();

        public async Task<string> PostAsyncEx(string url, object model)
        {
            using (StringContent content = new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json"))
            using (HttpResponseMessage response = await client.PostAsync(url, content))
                return await response.Content.ReadAsStringAsync();
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }

    /// <summary>Writes an exception to the sync error log file beside the program.</summary>
    internal static class Logger
    {
        public static void WriteFileError(Exception e)
        {
            try
            {
                File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "sync_errors.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {e}{Environment.NewLine}");
            }
            catch (Exception)
            {
            }
        }
    }
}

namespace GarviDex
{
    /// <summary>Message formats of the sync partials.</summary>
    internal static class Language
    {
        /// <summary>{0} error number, {1} description.</summary>
        public const string must_error = "Error: (errno:{0}) {1}";
    }
}

namespace GarviDex.Global
{
    /// <summary>API addresses of the user, unit and translation downloads (SynchronizationPersistent.TranslationsAndUnits).</summary>
    internal static class Tables
    {
        public const string translation = "sync/translation";
        public const string unit = "sync/unit";
        public const string user = "sync/user";
    }

    internal static class ConstantSystem
    {
        public static class Sync
        {
            /// <summary>The sync_process row of the user download.</summary>
            public const int synchro_user = 22;
        }

        public static class SellType
        {
            public const int general = 1;
        }

        public static class Connection
        {
            /// <summary>Tag passed to OpenConnection by the user download.</summary>
            public const int app_connection_synchro = 22;
        }
    }
}

namespace GarviDex.Persistents.Api.Models
{
    /// <summary>Error numbers of the sync steps of SynchronizationPersistent.ItemGroupsAndImages (each step adds its own offset).</summary>
    internal enum ErrorCode
    {
        NoError = 0,
        SyncItemGroupPersistentError = 8100,
        SyncItemImagePersistentError = 8200,
        SyncItemLastCostPersistentError = 8300
    }

    /// <summary>Sync table ids of the steps of SynchronizationPersistent.ItemGroupsAndImages.</summary>
    internal enum SyncProcessFunction
    {
        SyncItemGroup = 11,
        SyncItemImagePersistentError = 35,
        SyncItemLastCostPersistentError = 39
    }
}
