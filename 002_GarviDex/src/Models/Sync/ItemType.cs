/*
 * Item kinds numbered from 1, with Item 1 and Service 2, so a zero value is unnamed.
 */
namespace GarviDex.Models.Sync
{
    public enum ItemType
    {
        Item = 1,
        Service
    }
}
