using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.SYS;

namespace SybeTo.Classes
{
    /// <summary>
    /// Steps of the start that a window opened on its own needs before it reads the local
    /// database.
    /// </summary>
    public static class Startup_Sequence
    {
        /// <summary>
        /// Reads the local database's connection settings from their encrypted file when they are
        /// not loaded yet (as Launcher.Program does at the start); false when there are none.
        /// </summary>
        public static bool InitializeLocalDB()
        {
            if (Setting.connection == null)
                Setting.connection = IOwithEncrypt<ConnectionSettingModel>.Read(Setting.path_connection, true);
            return Setting.connection != null;
        }
    }
}
