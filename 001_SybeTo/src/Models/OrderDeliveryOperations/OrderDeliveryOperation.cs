/*
 * Data-transfer shapes for order delivery operations. OrderDeliveryOperation is the full record,
 * with its Item resolved as an object. The other classes are smaller payloads: a query filter, a
 * per-row send, a batched finish under one document, and a return that carries only id, document
 * and quantity.
 */
using SybeTo.Models.Retail;

namespace SybeTo.Models.OrderDeliveryOperations
{
    public class OrderDeliveryOperation
    {
        public long id { get; set; }
        public long document_id { get; set; }
        public Item item { get; set; }
        public decimal quantity { get; set; }
        public decimal quantity_const { get; set; }
        public decimal price { get; set; }
        public decimal vat_value { get; set; }
        public bool _item_found { get; set; }
        public long last_update { get; set; }
    }

    /// <summary>
    /// Filter for fetching operations, either by specific id values or by the owning document_id.
    /// </summary>
    public class OrderDeliveryOperationGet
    {
        public long[] ids { get; set; }
        public long document_id { get; set; }
    }

    /// <summary>
    /// Single-row payload that references the item by item_id instead of embedding an Item object
    /// as OrderDeliveryOperation does.
    /// </summary>
    public class OrderDeliveryOperation_Send
    {
        public long id { get; set; }
        public long document_id { get; set; }
        public long item_id { get; set; }
        public decimal quantity { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// Marks the row for removal within the same payload shape used to add or change it.
        /// </summary>
        public bool deleted { get; set; }
    }

    public class OrderDeliveryOperation_Finish
    {
        public long document_id { get; set; }
        /// <summary>
        /// Each element repeats item, quantity, price, id and deleted, while the document_id is
        /// given once for the whole batch.
        /// </summary>
        public OrderDeliveryOperation_Finish_Data[] data { get; set; }
    }

    public class OrderDeliveryOperation_Finish_Data
    {
        public long item_id { get; set; }
        public decimal quantity { get; set; }
        public decimal price { get; set; }
        public long id { get; set; }
        public bool deleted { get; set; }
    }

    public class OrderDeliveryOperation_SendToReturn
    {
        public long id { get; set; }
        public long document_id { get; set; }
        public decimal quantity { get; set; }
    }
}
