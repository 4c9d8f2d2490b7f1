/*
 * One translation record: for a given language id, a variable value is paired with its translated
 * text. It is a plain property bag with no logic.
 */
namespace SybeTo.Models.Retail
{   
    public class Translation
    {
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }

        private long _language_id;

        public long language_id
        {
            get { return _language_id; }
            set { _language_id = value; }
        }
                
        /// <summary>
        /// Both strings have no initializer, so they start as null until assigned.
        /// </summary>
        private string _variable_value;

        public string variable_value
        {
            get { return _variable_value; }
            set { _variable_value = value; }
        }

        private string _translate_value;

        public string translate_value
        {
            get { return _translate_value; }
            set { _translate_value = value; }
        }
    }
}
