namespace SybeTo.Models.Errors
{
    /// <summary>
    /// Named error codes of the sale form's scale and entry checks; each is one of the codes
    /// Error knows.
    /// </summary>
    public static class ErrorEnum
    {
        public const int prg_hardware_connection_error = 3046;
        public const int prg_value_is_not_a_number = 1010;
        public const int prg_no_record_select = 3013;
        public const int PRG_TERAZI_ALT_ODERE_GORE_SEÇİLENLER = 3041;
        public const int prg_ADET_satirina_gramaj_yazilmaz = 3042;
    }
}
