/*
 * Works out per-line promotional discounts for the stock operations of one retail document, and
 * moves a document's promo bonus balance between its available and transferred columns.
 * PromoHandler reads promo programs and their settings, the base price type, item groups and the
 * document's temporary stock operations. It then fills two dictionaries keyed by operation uuid:
 * one holds a discount percent and the other the promo id credited for it. A card discount is laid
 * down first; each type-2 and type-3 program then adds to, replaces or keeps that percent
 * according to its interaction method, so the order of the programs changes the outcome. Finally
 * each percent is capped, turned into the share of the sum still to be paid and handed to
 * save_RetailStockOpersTMPPart4 as text fragments, with failures reported through the shared
 * ErrorNo and ErrorDescription fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SybeTo.Models;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Retail
{
    public partial class PersistentRetail
    {
        /// <summary>
        /// Sets TRANSFERED_SCORE to the whole BONUS_AVAILABLE of every RETAIL_SALE_PROMO_BONUS row
        /// of the document and zeroes BONUS_AVAILABLE; any earlier TRANSFERED_SCORE value is
        /// overwritten, not added to.
        /// </summary>
        public bool PerformEnrollment_PromoBonus(string _uuid)
        {
            // The uuid is embedded as a string literal with each single quote doubled, so a quote
            // inside it stays part of the value; the block then matches rows through the P_UUID
            // variable.
            string str = @"EXECUTE BLOCK 
AS
DECLARE VARIABLE P_UUID VARCHAR(36); 
BEGIN
    P_UUID = '" + _uuid?.Replace("'", "''") + @"'; 
    UPDATE RETAIL_SALE_PROMO_BONUS SET TRANSFERED_SCORE=BONUS_AVAILABLE,BONUS_AVAILABLE=0 WHERE DOCUMENT_UUID=:P_UUID;
END ";
            // The result is the flag from ExecuteFbQueryWithoutReturn; an UPDATE that matches no
            // rows is not an SQL error, so an unknown uuid is not reported here.
            return ExecuteFbQueryWithoutReturn(str);
        }
        /// <summary>
        /// Inverse of enrollment: BONUS_AVAILABLE takes back TRANSFERED_SCORE and TRANSFERED_SCORE
        /// becomes 0. Example: after enrolling 50 (available 0, transferred 50), this leaves
        /// available 50 and transferred 0.
        /// </summary>
        public bool CancelPay_PromoBonus(string _uuid)
        {
            string str = @"EXECUTE BLOCK 
AS
DECLARE VARIABLE P_UUID VARCHAR(36); 
BEGIN
    P_UUID = '" + _uuid?.Replace("'", "''") + @"'; 
    UPDATE RETAIL_SALE_PROMO_BONUS SET BONUS_AVAILABLE=TRANSFERED_SCORE,TRANSFERED_SCORE=0 WHERE DOCUMENT_UUID=:P_UUID;
END ";
            return ExecuteFbQueryWithoutReturn(str);
        }
        /// <summary>
        /// Ваучерлер жəне фиксирленген шегерімге қатысқан тауарларға төленген соммаларды табим.
        /// </summary>
        public void PromoHandler(string document_uuid, long _retail_card_promo_id, decimal _retail_card_discount_percent)
        {
            // _promo_id starts as the card promo id and is a running value. It is overwritten when
            // a program gives a line its first discount, and type-3 programs reload it from the
            // line's stored id; whatever it holds at that moment is recorded for a line.
            long _promo_id = _retail_card_promo_id;

            // Program types 2 and 3 are loaded here; type 1 is the card's own setting set, read
            // separately below.
            PromoProgramShort[] promo_program_shorts = PromoCardPrograms_GetInternal(new long[] { 2, 3 });
            if (ErrorNo > 0) return;
            long[] promo_program_shorts_ids = promo_program_shorts.Select(x => x.id).ToArray();

            PromoCardSetting2[] promo_setting = null;
            // Settings are fetched only when a type-2 or type-3 program exists; otherwise
            // promo_setting stays null, but the program loop further down is then skipped as well,
            // so it is never read.
            if (ArrayOpr.NotNullAndHasLength(promo_program_shorts_ids))
            {
                promo_setting = GetPromoCardSettings2(new long[] { 2, 3 }, promo_program_shorts_ids, null, true);
                if (ErrorNo > 0) return;
            }

            PromoSett_ItemAndGroup promosett_itemandgroup = new PromoSett_ItemAndGroup();

            // Card path: the item and item_group settings of the card promo (type 1) become the
            // list that CheckItemToPromo1 tests each line against.
            if (_retail_card_promo_id > 0)
            {
                PromoCardSetting2[] prices = this.GetPromoCardSettings2(new long[1] { 1L }, new long[1] { _retail_card_promo_id }, new string[2]
               {
                    Promo1_Key.item.ToString(),
                    Promo1_Key.item_group.ToString()
               }, false);
                if (this.ErrorNo != 0) return;
                if (ArrayOpr.NotNullAndHasLength(prices))
                    promosett_itemandgroup = this.Get_PromoSett_ItemAndGroup(prices);
            }
            else if (!ArrayOpr.NotNullAndHasLength(promo_program_shorts_ids))
            {
                // With no card promo and no programs, no discount can arise, so the method ends
                // without saving anything.
                return;
            }

            // Price type 0 supplies max_discount and round_to for the final step, so its absence
            // is error 3008 rather than a silent skip.
            PriceType price_type = GetPriceTypeById(0L);
            if (ErrorNo > 0) return;
            if (price_type == null)
            {
                ErrorNo = 3008;
                ErrorDescription = "1498646";
                return;
            }

            List<ItemGroup> item_groups = GetItemGroupList();
            if (ErrorNo > 0) return;

            // Lines arrive sorted by their order field ascending; type-2 programs walk them in
            // this order, while type-3 programs reorder them through get_OrderedOperations.
            StockOperation_ForPromoCheck[] stock_operations = GetStockOperations_TMP_ForPromo(document_uuid, StockOperationSortField.Order, ColumnSortOrderDirection.ASC);
            if (ErrorNo > 0) return;

            // Both dictionaries are keyed by stock operation uuid and are always written together,
            // so every key in discount_percents also exists in stockuuids_withpromoplatformid; the
            // final loop relies on this when it indexes the second with a key of the first.
            List<string> stockoperations_fordiscount = new List<string>();
            //әрбір тауарға қаншадан скидка береді
            Dictionary<string, decimal> discount_percents = new Dictionary<string, decimal>();
            //кіммен өткізілгені анықталсын
            Dictionary<string, long> stockuuids_withpromoplatformid = new Dictionary<string, long>();

            foreach (StockOperation_ForPromoCheck stock_operation in stock_operations)
            {
                decimal value = default(decimal);

                // Lines that pass the card's item/group check get the plain card percent and the
                // card promo id; lines that fail get no entry here.
                if (_retail_card_promo_id > 0 && CheckItemToPromo1(stock_operation.item_id, stock_operation.item_group_id, item_groups, promosett_itemandgroup))
                {
                    value = _retail_card_discount_percent;

                    if (discount_percents.ContainsKey(stock_operation.uuid))
                        discount_percents[stock_operation.uuid] = value;
                    else
                        discount_percents.Add(stock_operation.uuid, value);

                    if (stockuuids_withpromoplatformid.ContainsKey(stock_operation.uuid))
                        stockuuids_withpromoplatformid[stock_operation.uuid] = _promo_id;
                    else
                        stockuuids_withpromoplatformid.Add(stock_operation.uuid, _promo_id);
                }
            }

            // Programs are applied in the order returned, and each one sees the percents left by
            // the card and by earlier programs.
            if (promo_program_shorts != null && promo_program_shorts.Length != 0)
            {
                foreach (PromoProgramShort promo_program_short in promo_program_shorts)
                {
                    if (promo_program_short.type_id == 2)
                    {
                        // Only settings whose key is promo_platform_id and whose value parses as
                        // this program's id are kept; a value that does not parse counts as 0, so
                        // it matches no program with a non-zero id.
                        IEnumerable<PromoCardSetting2> promo_setting2 = promo_setting.Where((it) =>
                        {
                            if (it.key != Promo1_Key.promo_platform_id.ToString()) return false;
                            long _promoplatformid_2 = 0;
                            long.TryParse(it.value, out _promoplatformid_2);
                            return _promoplatformid_2 == promo_program_short.id;
                        });
                        if (promo_setting2 == null)
                        {
                            ErrorNo = 1009;
                            ErrorDescription = "promo_program_short_id = " + promo_program_short.id;
                            return;
                        }

                        // The config settings taken from that filtered set define the items and
                        // groups that CheckItemToPromo2 accepts for this program.
                        var promosett_config = promo_setting2.Where((it) => it.key == PromoCardConfigKeyId.promo_platform_config.ToString());
                        if (promosett_config == null)
                        {
                            ErrorNo = 1009;
                            ErrorDescription = "promo_program_short_id = " + promo_program_short.id;
                            return;
                        }

                        PromoSett_ItemAndGroup promosett_itemandgroup2 = Get_PromoSett_ItemAndGroup(promosett_config);

                        foreach (StockOperation_ForPromoCheck op in stock_operations)
                        {
                            //ақша шегеру қосындылап келе жатқандар
                            decimal discount_percent = 0;
                            // The percent already on the line, from the card or an earlier
                            // program, is the base this program combines with.
                            if (discount_percents.ContainsKey(op.uuid))
                                discount_percent = discount_percents[op.uuid];

                            if (CheckItemToPromo2(op.item_id, op.item_group_id, item_groups, promosett_itemandgroup2))
                            {
                                //ваучерге сай келген тауарды бағасын анықтау

                                PromoCardSetting2 promo_setting2_repeater = promo_setting2.FirstOrDefault((it) => it.key == PromoCardSettingKeyId.repeater.ToString());
                                // The repeater setting carries the program's discount and
                                // interaction method; a matching line with no repeater stops the
                                // whole handler with error 1009.
                                if (promo_setting2_repeater == null)
                                {
                                    ErrorNo = 1009;
                                    ErrorDescription = "promo_program_short_id = " + promo_program_short.id;
                                    return;
                                }

                                Promo_InteractionMethod method_type = promo_setting2_repeater.value_model.general_settings_type_2.interaction_method;
                                decimal value = promo_setting2_repeater.value_model.general_settings_type_2.discount;

                                // A zero or negative program discount leaves the line untouched:
                                // neither its percent nor its promo id changes.
                                if (value <= 0) continue;

                                // Combining with an existing percent, e.g. card 5 and program 10:
                                // Summarize gives 15, Replace gives 10, Skip keeps 5. None of
                                // these updates _promo_id, so the line is recorded with whatever
                                // _promo_id currently holds; any other method value stops with
                                // error 3000.
                                if (discount_percent > 0)
                                {
                                    if (method_type == Promo_InteractionMethod.Summarize)
                                        discount_percent += value;
                                    else if (method_type == Promo_InteractionMethod.Replace)
                                        discount_percent = value;
                                    else if (method_type != Promo_InteractionMethod.Skip)
                                    {
                                        ErrorNo = 3000;
                                        ErrorDescription = "promo_setting2 = " + promo_program_short;
                                        return;
                                    }
                                }
                                else
                                {
                                    // A line with no prior discount takes the program value
                                    // outright, and this program becomes the credited promo.
                                    discount_percent = value;
                                    _promo_id = promo_program_short.id;
                                }

                                if (discount_percents.ContainsKey(op.uuid))
                                    discount_percents[op.uuid] = discount_percent;
                                else
                                    discount_percents.Add(op.uuid, discount_percent);

                                if (stockuuids_withpromoplatformid.ContainsKey(op.uuid))
                                    stockuuids_withpromoplatformid[op.uuid] = _promo_id;
                                else
                                    stockuuids_withpromoplatformid.Add(op.uuid, _promo_id);
                            }
                        }
                    }
                    else if (promo_program_short.type_id == 3)
                    {
                        //ПОД чек
                        IEnumerable<PromoCardSetting2> promo_setting2 = promo_setting.Where((it) =>
                        {
                            if (it.key != Promo1_Key.promo_platform_id.ToString()) return false;
                            long _promoplatformid_2 = 0;
                            long.TryParse(it.value, out _promoplatformid_2);
                            return _promoplatformid_2 == promo_program_short.id;
                        });
                        if (promo_setting2 == null)
                        {
                            ErrorNo = 1009;
                            ErrorDescription = "promo_program_short_id = " + promo_program_short.id;
                            return;
                        }

                        // Only the first interaction method and the first order type found for the
                        // program are used; a missing one is error 3008.
                        Promo_InteractionMethod[] _promo3_interactionmethods = promo_setting2.Where((it) => it.key == PromoCardSettingKeyId.promo3_interaction_method.ToString()).Select((it) => it.value_enum_case).ToArray();
                        if (!ArrayOpr.NotNullAndHasLength(_promo3_interactionmethods))
                        {
                            ErrorNo = 3008;
                            ErrorDescription = "promo_program_short = " + promo_program_short.id;
                            return;
                        }
                        Promo_InteractionMethod _interactionmethod = _promo3_interactionmethods[0];

                        Promo3_OperationOrderType[] _promoord = promo_setting2.Where((it) => it.key == PromoCardSettingKeyId.promo3_operationordertype.ToString()).Select((it) => it.value_order_type).ToArray();
                        if (!ArrayOpr.NotNullAndHasLength(_promoord))
                        {
                            ErrorNo = 3008;
                            ErrorDescription = "promo_program_short = " + promo_program_short.id;
                            return;
                        }
                        Promo3_OperationOrderType _promo3order = _promoord[0];

                        // Check settings are the conditions a rule must meet; operation settings
                        // are the rules themselves, each naming an item or group, a discount
                        // percent and a quantity.
                        IEnumerable<PromoCardSetting2> promosetting3_check = promo_setting2.Where((it) => it.key == PromoCardSettingKeyId.promo3_setting_check.ToString());
                        IEnumerable<PromoCardSetting2> promosetting3_operations = promo_setting2.Where((it) => it.key == PromoCardSettingKeyId.promo3_setting_operations.ToString());

                        // Lines are visited in the order given by the program's order type.
                        StockOperation_ForPromoCheck[] stockoperations_ordered = get_OrderedOperations(stock_operations, _promo3order);

                        foreach (var _stockoperation in stockoperations_ordered)
                        {
                            //ақша шегеру қосындылап келе жатқандар
                            List<PromoCardSetting2> promotoopt_ok = new List<PromoCardSetting2>();
                            decimal discount_percent = 0;
                            if (discount_percents.ContainsKey(_stockoperation.uuid))
                                discount_percent = discount_percents[_stockoperation.uuid];

                            // _promo_id is reloaded from the line's stored id when it has one;
                            // otherwise it keeps the value left by the previous line or program.
                            if (stockuuids_withpromoplatformid.ContainsKey(_stockoperation.uuid))
                                _promo_id = stockuuids_withpromoplatformid[_stockoperation.uuid];

                            foreach (PromoCardSetting2 promosetting in promosetting3_operations)
                            {
                                // A rule for a different item or group is skipped. A matching rule
                                // on a line with no discount yet sets the marker -1, so the line
                                // counts as falling under a promo even if no positive discount
                                // follows; rules of any other data type pass without matching or
                                // marking.
                                if (promosetting.value_model.setting_type_3.data_type == Promo3_DataType.Item)
                                {
                                    if (promosetting.value_model.setting_type_3.data_id != _stockoperation.item_id)
                                        continue;

                                    if (discount_percent == default)
                                        discount_percent = -1;
                                }
                                else if (promosetting.value_model.setting_type_3.data_type == Promo3_DataType.ItemGroup)
                                {
                                    if (promosetting.value_model.setting_type_3.data_id != _stockoperation.item_group_id)
                                        continue;

                                    if (discount_percent == default)
                                        discount_percent = -1;
                                }

                                // Conditions of case type Check are excluded. This set does not
                                // depend on the current rule, so every rule on every line is
                                // tested against the same conditions.
                                IEnumerable<PromoCardSetting2> promoToCheckOk = promosetting3_check.Where(x => x.value_model.setting_case_type_3.data_type != Promo3_DataType.Check);

                                // setting_ok starts at 1 and any failing condition drops it to 0,
                                // so all conditions must pass.
                                int setting_ok = 1;

                                foreach (var setting in promoToCheckOk)
                                {
                                    // Cheque conditions compare a whole-document total with the
                                    // threshold: ChequeAmount sums quantity and ChequeAmount2 sums
                                    // amounttotal, over all lines rather than the ordered copy.
                                    // Any other case value leaves the total at 0, which fails
                                    // whenever the threshold is positive.
                                    if (setting.value_model.setting_case_type_3.data_type == Promo3_DataType.Cheque)
                                    {
                                        decimal _sum_op3cheque = default(decimal);
                                        if (setting.value_model.setting_case_type_3.enum_case == Promo3_Setting_CaseEnum.ChequeAmount)
                                            _sum_op3cheque = stock_operations.Sum((it) => it.quantity);
                                        else if (setting.value_model.setting_case_type_3.enum_case == Promo3_Setting_CaseEnum.ChequeAmount2)
                                            _sum_op3cheque = stock_operations.Sum((it) => it.amounttotal);

                                        if (_sum_op3cheque < setting.value_model.setting_case_type_3.value)
                                            setting_ok = 0;
                                    }
                                    else
                                    {
                                        // Other conditions are delegated; multiplying by a 0 or 1
                                        // result keeps setting_ok at 0 once any condition has
                                        // failed.
                                        setting_ok *= SetChequeOperationsAndGetSettingOkResult(stock_operations, setting);
                                    }
                                }

                                // A rule with conditions is added once, and only when every
                                // condition passes.
                                if (setting_ok == 1 && promoToCheckOk.Any())
                                { promotoopt_ok.Add(promosetting); }
                            }

                            // Qualifying rules are applied in ascending order of their order
                            // field, each combining with the percent built so far.
                            if (promotoopt_ok.Count > 0)
                            {
                                //жазылған ежелер орындағанда

                                PromoCardSetting2[] _temppromotoops = promotoopt_ok.OrderBy((it) => it.order).ToArray();

                                for (var _i = 0; _i < _temppromotoops.Length; _i++)
                                {
                                    PromoCardSetting2 promosetting_temppromotoop = _temppromotoops[_i];

                                    decimal discount_value = promosetting_temppromotoop.value_model.setting_type_3.discount_percent;

                                    // A positive quantity limits how many units get the discount,
                                    // and canceled units of the rule's item or group count against
                                    // it. If they already reach the limit, the rule gives nothing;
                                    // otherwise the remainder is spread over the line. Example:
                                    // discount 20, limit 3, 1 canceled, line quantity 4 gives
                                    // remainder 2 and discount 20*2/4 = 10. A line quantity at or
                                    // under the remainder keeps the full 20.
                                    decimal op_qty = promosetting_temppromotoop.value_model.setting_type_3.quantity;

                                    //минимал тауар саны көзделінгендер 
                                    if (op_qty > 0)
                                    {
                                        IEnumerable<StockOperation_ForPromoCheck> _op3operation_tocheckquantity = null;

                                        if (promosetting_temppromotoop.value_model.setting_type_3.data_type == Promo3_DataType.ItemGroup)
                                            _op3operation_tocheckquantity = stockoperations_ordered.Where(it => it.item_group_id == promosetting_temppromotoop.value_model.setting_type_3.data_id);
                                        else if (promosetting_temppromotoop.value_model.setting_type_3.data_type == Promo3_DataType.Item)
                                            _op3operation_tocheckquantity = stockoperations_ordered.Where(it => it.item_id == promosetting_temppromotoop.value_model.setting_type_3.data_id);

                                        // Rules of another data type leave this null, so no
                                        // quantity limit applies to them.
                                        if (_op3operation_tocheckquantity != null)
                                        {
                                            decimal sum_operationqty = _op3operation_tocheckquantity.Sum((it) => it.quantity_canceled);
                                            if (sum_operationqty >= op_qty)
                                            {
                                                discount_value = default(decimal);
                                            }
                                            else if (sum_operationqty < op_qty)
                                            {
                                                op_qty = op_qty - sum_operationqty;

                                                if (_stockoperation.quantity > op_qty)
                                                    discount_value = Math.Round(discount_value * op_qty / _stockoperation.quantity, 2);
                                            }
                                        }
                                    }

                                    // Same combining rules as in type 2, but with the
                                    // program-level method and error 3008 for an unknown method. A
                                    // line holding the -1 marker is not above 0, so the first
                                    // positive discount replaces the marker and credits this
                                    // program.
                                    if (discount_value > 0)
                                    {
                                        if (discount_percent > 0)
                                        {
                                            if (_interactionmethod == Promo_InteractionMethod.Summarize)
                                                discount_percent += discount_value;
                                            else if (_interactionmethod == Promo_InteractionMethod.Replace)
                                                discount_percent = discount_value;
                                            else if (_interactionmethod != Promo_InteractionMethod.Skip)
                                            {
                                                ErrorNo = 3008;
                                                ErrorDescription = "promo_setting3 = " + promo_program_short.id;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            discount_percent = discount_value;
                                            _promo_id = promo_program_short.id;
                                        }

                                        if (discount_percents.ContainsKey(_stockoperation.uuid))
                                            discount_percents[_stockoperation.uuid] = discount_percent;
                                        else
                                            discount_percents.Add(_stockoperation.uuid, discount_percent);

                                        if (stockuuids_withpromoplatformid.ContainsKey(_stockoperation.uuid))
                                            stockuuids_withpromoplatformid[_stockoperation.uuid] = _promo_id;
                                        else
                                            stockuuids_withpromoplatformid.Add(_stockoperation.uuid, _promo_id);
                                    }else if(discount_percent==-1)
                                    {
                                        // A rule that yields no positive discount on a marked line
                                        // still records -1 with the current _promo_id, so the
                                        // final step can still emit a fragment for that line.
                                        if (discount_percents.ContainsKey(_stockoperation.uuid))
                                            discount_percents[_stockoperation.uuid] = discount_percent;
                                        else
                                            discount_percents.Add(_stockoperation.uuid, discount_percent);

                                        if (stockuuids_withpromoplatformid.ContainsKey(_stockoperation.uuid))
                                            stockuuids_withpromoplatformid[_stockoperation.uuid] = _promo_id;
                                        else
                                            stockuuids_withpromoplatformid.Add(_stockoperation.uuid, _promo_id);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // беру төлемінің көлдемін анықтау

            foreach (var uuid in discount_percents.Keys)
            {
                // Positive percents are capped at the price type's max_discount and turned into
                // the share still to be paid. Example: 30 with a max of 25 gives 25, coefficient
                // 0.25 and a payable part of 0.75.
                decimal _discount_pct = discount_percents[uuid];
                if (_discount_pct> 0)
                {

                    //барынша макс
                    if (_discount_pct > price_type.max_discount)
                        _discount_pct = price_type.max_discount;

                    // Rounding the coefficient to two places drops fractional percents: 12.34
                    // gives 0.1234, rounded to 0.12, so the payable part is 0.88.
                    decimal discount_coefficient = Math.Round(_discount_pct / 100, 2);
                    decimal part_of_sum_for_payment = Decimal.One - discount_coefficient;

                    string set_column_1 = ", part_of_sum_for_payment = ";

                    string set_column_1_1 = set_column_1 + part_of_sum_for_payment.ToSQLString();

                    set_column_1_1 += ", price_type_round_to=" + price_type.round_to.ToSQLString();

                    // Each entry is a text fragment made of assignments to
                    // part_of_sum_for_payment, price_type_round_to and promo_platform_id, followed
                    // by conditions on UUID and on quantity_canceled being 0, with quotes in the
                    // uuid doubled; save_RetailStockOpersTMPPart4 consumes these fragments.
                    stockoperations_fordiscount.Add(string.Format("{0}, promo_platform_id = {1}", set_column_1_1, stockuuids_withpromoplatformid[uuid]) + " AND UUID='" + uuid?.Replace("'", "''") + "' AND quantity_canceled=0");
                }
                else if(_discount_pct == decimal.MinusOne && stockuuids_withpromoplatformid.ContainsKey(uuid) && stockuuids_withpromoplatformid[uuid] > 0)
                {
                    // A marker line (-1) credited to a positive promo id yields a fragment with
                    // only the uuid and quantity_canceled conditions and no assignments. A percent
                    // of 0, or -1 without a positive promo id, produces nothing.
                    stockoperations_fordiscount.Add(" AND UUID='" + uuid?.Replace("'", "''") + "' AND quantity_canceled=0");
                }
            }

            // Nothing is saved when no line produced a fragment.
            if (stockoperations_fordiscount.Count > 0)
            {
                save_RetailStockOpersTMPPart4(stockoperations_fordiscount);
                if (this.ErrorNo > 0)
                    return;
            }
        }

        /// <summary>
        /// Returns 1 as soon as one item or group named by the condition reaches the condition's
        /// quantity threshold across the given lines, otherwise 0. The caller passes all document
        /// lines, not only the current one.
        /// </summary>
        private int SetChequeOperationsAndGetSettingOkResult(IEnumerable<StockOperation_ForPromoCheck> _op3operation_tocheckquantity, PromoCardSetting2 setting)
        {
            IEnumerable<StockOperation_ForPromoCheck> _groupedby_item_or_itemgroup = _op3operation_tocheckquantity;
            {
                Promo3_Setting_Case _case_setting = setting.value_model.setting_case_type_3;

                if (_case_setting.data_type == Promo3_DataType.Item)
                {
                    // Grouping keeps one line per item or per group. A quantity threshold is then
                    // compared with the total across all lines of that item or group.
                    _groupedby_item_or_itemgroup = _op3operation_tocheckquantity.GroupBy((it) => it.item_id).Select((it) => it.First()).ToArray();
                }
                else
                {
                    _groupedby_item_or_itemgroup = _op3operation_tocheckquantity.GroupBy((it) => it.item_group_id).Select((it) => it.First()).ToArray();
                }
            }

            foreach (StockOperation_ForPromoCheck groupedby_item_or_itemgroup in _groupedby_item_or_itemgroup)
            {
                Promo3_Setting_Case _case_setting = setting.value_model.setting_case_type_3;

                if (_case_setting.data_type == Promo3_DataType.Item)
                {
                    // An item condition matches a line by its item id or, when the line has a
                    // non-zero parent, by its parent id; the quantity is still summed by the
                    // line's own item id. Example: condition item 7 with value 3 and two lines of
                    // item 7 with quantities 1 and 2 gives a total of 3, which is not below 3, so
                    // the result is 1.
                    if (_case_setting.data_id != groupedby_item_or_itemgroup.item_id && (groupedby_item_or_itemgroup.item_parent_id == 0 || _case_setting.data_id != groupedby_item_or_itemgroup.item_parent_id))
                        continue;

                    if (_case_setting.value > _op3operation_tocheckquantity.Where((it) => it.item_id == groupedby_item_or_itemgroup.item_id).Sum((it) => it.quantity))
                        continue;

                    return 1;
                }
                else if (_case_setting.data_type == Promo3_DataType.ItemGroup)
                {
                    // Group conditions match on item_group_id and sum quantity over every line in
                    // that group.
                    if (_case_setting.data_id != groupedby_item_or_itemgroup.item_group_id)
                        continue;
                    if (_case_setting.value > _op3operation_tocheckquantity.Where((it) => it.item_group_id == groupedby_item_or_itemgroup.item_group_id).Sum((it) => it.quantity))
                        continue;

                    return 1;
                }
            }
            // Data types other than Item and ItemGroup never match, so they always yield 0 and
            // fail the rule.
            return 0;
        }

        /// <summary>
        /// Splits settings into allowed item groups (item_group key) and restricted item ids (item
        /// key). Other keys are ignored, and an empty input gives an empty result.
        /// </summary>
        internal PromoSett_ItemAndGroup Get_PromoSett_ItemAndGroup(IEnumerable<PromoCardSetting2> promo_settings)
        {
            PromoSett_ItemAndGroup promosett_itemandgroup = new PromoSett_ItemAndGroup();
            foreach (var setting in promo_settings)
            {
                if (setting.key == PromoCardSettingKeyId.item_group.ToString())
                    promosett_itemandgroup.allowed_item_group_list.Add(setting.value_model.item_group);
                else if (setting.key == PromoCardSettingKeyId.item.ToString())
                    promosett_itemandgroup.restricted_item_ids.Add(setting.value_model.item.item_id);
            }
            return promosett_itemandgroup;
        }
    }
}
