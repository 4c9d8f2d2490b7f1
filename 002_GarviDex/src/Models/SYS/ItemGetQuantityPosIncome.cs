/*
 * Carries an item id and a user id as one request; both are plain longs that are 0 when unset.
 */
namespace GarviDex.Models.SYS
{
    public class ItemGetQuantityPosIncome
    {
        long __item_id;
        long __user_id;
        public long item_id { get { return __item_id; } set { __item_id = value; } }
        public long user_id { get { return __user_id; } set { __user_id = value; } }
    }
}
