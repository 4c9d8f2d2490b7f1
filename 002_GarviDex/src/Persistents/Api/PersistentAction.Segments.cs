using GarviDex.Models.Promo;
using GarviDex.Models.WelvobexHub;

namespace GarviDex.Persistents.Api
{
    /// <summary>
    /// URL pieces of the promo calls, imported statically by the promo persistents.
    /// </summary>
    public static class PersistentAction
    {
        /// <summary>
        /// Shape in which a till's request model is passed on: the model text as it came.
        /// </summary>
        public const string TCP_url_segment_format = "{0}";

        /// <summary>
        /// The cancel payment call, in the "/controller/method" shape the hub forwards.
        /// </summary>
        public static readonly string TCP_url_segment = string.Format("/{0}/{1}", ApiController.PromoBonus, PromoBonusAct.cancelPayment);

        public enum PromoAPIUrlSegment
        {
            createEnrollment = 1,
            performEnrollment
        }
    }
}
