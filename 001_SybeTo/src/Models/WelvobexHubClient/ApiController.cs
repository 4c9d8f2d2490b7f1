/*
 * Controller ids 1–12 without gaps; there is no zero member, so an unset value names no
 * controller.
 */
namespace SybeTo.Models.WelvobexHubClient
{
    public enum ApiController
    {
        PaymeGo = 1
        , PromoBonus = 2
        , TcpCashServer = 3
        , Item = 4
        , DocOrderDelivery = 5
        , OrderDeliveryOperation = 6
        , RetailCard = 7
        , DeliveryCourier = 8
        , CheckDesk = 9
        , PaymentSystems = 10
        , RetailCustomer = 11
        , ExternalPromo = 12
    }
}
