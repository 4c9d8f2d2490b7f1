/*
 * Reads and writes the point-of-sale tables for the current cash register: the operating cash
 * ledger, per-user permissions, the quick-access item grid and its groups, and the currency and
 * price-type reference data. Each write method runs on a fresh Persistent in the same order:
 * connect, begin a transaction, add one command, execute, commit, disconnect. On failure it copies
 * ErrorNo and ErrorDescription from that connection and returns false, -1 or null. Read methods
 * either open their own Persistent or call the inherited GetDataTable, and check ErrorNo before
 * using the table. Filters read CashRegisterId, AdminId and PriceTypeId from Global.Session at
 * call time.
 */
using System.Data;
using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Sums VALUE over the operating_cash rows whose seance equals the session's
        /// CashRegisterId, counting NULL values as zero. It returns 0 both for a true zero balance
        /// and on any failure, so callers must read ErrorNo to tell the two apart.
        /// </summary>
        public decimal GetCashBalance()
        {
            // Clears earlier error state so that a stale ErrorNo does not make this call look
            // failed.
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return 0;
            }
            p.AddCommand("SELECT sum(coalesce(\"VALUE\", 0)) as balance FROM operating_cash WHERE seance = " + string.Format("{0}", Global.Session.CashRegisterId));
            DataTable odb = p.GetDataTable();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Disconnect();
                return 0;
            }
            // An aggregate query normally yields exactly one row, so zero rows gets its own error
            // code; ErrorDescription stays as cleared.
            if (odb.Rows.Count < 1)
            {
                ErrorNo = (int)GlobalErrorEnumList.EmptyCashBalance;
                p.Disconnect();
                return 0;
            }
            // When nothing matched, SUM returns NULL in that single row, which counts as zero.
            p.Disconnect();
            return odb.Rows[0].Field<decimal?>("balance") ?? 0;
        }
        /// <summary>
        /// Records one cash movement of a positive amount and returns true only after the commit
        /// succeeds. For the Out type the amount is first checked against GetCashBalance. For
        /// example, with a balance of 100, a value of 150 fails with CashBalanceIsLow, while
        /// exactly 100 passes because only a strictly larger value is refused.
        /// </summary>
        public bool AddCashOperations(Int64 payment_type_id, Int64 type_id, decimal value)
        {
            GlobalErrorClear();
            // Zero and negative amounts are refused before any connection opens. The direction of
            // the movement comes from type_id, not from the sign.
            if (value <= 0)
            {
                ErrorNo = (int)GlobalErrorEnumList.PleaseAddValue;
                ErrorDescription = GlobalErrorEnumList.PleaseAddValue.ToString();
                return false;
            }
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return false;
            }
            if (type_id == (Int64)CashOperationTypeEnum.Out)
            {
                // GetCashBalance opens its own connection and clears errors itself, so its ErrorNo
                // replaces any value set here. The check below depends on that.
                decimal balance = GetCashBalance();
                if (ErrorNo > 0)
                {
                    return false;
                }
                // Equal amounts pass, so an Out movement may bring the balance down to zero.
                if (value > balance)
                {
                    ErrorNo = (int)GlobalErrorEnumList.CashBalanceIsLow;
                    p.Disconnect();
                    return false;
                }
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Disconnect();
                return false;
            }
            // The three explicit values fill payment_type_id, VALUE and type_id. The session's
            // RegimeSQLValues fragment must therefore supply the four leading columns DAY, seance,
            // TIME and description, in that order, for the insert to line up.
            p.AddCommand(
                "INSERT INTO operating_cash (\"DAY\", seance, \"TIME\", description, payment_type_id, \"VALUE\", type_id)" +
                " VALUES(" +
                Global.Session.RegimeSQLValues +
                "," +
                string.Format("{0}", payment_type_id) +
                "," +
                value.ToSQLString() +
                "," +
                string.Format("{0}", type_id) +
                ")"
            );
            p.ExecuteNonCommand();
            if (p.ErrorNo != 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return false;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return false;
            }
            p.Disconnect();
            return true;
        }
        /// <summary>
        /// Grants access only when exactly one admin_user_permissions row links the session's
        /// AdminId to the given permission. Zero or duplicate rows set AccessDenied. If the query
        /// fails or gives a null table, it returns false and keeps whatever ErrorNo GetDataTable
        /// left.
        /// </summary>
        public bool CheckPermission(PermissionEnum permission)
        {
            DataTable odb = GetDataTable("SELECT * FROM admin_user_permissions WHERE admin_user_id = " + string.Format("{0}", Global.Session.AdminId) + string.Format(" AND permission_id = {0}", (int)permission));
            if (ErrorNo > 0)
            {
                return false;
            }
            if (odb == null)
            {
                return false;
            }
            if (odb.Rows.Count != 1)
            {
                ErrorNo = (int)GlobalErrorEnumList.AccessDenied;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the quick-item list for the current register and one group. A group id of zero or
        /// less selects ungrouped items: those whose GROUP_ID is NULL or 0, or points to a group
        /// missing from FAST_ITEM_GROUPS. PRICE includes VAT, so ITEM_PRICE 100 with VAT 20 gives
        /// 100 + 100*20/100 = 120, and a NULL VAT adds nothing. The plain JOIN is an inner join, so
        /// an item without a price row of price_type_id is left out. The default type 0 matches
        /// only TYPE_ID 0.
        /// </summary>
        public FastItem[] GetFastItems(long _group_id, long price_type_id = 0, bool include_image = false)
        {
            string group_filter = "";
            if (_group_id <= 0)
            {
                group_filter = "(COALESCE(GROUP_ID,0)=0 OR GROUP_ID NOT IN (SELECT ID FROM FAST_ITEM_GROUPS))";
            }
            else
            {
                group_filter = string.Format("GROUP_ID = {0}", _group_id);
            }
            // ITEM_IMAGE is selected only when include_image is set, and the loop reads that
            // column only under the same flag, so the two must stay in step.
            DataTable odb = GetDataTable("SELECT FHI.ID" +
                ",FHI.ITEM_ID" +
                (include_image ? ",ST_ITEMS.ITEM_IMAGE" : "")+
                ",ST_ITEMS.ITEM_CODE" +
                ",ST_ITEMS.ITEM_NAME" +
                ",ST_ITEMS.ITEM_ARTICUL" +
                ",FAVOURITE" +
                ",GROUP_ID" +
                ",ST_ITEMS.OPERATING_CASH_ID" +
                ",ST_ITEMS_PRICE.ITEM_PRICE+(ST_ITEMS_PRICE.ITEM_PRICE*COALESCE(ST_ITEMS_PRICE.VAT,0)/100) as PRICE" +
                " FROM FAST_ITEM_HEADER FHI" +
                " INNER JOIN ST_ITEMS ON ST_ITEMS.ID=FHI.ITEM_ID" +
                " JOIN ST_ITEMS_PRICE ON ST_ITEMS_PRICE.ITEM_ID=ST_ITEMS.ID" +
                string.Format(" AND ST_ITEMS_PRICE.TYPE_ID = {0}", price_type_id) +
                " WHERE " +
                string.Format("POINT_ID = {0}", Global.Session.CashRegisterId) +
                " AND "+ group_filter +
                " ORDER BY FHI.ID");
            if (ErrorNo > 0)
            {
                return null;
            }
            if (odb == null)
            {
                return null;
            }
            var fast_items = new List<FastItem>();
            foreach (DataRow row in odb.Rows)
            {
                FastItem fi = new FastItem();
                // DataRow.Field with a non-nullable type throws on DBNull, so these columns must
                // be non-null in every row. Only GROUP_ID is read as nullable and mapped to 0.
                fi.id = row.Field<Int64>("ID");
                fi.item_id = row.Field<Int64>("ITEM_ID");
                fi.item_code = row.Field<Int64>("ITEM_CODE");
                fi.item_name = row.Field<string>("ITEM_NAME");
                fi.item_articul = row.Field<string>("ITEM_ARTICUL");
                // A positive FAVOURITE is pinned; pinning flips the sign of the stored -1 or 1.
                fi.favourite = Convert.ToInt32(row.Field<object>("FAVOURITE")) > 0;
                fi.group_id = row.Field<Int64?>("GROUP_ID") ?? 0;
                fi.operating_cash_id = row.Field<Int64>("OPERATING_CASH_ID");
                fi.price = row.Field<decimal>("PRICE");
                if(include_image == true)
                {
                    if(row.Field<byte[]>("ITEM_IMAGE") != null)
                    {
                        fi.item_image = row.Field<byte[]>("ITEM_IMAGE");
                    }
                    else
                    {
                        // An item with no stored image gets the embedded BLK.png resource instead.
                        // If that resource cannot be loaded, the null stream makes the Length
                        // access throw, and the catch leaves item_image null.
                        System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                        try
                        {
                            using (System.IO.Stream myStream = myAssembly.GetManifestResourceStream("SybeTo.Resources.BLK.png"))
                            {
                                byte[] myResourceImage = new byte[myStream.Length];
                                myStream.Read(myResourceImage, 0, myResourceImage.Length);
                                fi.item_image = myResourceImage;
                            }
                        }
                        catch(Exception)
                        {
                            fi.item_image = null;
                        }
                    }
                } 
                fast_items.Add(fi);
            }
            // For a real group, a trailing entry is added with id -1, that group_id and every
            // other field at its default. An id of -1 therefore marks a placeholder, not a table
            // row. Ungrouped lists get no such entry.
            if(_group_id > 0)
            {
                FastItem new_fi = new FastItem();
                new_fi.id = -1;
                new_fi.group_id = _group_id;
                fast_items.Add(new_fi);
            }
            return fast_items.ToArray();
        }

         /// <summary>
         /// Inserts one quick item for the current register and returns the new ID from the
         /// RETURNING clause, or -1 on failure. FAVOURITE is not set here, so it takes whatever the
         /// table supplies.
         /// </summary>
         public Int64 AddFastItem(Int64 item_id, Int64 group_id)
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            p.AddCommand("INSERT INTO FAST_ITEM_HEADER (ITEM_ID,GROUP_ID,POINT_ID) VALUES(" +
                string.Format("{0},COALESCE({1},0),{2}) RETURNING ID", item_id, group_id, Global.Session.CashRegisterId)
            );
            // GetGeneratorID both runs the insert and reads back the returned ID, so no separate
            // execute call comes before it.
            Int64 new_id = p.GetGeneratorID();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            p.Disconnect();
            return new_id;
        }

        /// <summary>
        /// Deletes one quick item by id and returns the number of rows deleted. An unknown id gives
        /// 0, which is not an error; -1 means failure. The statement is not limited to the current
        /// register.
        /// </summary>
        public Int64 DeleteFastItem(Int64 id)
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            p.AddCommand("DELETE FROM FAST_ITEM_HEADER WHERE ID = " +
                string.Format("{0}", id)
            );
            int rows_affected = p.ExecuteNonCommand();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            p.Disconnect();
            return rows_affected;
        }
        /// <summary>
        /// Toggles the pin by multiplying FAVOURITE by -1. A stored 1 becomes -1 (unpinned) and -1
        /// becomes 1 (pinned); a NULL stays NULL. Returns rows affected, 0 for an unknown id, or -1
        /// on failure.
        /// </summary>
        public Int64 FavoritePinUnpinFastItem(Int64 id)
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            p.AddCommand("UPDATE FAST_ITEM_HEADER SET FAVOURITE=FAVOURITE*-1 WHERE ID = " +
                string.Format("{0}", id)
            );
            int rows_affected = p.ExecuteNonCommand();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            p.Disconnect();
            return rows_affected;
        }

        /// <summary>
        /// Returns the current register's groups sorted by name, where a NULL OPERATING_CASH_ID is
        /// treated as 0. The list is framed by two synthetic entries: id 0 first, which stands for
        /// the ungrouped items that GetFastItems returns for 0, and id -1 with an empty name last.
        /// Two stored groups therefore produce four entries.
        /// </summary>
        public FastItemGroup[] GetFastItemGroups()
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return null;
            }
            p.AddCommand("SELECT " +
                "COALESCE(OPERATING_CASH_ID,0) as OPERATING_CASH_ID," +
                "ID,NAME FROM FAST_ITEM_GROUPS" +
                string.Format(" WHERE COALESCE(OPERATING_CASH_ID,0)={0}", Global.Session.CashRegisterId) +
                " ORDER BY NAME");
            DataTable odb = p.GetDataTable();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Disconnect();
                return null;
            }
            // This condition holds for any table, including an empty one, which still yields the
            // two synthetic entries.
            if (odb.Rows.Count >= 0)
            {
                var fast_items = new List<FastItemGroup>();
                FastItemGroup fig_0 = new FastItemGroup();
                fig_0.id = 0;
                fig_0.name = "Без группы";
                fig_0.operating_cash_id = Global.Session.CashRegisterId;
                fast_items.Add(fig_0);
                foreach (DataRow row in odb.Rows)
                {
                    FastItemGroup fig = new FastItemGroup();
                    fig.id = row.Field<Int64>("ID");
                    fig.name = row.Field<string>("NAME");
                    fig.operating_cash_id = row.Field<Int64>("OPERATING_CASH_ID");
                    fast_items.Add(fig);
                }
                FastItemGroup fig_new_grp = new FastItemGroup();
                fig_new_grp.id = -1;
                fig_new_grp.name = "";
                fig_new_grp.operating_cash_id = Global.Session.CashRegisterId;
                fast_items.Add(fig_new_grp);
                p.Disconnect();
                return fast_items.ToArray();
            }
            p.Disconnect();
            return null;
        }

        /// <summary>
        /// Creates a group for the current register and returns its new ID, or -1 on failure. The
        /// name goes in as a literal through QuotedStr.
        /// </summary>
        public Int64 FastItemGroupAdd(String _name)
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            p.AddCommand("INSERT INTO FAST_ITEM_GROUPS (" +
                "NAME" +
                ",OPERATING_CASH_ID)" +
                " VALUES (" +
                string.Format("{0},{1}) RETURNING ID", _name.QuotedStr(), Global.Session.CashRegisterId)
            );
            Int64 new_id = p.GetGeneratorID();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            p.Disconnect();
            return new_id;
        }
        /// <summary>
        /// Renames the group with the given id and returns rows affected: 0 if the id is unknown,
        /// -1 on failure.
        /// </summary>
        public Int64 FastItemGroupEdit(Int64 id, string name)
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            p.AddCommand("UPDATE FAST_ITEM_GROUPS SET " +
                string.Format("NAME = {0} WHERE ID={1}", name.QuotedStr(), id)
            );
            int rows_affected = p.ExecuteNonCommand();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            p.Disconnect();
            return rows_affected;
        }

        /// <summary>
        /// Deletes one group by id and returns rows affected. This statement touches only
        /// FAST_ITEM_GROUPS. Any item that keeps the old GROUP_ID is then listed by GetFastItems(0)
        /// as ungrouped, because its group id no longer matches a group.
        /// </summary>
        public Int64 FastItemGroupDelete(Int64 id)
        {
            GlobalErrorClear();
            Persistent p = new Persistent();
            if (!p.Connect())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            //begin
            if (!p.BeginTransaction())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                return -1;
            }
            p.AddCommand("DELETE FROM FAST_ITEM_GROUPS WHERE ID = " +
                string.Format("{0}", id)
            );
            int rows_affected = p.ExecuteNonCommand();
            if (p.ErrorNo > 0)
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            //commit
            if (!p.Commit())
            {
                ErrorNo = p.ErrorNo;
                ErrorDescription = p.ErrorDescription;
                p.Rollback();
                p.Disconnect();
                return -1;
            }
            p.Disconnect();
            return rows_affected;
        }

        /// <summary>
        /// Loads one currency by id and returns null on a query error, a null table or no matching
        /// row. If several rows matched, only the first would be used.
        /// </summary>
        public Currency GetCurrency(Int64 id)
        {
            string SQL = "SELECT ID as ID,CODE_NUM,CODE_CHR,NAME,EXCHANGE_RATE,IS_BASE FROM ST_REF_CURRENCY WHERE ID = " +
                string.Format("{0}", id);
            DataTable odb = GetDataTable(SQL);
            if ((ErrorNo == 0) && (odb != null) && (odb.Rows.Count > 0))
            {
                // IS_BASE goes through Convert.ToBoolean, so both a numeric 0/1 column and a
                // boolean column map correctly.
                return new Currency
                {
                    id = odb.Rows[0].Field<Int64>("ID"),
                    code_num = odb.Rows[0].Field<Int32>("CODE_NUM"),
                    code_chr = odb.Rows[0].Field<String>("CODE_CHR"),
                    name = odb.Rows[0].Field<String>("NAME"),
                    exchange_rate = odb.Rows[0].Field<decimal>("EXCHANGE_RATE"),
                    is_base = Convert.ToBoolean(odb.Rows[0].Field<object>("IS_BASE"))
                }; ;
            }
            return null;
        }
        /// <summary>
        /// An id of 0 means the session's PriceTypeId. It returns the first element of
        /// GetPriceType, or null when nothing is found.
        /// </summary>
        public PriceType GetPriceTypeById(Int64 id = 0)
        {
            if (id == 0) id = Global.Session.PriceTypeId;
            var ret_array = GetPriceType(id);
            if ((ret_array == null) || (ret_array.Length == 0))
            {
                return null;
            }
            return ret_array[0];
        }

        /// <summary>
        /// With id 0 it returns every price type in query order; a nonzero id limits the result to
        /// that ID. An empty result gives null, not an empty array.
        /// </summary>
        public PriceType[] GetPriceType(Int64 id = 0)
        {
            string SQL = "SELECT ID as ID,NAME,ROUND as ROUND,MARKUP as MARKUP,MAX_DISCOUNT as MAX_DISCOUNT,REF_CURRENCY_ID as CURRENCY_ID FROM ST_ITEM_PRICE_TYPES";
            if (id != 0)
            {
                SQL += string.Format(" WHERE ID = {0}",id);
            }
            DataTable odb = GetDataTable(SQL);
            if (ErrorNo > 0)
            {
                return null;
            }
            if (odb == null)
            {
                return null;
            }
            if (odb.Rows.Count == 0)
            {
                return null;
            }
            var list = new List<PriceType>();
            foreach (DataRow row in odb.Rows)
            {
                var one = new PriceType
                {
                    id = row.Field<Int64>("ID"),
                    name = row.Field<String>("NAME"),
                    round_to = row.Field<decimal>("ROUND"),
                    markup = row.Field<decimal>("MARKUP"),
                    max_discount = row.Field<decimal>("MAX_DISCOUNT"),
                    currency = GetCurrency(row.Field<Int64>("CURRENCY_ID"))
                };
                list.Add(one);
            }
            return list.ToArray();
        }
    }
}
