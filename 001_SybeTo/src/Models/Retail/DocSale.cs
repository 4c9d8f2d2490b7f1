/*
 * Models a retail sale with its cashier, seller, amounts, loyalty card and promo data. Setting
 * status or is_return also fills the matching display text, status_name or is_return_name, from
 * Languages.GetValue. These texts therefore follow the flags only when the setters run.
 * price_type_id starts from the branch's price type when each object is built.
 */
using SybeTo.Global;
using SybeTo.Models.Promo;

namespace SybeTo.Models.Retail
{
    public class DocSale
    {
        private SaleStatus? _status;
        private bool _is_return;

        public string uuid { get; set; }
        public System.DateTime date { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Has its own public setter, so it can differ from status until status is next assigned.
        /// </summary>
        public string status_name { get; set; }
        public SaleStatus? status
        {
            get { return _status; }
            set
            {
                // Null, or any value outside the six cases below, leaves status_name unchanged
                // while the value is still stored.
                switch (value)
                {
                    case SaleStatus.Opened :
                        this.status_name = Languages.GetValue("pos_sale_status_opened");
                        break;
                    case SaleStatus.Paying :
                        this.status_name = Languages.GetValue("pos_sale_status_paying");
                        break;
                    case SaleStatus.Closed :
                        this.status_name = Languages.GetValue("pos_sale_status_closed");
                        break;
                    case SaleStatus.Delayed :
                        this.status_name = Languages.GetValue("pos_sale_status_delayed");
                        break;
                    case SaleStatus.DelayedPayment :
                        this.status_name = Languages.GetValue("pos_sale_status_delayed_payment");
                        break;
                    case SaleStatus.Canceled :
                        this.status_name = Languages.GetValue("pos_sale_status_canceled");
                        break;
                }

                this._status = value;
            }
        }
        public User cashier { get; set; }
        public User seller { get; set; }
        public string is_return_name { get; set; }
        /// <summary>
        /// The backing field starts false while is_return_name starts null, so a new sale has no
        /// return text until this setter is called.
        /// </summary>
        public bool is_return
        {
            get { return _is_return; }
            set
            {
                if (value)
                    is_return_name = Languages.GetValue("pos_sale_is_return");
                else
                    is_return_name = Languages.GetValue("pos_sale_is_not_return");

                this._is_return = value;
            }
        }

        public RetailReturnReason return_reason { get; set; }
        public string session { get; set; }
        public string session_code { get; set; }
        public long retail_card_id { get; set; }
        public decimal amount { get; set; }
        public decimal amount_without_discount { get; set; }
        public long doc_order_delivery_id { get; set; }
        /// <summary>
        /// True only when doc_order_delivery_id is above zero; for example 0 or -5 gives false.
        /// </summary>
        public bool is_doc_order_delivery { get { return doc_order_delivery_id > 0; } }
        public RetailCard retail_card { get; set; }
        public PromoCardProgram retail_card_promo_program { get; set; }
        public decimal discount_percent { get; set; }
        public decimal promo_balance { get; set; }
        public decimal promo_withdraw { get; set; }
        public decimal promo_new_balance { get; set; }
        /// <summary>
        /// Created with each sale, so this is never null unless something assigns null.
        /// </summary>
        public ExternalPromoData external_promo_data { get; set; } = new ExternalPromoData();
        public bool deleted { get; set; }
        public SyncStatus? sync_status { get; set; }
        /// <summary>
        /// Branch.GetPriceTypeId runs once per new instance, and any later assignment to this
        /// property, such as from a deserializer, replaces that value.
        /// </summary>
        public long price_type_id { get; set; } = SybeTo.Global.Branch.GetPriceTypeId();
        public string price_type_name { get; set; } = "";
        public string terminal_slip { get; set; } = "";
        public RefundInfo refund_info { get; set; }
    }
}
