/*
 * Serializable external promo actions numbered from 1, so a zero value matches no member.
 */
using System;

namespace GarviDex.Models.Promo
{
    [Serializable]
    public enum ExternalPromoAct
    {
        CustomerFind = 1,
        OperationCreate,
        OperationCancel
    }
}
