/*
 * Serializable promo bonus actions numbered 1 to 6, getBalance first and cancelPayment last; 0 has
 * no name.
 */
using System;

namespace GarviDex.Models.Promo
{
    [Serializable]
    public enum PromoBonusAct
    {
        getBalance = 1,
        createPayment,
        performPayment,
        createEnrollment,
        performEnrollment,
        cancelPayment
    }
}
