/*
 * Data kinds 1–4; Cheque (3) and Check (4) are distinct values, not aliases.
 */
namespace SybeTo.Models.Promo
{
    public enum Promo3_DataType
    {
        Default = 0
        , Item = 1
        , ItemGroup = 2
        , Cheque = 3
        , Check = 4
    }
}
