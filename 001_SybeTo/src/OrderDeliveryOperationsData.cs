/*
 * Sends order delivery operation calls over a shared SignalR client and turns the JSON replies
 * into typed results. Every public method first clears the error state with Reset. It then builds
 * a TcpApiRequest for the OrderDeliveryOperation controller, with the method name taken from the
 * enum, awaits ApiRequest and parses the reply with Json.NET. On failure a method returns null and
 * leaves the details in ErrorCode and Message, so callers must read them before the next call
 * resets them.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;

using SybeTo.Models;
using SybeTo.Models.OrderDeliveryOperations;
using SybeTo.Models.WelvobexHubClient;
using SybeTo.Persistents.SignalRServer;


namespace
	SybeTo.Areas.OrderDeliveryOperations
{
		class OrderDeliveryOperationsData
		{
			/// <summary>
			/// Only a parse exception sets this to 3008; a transport failure leaves it 0, so a null
			/// result with ErrorCode 0 means the request itself failed and Message holds the reply
			/// text.
			/// </summary>
			public int ErrorCode { get; private set; }
			
			public string Message { get; private set; }
			
			
			/// <summary>
			/// Called first in every public method, so ErrorCode and Message describe only the most
			/// recent call.
			/// </summary>
			void Reset()
			{
				
				ErrorCode = 0;
				Message = "";
			}

			/// <summary>
			/// The reference is copied into the field, so later reassigning the caller's variable
			/// does not change the client this instance uses.
			/// </summary>
			public OrderDeliveryOperationsData(ref SignalRClient _signalRClient) 
			{

				Message = "";
				
				
				signalRClient = _signalRClient;
				

			}
			private SignalRClient signalRClient;
			 
			public async Task<OrderDeliveryOperation[]> GetOperations( long _doc_order_delivery_id )
			{
				
				Reset();
				
				var _model = new OrderDeliveryOperationGet
				{
					document_id = _doc_order_delivery_id,
				};
				var tcpRequest = new TcpApiRequest
				{
					controller = ApiController.OrderDeliveryOperation,
					method = OrderDeliveryOprMethod.Get.ToString(),
					model = _model
				};
				
				var sendRequestResult = await signalRClient.ApiRequest(tcpRequest);
				
				// When ok is false the result object is treated as error text, not as JSON.
				if (!sendRequestResult.ok) 
				{
					
					Message = sendRequestResult.result.ToString();
					
					return null;
					
				}
				
				try
				{
					
					// The reply's string form must be a JSON array; for example a reply of "[]"
					// yields an empty array rather than null.
					var get = JsonConvert.DeserializeObject<OrderDeliveryOperation[]>(sendRequestResult.result.ToString());
					
					return get;
					
				}
				catch (Exception e)
				{
					
					ErrorCode = 3008;
					Message = e.Message;
					
					return null;

				}
				
				
			}
			
			/// <summary>
			/// Passes the array as the model unchanged; SendOperationsToReturn and FinishOperations
			/// follow the same steps and differ only in method name and model type.
			/// </summary>
			public async Task<Update> SendOperations( OrderDeliveryOperation_Send[] _operations )
			{
				
				Reset();
				
				
				var tcpRequest = new TcpApiRequest
				{
					controller = ApiController.OrderDeliveryOperation,
					method = OrderDeliveryOprMethod.Send.ToString(),
					model = _operations
				};
				
				var sendRequestResult = await signalRClient.ApiRequest(tcpRequest);
				
				if (!sendRequestResult.ok) 
				{
					
					Message = sendRequestResult.result.ToString();
					
					return null;
					
				}
				
				try
				{
					
					var get = JsonConvert.DeserializeObject<Update>(sendRequestResult.result.ToString());

					return get;
					
				}
				catch (Exception e)
				{
					
					ErrorCode = 3008;
					Message = e.Message;
					
					return null;
					
				}
				
				
			}
			
			public async Task<Update> SendOperationsToReturn( OrderDeliveryOperation_SendToReturn[] _operations )
			{
				
				Reset();
				
				
				var tcpRequest = new TcpApiRequest
				{
					controller = ApiController.OrderDeliveryOperation,
					method = OrderDeliveryOprMethod.SendToReturn.ToString(),
					model = _operations
				};
				
				var sendRequestResult = await signalRClient.ApiRequest(tcpRequest);
				
				if (!sendRequestResult.ok) 
				{
					
					Message = sendRequestResult.result.ToString();
					
					return null;
					
				}
				
				try
				{
					
					var get = JsonConvert.DeserializeObject<Update>(sendRequestResult.result.ToString());
					
					return get;
					
				}
				catch (Exception e)
				{
					
					ErrorCode = 3008;
					Message = e.Message;
					
					return null;

				}
				
				
			}
			
			/// <summary>
			/// Unlike the send methods, this takes a single object rather than an array.
			/// </summary>
			public async Task<Update> FinishOperations( OrderDeliveryOperation_Finish _operations )
			{
				
				Reset();
				
				var tcpRequest = new TcpApiRequest
				{
					controller = ApiController.OrderDeliveryOperation,
					method = OrderDeliveryOprMethod.Finish.ToString(),
					model = _operations
				};
				
				var sendRequestResult = await signalRClient.ApiRequest(tcpRequest);
				
				if (!sendRequestResult.ok) 
				{
					
					Message = sendRequestResult.result.ToString();
					
					return null;
					
				}
				
				try
				{
					
					var get = JsonConvert.DeserializeObject<Update>(sendRequestResult.result.ToString());
					
					return get;
					
				}
				catch (Exception e)
				{
					
					ErrorCode = 3008;
					Message = e.Message;
					
					return null;

				}
				
				
			}
			
		}
}
