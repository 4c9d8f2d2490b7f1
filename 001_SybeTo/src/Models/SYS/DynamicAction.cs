namespace SybeTo.Models.SYS
{
    /// <summary>
    /// One choice offered by frm_cash_option_select: its id is returned when its button is
    /// pressed, its caption is the translation key of the button text.
    /// </summary>
    public class DynamicAction
    {
        public int id { get; set; }
        public string caption { get; set; }
    }
}
