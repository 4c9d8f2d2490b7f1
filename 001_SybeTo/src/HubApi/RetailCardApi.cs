/*
 * Sends retail-card calls over a shared SignalRClient and turns the replies into RetailCard models
 * with Json.NET. Each public method first clears the error state, then builds a TcpApiRequest for
 * the RetailCard controller and awaits _client.ApiRequest. A method name is formatted from a
 * RetailCardMethod value for each request. A failure returns null and leaves its details in the
 * response_error properties, so callers should read them after a null result and before the next
 * call clears them. Overlapping calls on one instance write to the same two error fields.
 */
using KqvasCjMUC02gyijgBdH;
using Newtonsoft.Json;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Models.RetailCards;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Threading.Tasks;

namespace SybeTo.HubApi
{
	class RetailCardApi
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
		/// Runs first in every public method, so a value left by an earlier call never describes
		/// the current one.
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
		/// The field keeps the reference passed in at construction, so a later reassignment of the
		/// caller's variable does not change _client.
		/// </summary>
		public RetailCardApi(ref SignalRClient client) 
		{
			_client = client;
		}
		/// <summary>
		/// Fetch a list of cards by search text.
		/// </summary>
		public async Task<RetailCard[]> Get(string search)
		{
			reset_message();

			// The search text is wrapped in a RetailCardGet model, and that model is sent as the
			// request body.
			var method_param = new RetailCardGet() {
				search = search
			};

			var tcp_request = new TcpApiRequest() {
				controller = ApiController.RetailCard,
				method = string.Format(d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1559614136 ^ 1559599658), RetailCardMethod.Get),
				model = method_param
			};

			var result = await _client.ApiRequest(tcp_request);

			// There are three distinct failures and all of them use code 5002: no reply at all, a
			// reply with no result payload, or a reply whose ok flag is false. In the last case
			// the payload text itself becomes the message.
			if (result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-124620027 ^ 262131949 ^ -149996182);
				return null;
			}
			if (result.result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1548024640);
				return null;
			}
			if (!result.ok) {
				response_error_code = 5002;
				response_error_message = result.result.ToString();
				return null;
			}

			RetailCard[] response_model = null;
			try {
				// The payload is turned into text with ToString and parsed as a JSON array. A
				// payload holding a single object rather than an array throws here and ends in the
				// catch.
				response_model = JsonConvert.DeserializeObject<RetailCard[]>(result.result.ToString());
			} catch (Exception ex) {
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603641258) + ex.Message;
				return null;
			}
			return response_model;
		}
		/// <summary>
		/// Add a card with its customer. If something wrong it returns NULL and error is set.
		/// </summary>
		public async Task<RetailCard> AddWithCustomer(RetailCardAddWithCustomer _req)
		{
			reset_message();
			
			// _req is sent unchanged as the model, with no wrapper built as in Get.
			var p = new TcpApiRequest() {
				controller = ApiController.RetailCard,
				method = string.Format(d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1502567410 ^ -1502548836), RetailCardMethod.AddWithCustomer),
				model = _req
			};

			var result = await _client.ApiRequest(p);

			// These are the same null, missing-result and not-ok checks as Get, in the same order.
			// The order matters because result.result must be known to be non-null before ToString
			// is called on it.
			if (result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1834659091 + 271421854) ^ -1563395575);
				return null;
			}
			if (result.result == null) {
				response_error_code = 5002;
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1502567410 ^ -1502463274);
				return null;
			}
			if (!result.ok) {
				response_error_code = 5002;
				response_error_message = result.result.ToString();
				return null;
			}

			RetailCard response_model = null;
			try {
				// This is the same parse as Get, but it expects one RetailCard object instead of
				// an array.
				response_model = JsonConvert.DeserializeObject<RetailCard>(result.result.ToString());
			} catch (Exception ex) {
				response_error_message = d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~469926413 ^ -469769522) + ex.Message;
				return null;
			}
			return response_model;
		}
	}
}
