/*
 * Reads retail customer data as arrays, with GetFavoritePurchases returning
 * RetailCustomer_ItemPurchases items and Get returning RetailCustomer records. Each method builds
 * a TcpApiPersistent typed with its result and request models from the stored base URL and passes
 * the request string through. It then wraps the outcome in a TCPResult.
 */
using GarviDex.Models;
using GarviDex.Models.WelvobexHub;
using GarviDex.Models.RetailCustomers;
using GarviDex.Persistents.Api;
using System;
using System.Threading.Tasks;

namespace GarviDex.Persistents.RetailCustomers
{
    class RetailCustomerPersistent
    {
        private string base_url;
        public RetailCustomerPersistent(string _base_url)
        {
            base_url = _base_url;
        }
        public async Task<TCPResult> GetFavoritePurchases(string request_model_str)
        {
            TcpApiPersistent<RetailCustomer_ItemPurchases[], RetailCustomer_Purchase_Request> dbPersistent = new TcpApiPersistent<RetailCustomer_ItemPurchases[], RetailCustomer_Purchase_Request>(base_url);
            RetailCustomer_ItemPurchases[] result = await dbPersistent.ActCashReq(request_model_str);
            // A positive ErrorNo yields ok set to false with the description text as the result,
            // and any other value returns the array with ok set to true.
            if (dbPersistent.ErrorNo > 0)// error
            {

                Error err = new Error(dbPersistent.ErrorNo, dbPersistent.ErrorDescription);
                return new TCPResult { ok = false, result = dbPersistent.ErrorDescription };
            }
            return new TCPResult { ok = true, result = result, };
        }
        public async Task<TCPResult> Get(string request_model_str)
        {
            // This follows the same pattern as GetFavoritePurchases; only the result and request
            // model types differ.
            TcpApiPersistent<RetailCustomer[], RetailCustomerGet> dbPersistent = new TcpApiPersistent<RetailCustomer[], RetailCustomerGet>(base_url);
            RetailCustomer[] result = await dbPersistent.ActCashReq(request_model_str);
            if (dbPersistent.ErrorNo > 0)// error
            {

                Error err = new Error(dbPersistent.ErrorNo, dbPersistent.ErrorDescription);
                return new TCPResult { ok = false, result = dbPersistent.ErrorDescription };
            }
            return new TCPResult { ok = true, result = result, };
        }
    }
}
