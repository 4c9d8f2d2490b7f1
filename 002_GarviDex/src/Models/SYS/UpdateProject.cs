/*
 * Update targets: Default 0, then App, Db, Pos and SelfPos at 1 to 4.
 */
namespace GarviDex.Models.SYS
{
    public enum UpdateProject
    {
        Default,
        App,
        Db,
        Pos,
        SelfPos
    }
}
