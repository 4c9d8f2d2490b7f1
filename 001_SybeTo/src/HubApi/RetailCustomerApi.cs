/*
 * Sends retail-customer lookups over a shared SignalRClient: a customer search and a query for
 * favorite item purchases. Each method clears the error state, then wraps the caller's request
 * model unchanged in a TcpApiRequest for the RetailCustomer controller and awaits
 * _client.ApiRequest. The reply's result text is then parsed with Json.NET. A failure returns null
 * and records a code and message in the response_error properties, which the next call clears, so
 * read them straight after a null result.
 */
using KqvasCjMUC02gyijgBdH;
using Newtonsoft.Json;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.RetailCustomers;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Threading.Tasks;

namespace SybeTo.HubApi
{
	class RetailCustomerApi
	{
		private int _response_error_code = 0;
		private string _response_error_message = "";
		public int response_error_code {
			get { return _response_error_code; }
			private  set { _response_error_code = value; }
		}
		public string response_error_message {
			get { return _response_error_message; }
			private  set { _response_error_message = value; }
		}
		/// <summary>
		/// Called at the start of both public methods, so the error properties only ever describe
		/// the latest call.
		/// </summary>
		private void reset_message()
		{
			response_error_code = 0;
			response_error_message = "";
		}

		#region Variables
		private SignalRClient _client = null;
		#endregion

		/// <summary>
		/// The constructor stores the reference it receives, so this object shares its connection
		/// with every other user of that same SignalRClient.
		/// </summary>
		public RetailCustomerApi(ref SignalRClient client) 
		{
			_client = client;
		}
		/// <summary>
		/// Give list of customers matching the request.
		/// </summary>
		public async Task<RetailCustomer[]> Get(RetailCustomerGet _request_model)
		{
			reset_message();

			// The method name is built with string.Format from RetailCustomerMethod.Get, and
			// _request_model is sent as the body without change.
			var tcp_request = new TcpApiRequest() {
				controller = ApiController.RetailCustomer,
				method = string.Format(d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1208075959 ^ -1208061477), RetailCustomerMethod.Get),
				model = _request_model
			};

			var result = await _client.ApiRequest(tcp_request);

			// A missing reply, a reply without a payload, and a reply with ok false each give code
			// 5002. In the not-ok case the payload text is used as the message.
			if (result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1658215619 ^ -1658110529);
				return null;
			}
			if (result.result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1210805391 ^ -1210708567);
				return null;
			}
			if (!result.ok) {
				response_error_code = 5002;
				response_error_message = result.result.ToString();
				return null;
			}

			RetailCustomer[] response_model = null;
			try {
				// The payload text must be a JSON array of customers, otherwise deserialization
				// throws and the method returns null.
				response_model = JsonConvert.DeserializeObject<RetailCustomer[]>(result.result.ToString());
			} catch (Exception ex) {
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1787835752)) ^ 1787996756) + ex.Message;
				return null;
			}
			return response_model;
		}
		/// <summary>
		/// Give favorite item purchases of the customers.
		/// </summary>
		public async Task<RetailCustomer_ItemPurchases[]> GetFavoritePurchases(RetailCustomer_Purchase_Request _request_model)
		{
			reset_message();

			// This request is built the same way as Get, with only the method value and the
			// request type changed.
			var tcp_request = new TcpApiRequest() {
				controller = ApiController.RetailCustomer,
				method = string.Format(d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-768863047 >> 1 ^ -384417074), RetailCustomerMethod.GetFavoritePurchases),
				model = _request_model
			};

			var result = await _client.ApiRequest(tcp_request);

			// These are the same three ordered checks as Get. result.result is tested before it is
			// converted with ToString.
			if (result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~-2068414069 ^ 2068570358);
				return null;
			}
			if (result.result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2132145578 >> 6 ^ 33474830);
				return null;
			}
			if (!result.ok) {
				response_error_code = 5002;
				response_error_message = result.result.ToString();
				return null;
			}

			RetailCustomer_ItemPurchases[] response_model = null;
			try {
				// The payload must be a JSON array of RetailCustomer_ItemPurchases entries, and
				// any parse error ends in the catch below.
				response_model = JsonConvert.DeserializeObject<RetailCustomer_ItemPurchases[]>(result.result.ToString());
			} catch (Exception ex) {
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(386623063 >> 4 ^ 24258905) + ex.Message;
				return null;
			}
			return response_model;
		}
	}
}
