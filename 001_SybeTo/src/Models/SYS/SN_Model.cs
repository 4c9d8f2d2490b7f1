namespace SybeTo.Models.SYS
{
    /// <summary>
    /// Serial numbers with free key/value details (the bridge holds the same model in its
    /// Models/SYS/DeskCheck.cs).
    /// </summary>
    public class SN_Model
    {
        public string sn { get; set; }
        public string sn2 { get; set; }
        public Key_Value_Pair[] details { get; set; }
    }

    public class Key_Value_Pair
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}
