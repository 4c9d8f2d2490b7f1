namespace GarviDex.Models.WelvobexHub
{
    /// <summary>
    /// Till states under the names the update check uses: a till locked by LockGUI reports IsBlocking.
    /// </summary>
    public static class Status
    {
        public const ClientStatus OperatingLock = ClientStatus.IsBlocking;
    }
}
