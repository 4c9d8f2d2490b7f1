/*
 * Left is 0, so an unset value reads as Left.
 */
namespace SybeTo.Models.Retail
{
    public enum ItemImagePositionEnum
    {
        Left = 0
        , Right = 1
    }
}
