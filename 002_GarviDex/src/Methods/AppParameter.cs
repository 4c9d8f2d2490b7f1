using GarviDex.Models.WelvobexHub;

namespace GarviDex.Methods
{
    /// <summary>
    /// API addresses the persistents read by name.
    /// </summary>
    public static class AppParameter
    {
        public static class PromoActionTcp
        {
            public static class ExternalWork
            {
                /// <summary>
                /// The one external promo call that CustomerFind, OperationCreate and OperationCancel share.
                /// </summary>
                public static readonly string url_external = string.Format("/{0}/ExternalWork", ApiController.ExternalPromo);
            }
        }
    }
}
