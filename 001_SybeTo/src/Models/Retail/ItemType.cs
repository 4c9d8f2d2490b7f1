/*
 * Item is 1 and Service 2; zero has no named member.
 */
namespace SybeTo.Models.Retail
{
    public enum ItemType
    {
        Item = 1
        , Service = 2
    }
}
