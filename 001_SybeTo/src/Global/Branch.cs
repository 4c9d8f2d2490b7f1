using SybeTo.Utils.Helpers;

namespace SybeTo.Global
{
    /// <summary>
    /// The till's session holder: the POS reference (point_info_id of the till's hardware_info
    /// row), its warehouse and order printer, the logged-in user, the machine hash and the open
    /// cash session. The other names the code uses for the same holder (SharedData,
    /// Global.Session, PosSettings, CurrentSession) forward here, so the logged-in user is held once.
    /// </summary>
    public static class Branch
    {
        private static long pos_ref;
        private static string pos_name = "";
        private static long warehouse_id;
        private static long order_printer_id;
        private static long user_id;
        private static string user_name = "";
        private static string language_code = "";
        private static long price_type_id;
        private static string machine_uid;
        private static string cash_session_uuid = "";

        public static long GetPOSRef() { return pos_ref; }
        public static void SetPOSRef(long value) { pos_ref = value; }

        public static string GetPOSName() { return pos_name; }
        public static void SetPOSName(string value) { pos_name = value ?? ""; }

        public static long GetWarehouseId() { return warehouse_id; }
        public static void SetWarehouseId(long value) { warehouse_id = value; }

        public static long GetOrderPrinterId() { return order_printer_id; }
        public static void SetOrderPrinterId(long value) { order_printer_id = value; }

        public static long GetUserId() { return user_id; }
        public static void SetUserId(long value) { user_id = value; }

        public static string GetFullName() { return user_name; }
        public static void SetFullName(string value) { user_name = value ?? ""; }

        public static string GetLanguageCode() { return language_code; }
        public static void SetLanguageCode(string value) { language_code = value ?? ""; }

        /// <summary>
        /// 0 until set: the price type a new sale starts with.
        /// </summary>
        public static long GetPriceTypeId() { return price_type_id; }
        public static void SetPriceTypeId(long value) { price_type_id = value; }

        /// <summary>
        /// The machine hash that identifies the till in hardware_info; computed once. Where the
        /// platform has no WMI (Mono), the hash is made of the same parts without the WMI
        /// processor line.
        /// </summary>
        public static string GetMachineUID()
        {
            if (machine_uid == null)
            {
                try
                {
                    machine_uid = HardwareProperties.GetHardwareHash();
                }
                catch (System.NotImplementedException)
                {
                    machine_uid = System.StringExtension.MD5Hash(System.Environment.ProcessorCount.ToString() + "/" + System.Environment.Is64BitOperatingSystem + "/" + System.Environment.Is64BitProcess + "/" + System.Environment.MachineName + "/", "");
                }
            }
            return machine_uid;
        }

        public static string GetCashSessionUuid() { return cash_session_uuid; }
        public static void SetCashSessionUuid(string value) { cash_session_uuid = value ?? ""; }
    }

    /// <summary>
    /// The session holder under the name the Firebird partials of PersistentRetail use.
    /// </summary>
    public static class Session
    {
        public static long CashRegisterId => Branch.GetPOSRef();
        public static long counter_code => Branch.GetPOSRef();
        public static long AdminId => Branch.GetUserId();
        public static long PriceTypeId => Branch.GetPriceTypeId();

        /// <summary>
        /// The value list for the day, seance, time and description columns of an operating_cash
        /// row: today, the till, now and an empty description.
        /// </summary>
        public static string RegimeSQLValues => "CURRENT_DATE," + Branch.GetPOSRef().ToString(System.Globalization.CultureInfo.InvariantCulture) + ",CURRENT_TIME,''";
    }

    /// <summary>
    /// The session holder as an instance, under the name the Oracle partial uses.
    /// </summary>
    public sealed class CurrentSession
    {
        public static readonly CurrentSession Instance = new CurrentSession();
        private CurrentSession() { }
        public long GetPosId() => Branch.GetPOSRef();
        public long GetUserId() => Branch.GetUserId();
    }
}

namespace SybeTo
{
    /// <summary>
    /// The till's POS reference under the name the sale form uses for the fiscal register.
    /// </summary>
    public static class DeviceManager
    {
        public static long GetPosId() => Global.Branch.GetPOSRef();
    }

    /// <summary>
    /// The till settings under the name the sale partials and forms use.
    /// </summary>
    public static class PosSettings
    {
        public static long GetOperatingCashId() => Global.Branch.GetPOSRef();
        public static long GetDefaultStorageId() => Global.Branch.GetWarehouseId();
        public static long GetParkName() => Global.Branch.GetPOSRef();
    }

    /// <summary>
    /// The till's POS reference under the name the payment form uses.
    /// </summary>
    public static class AppInfo
    {
        public static long GetPOSNO() => Global.Branch.GetPOSRef();
    }

    /// <summary>
    /// The logged-in user under the name the item quantity form uses.
    /// </summary>
    public static class UserSession
    {
        public static long GetCurrentUserId() => Global.Branch.GetUserId();
    }

    /// <summary>
    /// The till's operating cash under the name the payment form uses.
    /// </summary>
    public static class Cashs
    {
        public static class CurrentCash
        {
            public static long GetCurrentOperatingCashIdOrDefault() => Global.Branch.GetPOSRef();
        }
    }

    /// <summary>
    /// Fixed values of the delivery-order cheque: the plain (default) price type is 0.
    /// </summary>
    public static class UnDocumentedOptions
    {
        public const long plain_price_type = 0;
    }

    /// <summary>
    /// The session holder under the name the cash-box partial uses.
    /// </summary>
    public static class SharedData
    {
        public static long user_id { get => Global.Branch.GetUserId(); set => Global.Branch.SetUserId(value); }
        public static long current_point_id { get => Global.Branch.GetPOSRef(); set => Global.Branch.SetPOSRef(value); }
        public static long current_warehouse_id { get => Global.Branch.GetWarehouseId(); set => Global.Branch.SetWarehouseId(value); }
        public static long current_order_printer_id { get => Global.Branch.GetOrderPrinterId(); set => Global.Branch.SetOrderPrinterId(value); }
    }
}

namespace SybeTo.Persistents.CashShift
{
    /// <summary>
    /// The current cash shift of the till under the name the delivery-order client uses.
    /// </summary>
    public static class CashShiftSimple
    {
        public static CurrentCashShift GetCurrentCashShift() => new CurrentCashShift();
    }

    public class CurrentCashShift
    {
        public long operating_cash_id => Global.Branch.GetPOSRef();
    }
}
