/*
 * Two data holders that extend ArcusParams: ArcusResponse keeps every value as a string, and
 * ArcusRequest keeps a currency string plus three int values. Each property only reads or writes
 * its private field, with no parsing, validation or side effect. Callers fill one object and read
 * back what they stored.
 */
namespace Welvobex.Wrappers.Arcus
{
    /// <summary>
    /// Fields start as null until assigned, and every property returns them exactly as they were
    /// set.
    /// </summary>
    public class ArcusResponse : ArcusParams
    {
		/// <summary>
		/// Kept as text, so any numeric or date use of Result_amount, Date or Time needs parsing by
		/// the caller.
		/// </summary>
		private string result_amount;

		//--------------------

		private string pan;

		//--------------------

		private string expiry;

		//--------------------

		private string aid;

		//--------------------

		private string card_type;

		//--------------------

		private string application_label;

		//--------------------

		private string date;

		//--------------------

		private string time;

		//--------------------

		private string terminal_serial_number;

		//--------------------

		private string tvr;

		//--------------------

		private string response_code;

		//--------------------

		private string received_text_message;

		//--------------------

		private string text_message;
		private string cardholder_name;
        private string slip;

        /// <summary>
        /// The setter stores any string, including null or empty, without checks.
        /// </summary>
        public string Result_amount 
		{ 
			get 
			{ 
				return result_amount; 
			} 
			set 
			{ 
				result_amount = value; 
			} 
		}

		//--------------------

		public string Pan 
		{ 
			get 
			{ 
				return pan; 
			} 
			set 
			{ 
				pan = value; 
			} 
		}

		//--------------------

		public string Expiry 
		{ 
			get 
			{ 
				return expiry; 
			} 
			set 
			{ 
				expiry = value; 
			} 
		}

		//--------------------

		public string Aid 
		{ 
			get 
			{ 
				return aid; 
			} 
			set 
			{ 
				aid = value; 
			} 
		}

		//--------------------

		public string Card_type 
		{ 
			get 
			{ 
				return card_type; 
			} 
			set 
			{ 
				card_type = value; 
			} 
		}

		//--------------------

		public string Application_label 
		{ 
			get 
			{ 
				return application_label; 
			} 
			set 
			{ 
				application_label = value; 
			} 
		}

		//--------------------

		public string Date 
		{ 
			get 
			{ 
				return date; 
			} 
			set 
			{ 
				date = value; 
			} 
		}

		//--------------------

		public string Time 
		{ 
			get 
			{ 
				return time; 
			} 
			set 
			{ 
				time = value; 
			} 
		}

		//--------------------

		public string Terminal_serial_number 
		{ 
			get 
			{ 
				return terminal_serial_number; 
			} 
			set 
			{ 
				terminal_serial_number = value; 
			} 
		}

		//--------------------

		public string Tvr 
		{ 
			get 
			{ 
				return tvr; 
			} 
			set 
			{ 
				tvr = value; 
			} 
		}

		//--------------------

		public string Response_code 
		{ 
			get 
			{ 
				return response_code; 
			} 
			set 
			{ 
				response_code = value; 
			} 
		}

		//--------------------

		public string Received_text_message 
		{ 
			get 
			{ 
				return received_text_message; 
			} 
			set 
			{ 
				received_text_message = value; 
			} 
		}

		//--------------------

		public string Text_message 
		{ 
			get 
			{ 
				return text_message; 
			} 
			set 
			{ 
				text_message = value; 
			} 
		}

		//--------------------

		public string Cardholder_name 
		{ 
			get 
			{ 
				return cardholder_name; 
			} 
			set 
			{ 
				cardholder_name = value; 
			} 
		}

		//--------------------

		public string Slip 
		{ 
			get 
			{ 
				return slip; 
			} 
			set 
			{ 
				slip = value; 
			} 
		}
	}
    // ---------------------------------------------------------------------------------


	public class ArcusRequest : ArcusParams
    {
		/// <summary>
		/// Currency starts as null, and the int fields start as 0 until set.
		/// </summary>
		private string currency;

		//--------------------

		private int amount;

		//--------------------

		private int original_amount;
		/// <summary>
		/// Arcus_id is a plain int with no range check, and it is independent of the amount fields.
		/// </summary>
		private int arcus_id;

		public string Currency 
		{ 
			get 
			{ 
				return currency; 
			} 
			set 
			{ 
				currency = value; 
			} 
		}

		//--------------------

		public int Amount 
		{ 
			// The setter accepts any int, including zero and negative values; nothing ties it to
			// Original_amount.
			get 
			{ 
				return amount; 
			} 
			set 
			{ 
				amount = value; 
			} 
		}

		//--------------------

		public int Original_amount 
		{ 
			get 
			{ 
				return original_amount; 
			} 
			set 
			{ 
				original_amount = value; 
			} 
		}

		//--------------------
		public int Arcus_id 
		{ 
			get 
			{ 
				return arcus_id; 
			} 
			set
			{ 
				arcus_id = value; 
			} 
		}


	}
}
