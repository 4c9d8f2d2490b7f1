/*
 * Actions numbered 1–3 with no zero member, so an unset value matches none.
 */
namespace SybeTo.Models.Promo
{
    public enum ExternalPromoAct
    {
          CustomerFind = 1
        , OperationCreate = 2
        , OperationCancel = 3
    }
}
