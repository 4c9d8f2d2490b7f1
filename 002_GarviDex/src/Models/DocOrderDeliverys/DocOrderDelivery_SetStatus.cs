/*
 * Pairs a document id with a status that stays null when no status is given.
 */
namespace GarviDex.Models.DocOrderDeliverys
{
    public class DocOrderDelivery_SetStatus
    {
        public long id { get; set; }
        public DocOrderDelivery_StatusEnum? status { get; set; }
    }
}
