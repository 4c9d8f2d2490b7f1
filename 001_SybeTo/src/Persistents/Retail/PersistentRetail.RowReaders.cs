/*
 * Builds retail model objects from joined database rows and decides whether an item takes part in
 * a promo. ReadDocSale and ReadItem each map one DataRow to a DocSale or Item, filling nested
 * objects such as users, return reasons, units and reference entities from prefixed columns of the
 * same row. ReadDocSale also calls GetPriceTypeById to resolve a price type name. The two
 * CheckItemToPromo methods test an item's group against a promo's allowed groups, then apply its
 * restricted item ids. Private accessors expose stored path values, and CalcTableName joins them
 * into a dotted table name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {                
        #region Methods - Promo

        /// <summary>
        /// Returns true when the settings are null, meaning no restriction. With a non-empty
        /// allowed group list, the item passes only if its group id is one of the allowed groups
        /// found in item_group_list, or a child of one marked include_children. Without an allowed
        /// list every item passes. A hit in restricted_item_ids is checked last and overrides both
        /// outcomes, so a restricted item in an allowed group still returns false. Example: allowed
        /// group 5 with children, group 5 has children [7, 8], item in group 8 gives true unless
        /// its id is restricted.
        /// </summary>
        public bool CheckItemToPromo1(long _item_id, long _group_id, List<ItemGroup> item_group_list, PromoSett_ItemAndGroup _promoItemAndgroup)
        {
            bool result = false;

            if (_promoItemAndgroup != null)
            {
                if (_promoItemAndgroup.allowed_item_group_list != null && _promoItemAndgroup.allowed_item_group_list.Count > 0)
                {
                    // Collects every group id the promo accepts; only the direct ids listed in
                    // each group's children are added, with no deeper walk.
                    List<long> rowGroupRes = new List<long>();                    

                    // When no group list is supplied, rowGroupRes stays empty, so any promo with
                    // an allowed list rejects the item.
                    if (item_group_list != null)
                    {
                        foreach (PromoCardSetting_ItemGroup group in _promoItemAndgroup.allowed_item_group_list)
                        {
                            // An allowed group id that is absent from item_group_list is skipped
                            // silently and contributes no ids.
                            ItemGroup _group = item_group_list.Find(x => x.id == group.group_id);

                            if (_group != null)
                            {
                                rowGroupRes.Add(_group.id);

                                if (group.include_children == true)
                                {
                                    rowGroupRes.AddRange(_group.children);
                                }
                            }
                        }
                    }

                    if (rowGroupRes.Contains(_group_id))
                    {
                        result = true;
                    }
                }
                else { result = true; }

                if (_promoItemAndgroup.restricted_item_ids.Contains(_item_id))
                {
                    result = false;
                }
            }
            else { result = true; }

            return result;
        }
        /// <summary>
        /// Reads the settings without a null check, so callers must pass a non-null object. With a
        /// non-empty allowed list it applies the same group and children matching as
        /// CheckItemToPromo1. With no allowed list, the item passes only when restricted_item_ids
        /// is null or empty.
        /// </summary>
        private bool CheckItemToPromo2(long _item_id, long _group_id, List<ItemGroup> item_group_list, PromoSett_ItemAndGroup _promoItemAndgroup)
        {
            bool result = false;

            if (_promoItemAndgroup.allowed_item_group_list != null && _promoItemAndgroup.allowed_item_group_list.Count > 0)
            {
                List<long> rowGroupRes = new List<long>();

                foreach (PromoCardSetting_ItemGroup group in _promoItemAndgroup.allowed_item_group_list)
                {
                    ItemGroup _group = item_group_list.Find(x => x.id == group.group_id);

                    if (_group != null)
                    {
                        rowGroupRes.Add(_group.id);

                        if (group.include_children == true)
                        {
                            rowGroupRes.AddRange(_group.children);
                        }
                    }
                }

                if (rowGroupRes.Contains(_group_id))
                {
                    result = true;
                }
            }
            else
            { if (_promoItemAndgroup.restricted_item_ids == null || _promoItemAndgroup.restricted_item_ids.Count <= 0) { result = true; } }

            if (_promoItemAndgroup.restricted_item_ids.Contains(_item_id))
            {
                result = true;
            }
            return result;
        }

        #endregion        

        private string BasePath
        {
            get { return zelkI4e9Ql; }
        }

        #region DocSale
        /// <summary>
        /// Maps one sale document row that has been joined with cashier, seller, return reason,
        /// refund and external promo columns. Non-nullable Field&lt;T&gt; calls throw
        /// InvalidCastException on DBNull, so every column read that way must hold a value in the
        /// row. PRICE_TYPE_ID falls back to PriceType.GetDefaultPriceTypeId() when null.
        /// SYNC_STATUS is read as a long and narrowed to int before the enum cast.
        /// </summary>
        private DocSale ReadDocSale(DataRow row)
        {
            // The cashier is always built, so the cashier columns must be filled for every row.
            User cashiers = new User()
            {
                id = row.Field<Int64>("CASHIER_ID"),
                name = row.Field<string>("cashier_name"),
                login = row.Field<string>("cashier_login"),
                password = row.Field<string>("cashier_password"),
                language_code = row.Field<string>("cashier_language_code"),
                can_authorize = Convert.ToBoolean(row.Field<short>("cashier_can_authorize")),
                active = Convert.ToBoolean(row.Field<short>("cashier_active")),
                deleted = Convert.ToBoolean(row.Field<short>("cashier_deleted")),
                last_update = row.Field<DateTime>("cashier_last_update"),
            };

            User seller = null;
            // A seller_id of zero or below means no seller, and the seller stays null. The id
            // column itself must still be non-null.
            if (row.Field<Int64>("seller_id") > 0)
                seller = new User()
                {
                    id = row.Field<Int64>("seller_id"),
                    name = row.Field<string>("seller_name"),
                    login = row.Field<string>("seller_login"),
                    password = row.Field<string>("seller_password"),
                    language_code = row.Field<string>("seller_language_code"),
                    can_authorize = Convert.ToBoolean(row.Field<short>("seller_can_authorize")),
                    active = Convert.ToBoolean(row.Field<short>("seller_active")),
                    deleted = Convert.ToBoolean(row.Field<short>("seller_deleted")),
                    last_update = row.Field<DateTime>("seller_last_update"),
                };

            RetailReturnReason return_reason = null;

            // As with the seller, a return_reason_id of zero or below leaves return_reason null.
            if (row.Field<Int64>("return_reason_id") > 0)
                return_reason = new RetailReturnReason()
                {
                    id = row.Field<Int64>("return_reason_id"),
                    name = row.Field<string>("return_reason_name"),
                    description = row.Field<string>("return_reason_description"),
                    enabled = Convert.ToBoolean(row.Field<short>("return_reason_enabled")),
                    deleted = Convert.ToBoolean(row.Field<short>("return_reason_deleted")),
                    last_update = row.Field<DateTime>("return_reason_last_update")
                };
        
            DocSale result = new DocSale()
            {
                uuid = row.Field<string>("UUID"),
                date = row.Field<DateTime>("DATE"),
                code = row.Field<string>("CODE"),
                status = (SaleStatus?)row.Field<Int32>("STATUS"),
                cashier = cashiers,
                seller = seller,
                is_return = Convert.ToBoolean(row.Field<Int16>("IS_RETURN")),
                return_reason = return_reason,
                session = row.Field<string>("SESSION"),
                session_code = row.Field<string>("SESSION_CODE"),
                retail_card_id = row.Field<Int64>("RETAIL_CARD_ID"),
                terminal_slip = row.Field<string>("TERMINAL_SLIP"),
                amount = row.Field<decimal>("AMOUNT"),
                price_type_id = row.Field<long?>("PRICE_TYPE_ID") == null ? PriceType.GetDefaultPriceTypeId() : row.Field<long>("PRICE_TYPE_ID"),
                doc_order_delivery_id = row.Field<long>("DOC_ORDER_DELIVERY_ID"),
                deleted = Convert.ToBoolean(row.Field<Int16>("DELETED")),
                sync_status = (SyncStatus?)(int)row.Field<long>("SYNC_STATUS")
            };

            // Refund fiscal data is read only for return documents. For sales these columns are
            // never touched.
            if (result.is_return == true)
            {
                result.refund_info = new RefundInfo()
                {
                    TerminalID = row.Field<string>("TerminalID"),
                    ReceiptNo = row.Field<string>("ReceiptNo"),
                    FiscalSign = row.Field<string>("FiscalSign"),
                    QRCodeURL = row.Field<string>("QRCodeURL")
                };

                // The refund DateTime is copied only when present, because Field<DateTime> would
                // throw on a null value.
                if (row.Field<DateTime?>("DateTime").HasValue)
                    result.refund_info.DateTime = row.Field<DateTime>("DateTime");
            }

            // When no price type matches the id, price_type_name keeps whatever value DocSale
            // already had.
            PriceType priceType = GetPriceTypeById(result.price_type_id);

            if (priceType != null)
            {
                result.price_type_name = priceType.name;
            }

            // Writes into the existing external_promo_data object instead of creating one, so it
            // depends on DocSale providing that instance. The promo columns are read only when
            // PROMO_ID is non-null.
            if (row.Field<long?>("PROMO_ID") != null)
            {
                result.external_promo_data.promo_id = row.Field<Int64>("PROMO_ID");
                result.external_promo_data.opr_code = row.Field<string>("OPR_CODE");
                result.external_promo_data.opr_id = row.Field<string>("OPR_ID");
                result.external_promo_data.user_id = row.Field<string>("USER_ID");
                result.external_promo_data.discount_amount = row.Field<decimal>("DISCOUNT_AMOUNT");
                result.external_promo_data.points = row.Field<decimal>("POINTS");
                result.external_promo_data.satus = row.Field<int>("SATUS");
            }

            return result;
        }
        #endregion

        private string SessionSalePath
        {
            get { return t4MkJCIYo7; }
        }

        #region Item
        /// <summary>
        /// Maps one item row joined with its group, unit, VAT and optional reference entities.
        /// </summary>
        private Item ReadItem(DataRow row)
        {
            // The country, producer, brand, size, color and department objects are always created.
            // They are filled only when their id is above zero, so the Item never holds null for
            // them, but an id of 0 yields an object with default fields.
            Country country = new Country();
            if (row.Field<Int64>("COUNTRY_ID") > 0)
            {
                country.id = row.Field<Int64>("COUNTRY_ID");
                country.name = row.Field<string>("COUNTRY_NAME");
            }

            Producer producer = new Producer();
            if (row.Field<Int64>("PRODUCER_ID") > 0)
            {
                producer.id = row.Field<Int64>("PRODUCER_ID");
                producer.name = row.Field<string>("PRODUCER_NAME");
            }

            Brand brand = new Brand();
            if (row.Field<Int64>("BRAND_ID") > 0)
            {
                brand.id = row.Field<Int64>("BRAND_ID");
                brand.name = row.Field<string>("BRAND_NAME");
            }

            SizeChart size = new SizeChart();
            if (row.Field<Int64>("SIZE_ID") > 0)
            {
                size.id = row.Field<Int64>("SIZE_ID");
                size.name = row.Field<string>("SIZE_NAME");
            }

            Color color = new Color();
            if (row.Field<Int64>("COLOR_ID") > 0)
            {
                color.id = row.Field<Int64>("COLOR_ID");
                color.name = row.Field<string>("COLOR_NAME");
            }

            Department department = new Department();
            if (row.Field<Int64>("DEPARTMENT_ID") > 0)
            {
                department.id = row.Field<Int64>("DEPARTMENT_ID");
                department.name = row.Field<string>("DEPARTMENT_NAME");
            }

            // The primary unit is filled unconditionally, so its columns must be non-null. The
            // unit type goes through dynamic and Convert.ToInt32, which accepts whichever integer
            // type the provider returns for TYPE.
            Unit unit = new Unit()
            {
                id = row.Field<Int64>("UNIT_ID"),
                name = row.Field<string>("UNIT_NAME"),
                kkm_code = row.Field<Int64>("KKM_CODE"),
                type = (Unit.UnitType?)Convert.ToInt32(row.Field<dynamic>("TYPE")),
            };

            // The second unit is optional and follows the same id-above-zero rule as the reference
            // entities.
            Unit unit2 = new Unit();
            if (row.Field<Int64>("UNIT2_ID") > 0)
            {
                unit2.id = row.Field<Int64>("UNIT2_ID");
                unit2.name = row.Field<string>("UNIT2_NAME");
                unit2.kkm_code = row.Field<Int64>("KKM2_CODE");
                unit2.type = (Unit.UnitType?)Convert.ToInt32(row.Field<dynamic>("TYPE2"));
            }

            TaxVat vat = new TaxVat()
            {
                id = row.Field<Int64>("TAX_VAT_ID"),
                value = row.Field<decimal>("VALUE"),
                name = row.Field<string>("TAX_VAT_NAME"),
                enabled = Convert.ToBoolean(row.Field<Int16>("TAX_VAT_ENABLED"))
            };
            ItemGroup group = new ItemGroup()
            {
                id = row.Field<Int64>("ITEM_GROUP_ID"),
                parent_id = row.Field<Int64>("PARENT_ID"),
                name = row.Field<string>("ITEM_GROUP_NAME"),
            };
            // The flag columns are read as dynamic and passed to Convert.ToBoolean, so any
            // non-zero number becomes true.
            Item result = new Item()
            {
                id = row.Field<Int64>("ID"),
                group = group,
                type = (Item.ItemType?)Convert.ToInt32(row.Field<dynamic>("TYPE")),
                code = row.Field<Int64>("CODE"),
                name = row.Field<string>("NAME"),
                articul = row.Field<string>("ARTICUL"),
                base_barcode = row.Field<string>("BASE_BARCODE"),
                department = department,
                vat = vat,
                unit = unit,
                unit2 = unit2,
                kdt = row.Field<Int32>("KDT"),
                color = color,
                size = size,
                brand = brand,
                producer = producer,
                country = country,
                icps = row.Field<string>("ICPS"),
                comission_tin = row.Field<string>("COMISSION_TIN"),
                package_code = row.Field<string>("PACKAGE_CODE"),
                is_labeled = Convert.ToBoolean(row.Field<dynamic>("IS_LABELED")),
                compound = Convert.ToBoolean(row.Field<dynamic>("COMPOUND")),
                has_child = Convert.ToBoolean(row.Field<dynamic>("HAS_CHILD"))
            };
            // PRICE is present only in some queries. It is read only when the column exists and
            // holds a value, and otherwise price keeps its default.
            if (row.Table.Columns.Contains("PRICE"))
            {
                if (row.Field<decimal?>("PRICE").HasValue)
                {
                    result.price = row.Field<decimal>("PRICE");
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Concatenates without escaping or validation. The prefix is placed between two dots,
        /// after "RETAIL_" and SessionSalePath and before Mbwk3CH8ky.
        /// </summary>
        private string CalcTableName(string prefix)
        {
            return "RETAIL_" + SessionSalePath + "." + prefix + "." + Mbwk3CH8ky;
        }
    }
}
