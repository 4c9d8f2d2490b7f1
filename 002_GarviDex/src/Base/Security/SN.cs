using GarviDex.Models.SYS;

namespace GarviDex.Base.Security
{
    /// <summary>
    /// The program's serial: FruitPersistent builds it from this machine with the key the desk
    /// check also uses, and keeps it in Setting.app_serial_number.
    /// </summary>
    public static class SN
    {
        public static SN_Model DecryptSN() => FruitPersistent.GetFruit("sahab");
    }
}
