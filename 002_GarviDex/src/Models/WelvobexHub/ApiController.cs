/*
 * Serializable selector of API areas numbered 1 to 12, where 0 has no name; adding a member
 * anywhere but the end shifts the numbers of those after it.
 */
using System;

namespace GarviDex.Models.WelvobexHub
{
    [Serializable]
    public enum ApiController
    {
        PaymeGo = 1,
        PromoBonus,
        TcpCashServer,
        Item,
        DocOrderDelivery,
        OrderDeliveryOperation,
        RetailCard,
        DeliveryCourier,
        CheckDesk,
        PaymentSystems,
        RetailCustomer,
        ExternalPromo
    }
}
