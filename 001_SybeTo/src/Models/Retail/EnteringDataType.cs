/*
 * Kinds of entered input numbered 0–14 without gaps.
 */
namespace SybeTo.Models.Retail
{
    public enum EnteringDataType
    {
        Barcode = 0
        , Equivalente = Barcode
        , PosValue = Barcode
        , Code = 1
        , Articul = 2
        , Quantity = 3

        , PriceDiscount = 4
        , PercentDiscount = 5
        , RowPercentDiscount = 6

        , CustomerCard = 7

        , CashIncome = 8
        , CashOutcome = 9

        , PriceAllowance = 10
        , PercentAllowance = 11
        , RowPercentAllowance = 12

        , SetSeller = 13

        , Label = 14
    }
}
