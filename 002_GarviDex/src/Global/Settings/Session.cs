/*
 * Holds one session identifier in a static field, so every reader in the process sees the last
 * value assigned; it stays null until set.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using GarviDex.Models;
using GarviDex.Models.SYS;

namespace GarviDex.Global.Settings
{
    /// <summary>
    /// Временый метод для хранения данных сессии
    /// </summary>
    class Session
    {
        private static string _id;
        
        public static string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        
    }
}
