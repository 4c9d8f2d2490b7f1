/*
 * Holds the message texts that Error's codes resolve to, plus a caption, and maps a code back to
 * the name of its text. GetErrorNameByCode builds an Error, takes its description and finds the
 * string constant of Errors with exactly that value by reflection. So each text here acts as a
 * key, not only as a display string.
 */
using System.Linq;

namespace GarviDex.Models
{
    /// <summary>
    /// Message texts of the error codes that Error resolves; the code ranges follow Error's table.
    /// </summary>
    public static class Errors
    {
        /// <summary>
        /// Matching is exact, so a trailing space or period is part of a text's identity. Editing a
        /// text here without editing Error's table makes that code's name fall back to its number.
        /// </summary>
        public const string WRONG_CREDENTIAL_STR = "Неверный логин или пароль. ";
        public const string AUTHORIZATION_EXPIRED_STR = "Срок авторизации истёк. ";
        public const string TOKEN_EXPIRED_STR = "Срок действия токена истёк. ";
        public const string CURSOR_DATABASE_STR = "Ошибка курсора базы данных.";
        public const string INVALID_FUNTION_PARAMS_STR = "Неверные параметры функции.";
        public const string SQL_QUERY_STR = "Ошибка SQL запроса. ";
        public const string EXCEPTION_ERROR_STR = "Исключение. ";
        public const string INVALID_OPERATION_STR = "Недопустимая операция. ";

        public const string USER_ACCESS_ERROR_STR = "Нет доступа. ";
        public const string NO_DATA_FIELD_STR = "Нет данных в поле. ";
        public const string NULL_VALUE_COLUMNS_STR = "Пустое значение в столбцах. ";
        public const string NEED_UNIQUE_VALUE_STR = "Требуется уникальное значение. ";
        public const string INVALID_EMAIL_OR_PHONE_STR = "Неверный e-mail или телефон.";
        public const string ALREADY_REGISTERED_STR = "Уже зарегистрировано.";
        public const string INACTIVATE_STR = "Не активно. ";
        public const string ALREADY_USED_STR = "Уже использовано.";

        public const string DATABASE_ERROR_STR = "Ошибка базы данных. ";
        public const string REFERENCE_ERROR_STR = "Ошибка ссылки. ";

        public const string NO_RESULT_STR = "Нет результата.";
        public const string NOT_ALLOWED_STR = "Не разрешено.";
        public const string ALREADY_DELETED_STR = "Уже удалено.";
        public const string NOT_ALLOWED_GUEST_STR = "Не разрешено гостю.";
        public const string NOT_ALLOWED_STATUS_STR = "Не разрешено в этом статусе.";

        public const string BLUETOOTH_ERROR_STR = "Ошибка Bluetooth. ";
        public const string INVALID_REFERENCE_STR = "Неверная ссылка. ";
        public const string INVALID_BARCODE_STR = "Неверный штрихкод. ";
        /// <summary>
        /// This differs from NOT_ALLOWED_STR only by ". " against ".". If the two became equal, the
        /// lookup would return whichever field GetFields lists first.
        /// </summary>
        public const string NOT_ALLOWED_DELETE_STR = "Не разрешено. ";
        public const string NOT_SUPPORTED_PAYMENT_STR = "Тип оплаты не поддерживается. ";
        public const string INVALID_PAYMENT_INFORM_STR = "Неверные данные оплаты. ";

        public const string INVALID_AUTH_CODE_STR = "Неверный код авторизации. ";
        public const string PRINTER_ERROR_STR = "Ошибка принтера. ";
        public const string INVALID_AMOUNT_STR = "Неверная сумма. ";

        /// <summary>
        /// A sync download that the service refused; 7000 passes the download's own text through Error unchanged.
        /// </summary>
        public const int SyncDownloadError = 7000;
    }

    /// <summary>
    /// Captions used in error descriptions.
    /// </summary>
    public static class ErrorList
    {
        /// <summary>
        /// This sits in ErrorList, not Errors, so GetErrorNameByCode never returns it.
        /// </summary>
        public const string CAPTION_NO_DATA = "Нет данных";
    }

    /// <summary>
    /// Extension methods on int, so a name reads as code.GetErrorNameByCode().
    /// </summary>
    public static class ErrorCodeExtension
    {
        /// <summary>
        /// The name of the Errors text that Error gives for a code (3000 gives DATABASE_ERROR);
        /// the number itself for a code without one.
        /// </summary>
        public static string GetErrorNameByCode(this int code)
        {
            // The Error is built only to read the description its table gives for this code.
            string text = new Error(code).description;
            // IsLiteral keeps only const fields, and the string check drops the int
            // SyncDownloadError. A null or empty description matches no field.
            var field = typeof(Errors).GetFields().FirstOrDefault(f => f.IsLiteral && f.FieldType == typeof(string)
                                                                       && text != "" && (string)f.GetRawConstantValue() == text);
            // The "_STR" suffix is stripped, so WRONG_CREDENTIAL_STR becomes WRONG_CREDENTIAL.
            // With no match, the code's digits are returned.
            return field != null ? field.Name.Replace("_STR", "") : code.ToString();
        }
    }
}
