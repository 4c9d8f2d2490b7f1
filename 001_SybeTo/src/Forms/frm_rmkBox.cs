/*
 * Handles values typed into the sale form's input box: item lookups by barcode, weight or piece
 * barcode, label, code or articul, quantity edits of the focused row, cash in and out operations,
 * and sale-wide or per-row percent and fixed-amount price changes. Each handler creates its own
 * PersistentRetail, calls one of its methods, checks ErrorNo straight after the call and shows the
 * error if it is set, then redraws the grid through RefreshDocSale_OnCaret, passing the row key to
 * keep focused. OnBarcodeEntered first resolves an item id and group along one of several paths.
 * When the sale is tied to a delivery order under quantity control, it fills that order's rows.
 * Otherwise it hands the item to scanner_AddItemByLabel or stockAddItem. Forwarding members at the
 * end map further entry points onto these handlers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SybeTo.Models.Retail;
using System.Linq;
using System.Diagnostics.Contracts;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Resolves the typed text to one item id and group, then either fills delivery-order rows
        /// or adds a receipt line. The criteria argument is only a starting value: the label path
        /// rewrites it to ByLabel, and picking an unlabeled child item turns ByLabel into ByCode,
        /// which decides the final routing.
        /// </summary>
        private void OnBarcodeEntered(SybeTo.Models.Retail.SearchCriteria criteria)
        {
            // The ItemMatch instance carries the resolved ItemId so that its IsRowOfItem predicate
            // can select this item's order rows later in the method.
            SybeTo.Forms.frm_rmk.ItemMatch search = new SybeTo.Forms.frm_rmk.ItemMatch();
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            // ValidateDoc must pass before anything is read or searched. If it fails, the method
            // stops without touching the input box.
            if (!ValidateDoc())
            {
                return;
            }
            string barcode = "";
            string label = "";
            // An ItemId of 0 means no item has been resolved yet. The generic search further down
            // runs only while ItemId is still 0 or less, so each earlier path that succeeds skips
            // it.
            search.ItemId = 0;
            long groupId = 0;
            // The quantity stays 0 unless a weight or piece barcode supplies one. Later, 0 makes
            // the order check use the configured ScanItemQuantityNums per scan instead.
            decimal quantity = 0;
            if (GetEnteringDataType() == SybeTo.Models.Retail.EnteringDataType.PosValue)
            {
                barcode = txtInput.Text.Trim();
                // A scanned label is first turned into its barcode. The original text is kept in
                // label so it can be passed to scanner_AddItemByLabel at the end.
                if (retail.CheckIsLabel(barcode))
                {
                    label = barcode;
                    barcode = retail.GetBarcodeFromLabel(barcode);
                    // An empty barcode from the label means nothing can be searched. The not-found
                    // form is raised and only the input text is cleared.
                    if (string.IsNullOrWhiteSpace(barcode))
                    {
                        new SybeTo.Forms.frm_item_not_found("");
                        txtInput.Text = "";
                        return;
                    }
                    System.Collections.Generic.List<SybeTo.Models.Retail.ItemSearch> labelItems;
                    labelItems = retail.SearchItem(barcode, SybeTo.Models.Retail.SearchCriteria.ByBarcode, null);
                    // ErrorNo is checked straight after each SearchItem call. When it is set, the
                    // error is shown and the method stops with the input box left as typed.
                    if (retail.ErrorNo > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                        return;
                    }
                    if (labelItems == null || labelItems.Count <= 0)
                    {
                        new SybeTo.Forms.frm_item_not_found("");
                        // An empty result here calls cancelEntering(true), while the id checks
                        // below only clear txtInput.Text. These are the two different reset paths
                        // this method uses.
                        cancelEntering(true);
                        return;
                    }
                    // Only the first match is used. Several matches for a label's barcode are not
                    // offered for choice, unlike the generic search below.
                    search.ItemId = labelItems[0].id;
                    groupId = labelItems[0].group_id;
                    if (search.ItemId <= 0 || groupId <= 0)
                    {
                        new SybeTo.Forms.frm_item_not_found("");
                        txtInput.Text = "";
                        return;
                    }
                    // Forcing ByLabel sends the item to scanner_AddItemByLabel at the end. In the
                    // order-control block it also skips the row-filling loops.
                    criteria = SybeTo.Models.Retail.SearchCriteria.ByLabel;
                }
                else
                {
                    string prefix = "";
                    try
                    {
                        // The first two characters of the trimmed text are taken as the barcode
                        // prefix. Text shorter than two characters makes Substring throw, and the
                        // catch uses a fallback prefix instead.
                        prefix = txtInput.Text.Trim().Substring(0, 2);
                    }
                    catch
                    {
                        prefix = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1208075959 ^ -1207978253);
                    }
                    // Both prefixes and both masks come from server_settings, keyed by the
                    // BarcodePrefixes enum member names.
                    string pcsPrefix = SybeTo.Global.Settings.Setting.server_settings[SybeTo.Forms.frm_rmk.BarcodePrefixes.BARCODES_PCS_PREFIX.ToString()];
                    string nonPcsPrefix = SybeTo.Global.Settings.Setting.server_settings[SybeTo.Forms.frm_rmk.BarcodePrefixes.BARCODES_NONPCS_PREFIX.ToString()];
                    string code = "";
                    int position = 0;
                    string mask = "";
                    // The weight (non-piece) prefix is tested first, so if both settings hold the
                    // same prefix, the weight mask wins.
                    if (nonPcsPrefix == prefix)
                    {
                        mask = SybeTo.Global.Settings.Setting.server_settings[SybeTo.Forms.frm_rmk.BarcodePrefixes.BARCODES_NONPCS_MASK.ToString()];
                    }
                    else
                    {
                        if (pcsPrefix == prefix)
                        {
                            mask = SybeTo.Global.Settings.Setting.server_settings[SybeTo.Forms.frm_rmk.BarcodePrefixes.BARCODES_PCS_MASK.ToString()];
                        }
                    }
                    // No matching prefix leaves mask empty. The text then falls through to the
                    // generic search with the whole input and the caller's criteria.
                    if (!string.IsNullOrWhiteSpace(mask))
                    {
                        // In a mask, runs of C, W and Q mark where the item code, the weight and
                        // the piece count sit in the input. The input must reach past the last of
                        // those positions. For example, a mask "XXCCCCCWWWWWX" has its last W at
                        // index 11, so the input needs at least 12 characters.
                        if (txtInput.Text.Length <= mask.LastIndexOfAny(new[] { 'C', 'W', 'Q' }))
                        {
                            new SybeTo.Forms.frm_item_not_found("");
                            txtInput.Text = "";
                            return;
                        }
                        // Reading starts at the first C, and each loop copies input characters
                        // while the mask shows that letter. With the mask above and input
                        // "2100123012507", the code is "00123", and the weight loop continues at
                        // index 7 with "01250".
                        position = mask.IndexOf('C');
                        for (; mask[position] == 'C'; position++)
                        {
                            code += txtInput.Text[position];
                        }
                        int codeValue;
                        // The code digits must parse as an int. Otherwise the method returns
                        // silently with the input untouched.
                        if (!int.TryParse(code, out codeValue))
                        {
                            return;
                        }
                        System.Collections.Generic.List<SybeTo.Models.Retail.ItemSearch> codeItems;
                        // The code is searched as the extracted string, leading zeros included, by
                        // ByCode.
                        codeItems = retail.SearchItem(code, SybeTo.Models.Retail.SearchCriteria.ByCode, null);
                        if (retail.ErrorNo > 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                            return;
                        }
                        if (codeItems == null || codeItems.Count <= 0)
                        {
                            new SybeTo.Forms.frm_item_not_found("");
                            cancelEntering(true);
                            return;
                        }
                        search.ItemId = codeItems[0].id;
                        groupId = codeItems[0].group_id;
                        // Unlike the other paths, an invalid id or group here returns without the
                        // not-found form.
                        if (search.ItemId <= 0 || groupId <= 0)
                        {
                            return;
                        }
                        if (nonPcsPrefix == prefix)
                        {
                            string weight = "";
                            for (; mask[position] == 'W'; position++)
                            {
                                weight += txtInput.Text[position];
                            }
                            int weightValue;
                            if (!int.TryParse(weight, out weightValue))
                            {
                                return;
                            }
                            // The weight digits are read as thousandths. 1250 becomes 1.25,
                            // computed in double and then converted to decimal.
                            quantity = System.Convert.ToDecimal(weightValue * 0.001);
                        }
                        else
                        {
                            if (pcsPrefix == prefix)
                            {
                                string count = "";
                                for (; mask[position] == 'Q'; position++)
                                {
                                    count += txtInput.Text[position];
                                }
                                int countValue;
                                if (!int.TryParse(count, out countValue))
                                {
                                    return;
                                }
                                // Piece barcodes give a whole-number quantity taken directly from
                                // the Q digits.
                                quantity = System.Convert.ToDecimal(countValue);
                            }
                        }
                    }
                }
            }
            else
            {
                // In label mode, the label's length decides where its 14-character barcode sits.
                if (GetEnteringDataType() == SybeTo.Models.Retail.EnteringDataType.Label)
                {
                    label = txtInput.Text.Trim();
                    int labelLength = label.Length;
                    // A length of 29 puts the barcode at the start, and lengths 31, 35, 37, 83 and
                    // 90 put it after two leading characters. Any other length leaves barcode
                    // empty, which ends in the not-found branch below.
                    switch (labelLength)
                    {
                        case 29:
                            barcode = label.Substring(0, 14);
                            break;
                        case 31:
                        case 35:
                        case 37:
                        case 90:
                        case 83:
                            barcode = label.Substring(2, 14);
                            break;
                    }
                    // Leading zeros are stripped, so "00000012345678" is searched as "12345678". A
                    // barcode made only of zeros becomes empty and counts as not found.
                    barcode = barcode.TrimStart('0');
                    if (string.IsNullOrWhiteSpace(barcode))
                    {
                        new SybeTo.Forms.frm_item_not_found("");
                        txtInput.Text = "";
                        return;
                    }
                    // The criteria is not changed in this path, so the final routing depends on
                    // the value the caller passed in.
                    System.Collections.Generic.List<SybeTo.Models.Retail.ItemSearch> barcodeItems = retail.SearchItem(barcode, SybeTo.Models.Retail.SearchCriteria.ByBarcode, null);
                    if (retail.ErrorNo > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                        return;
                    }
                    if (barcodeItems == null || barcodeItems.Count <= 0)
                    {
                        new SybeTo.Forms.frm_item_not_found("");
                        cancelEntering(true);
                        return;
                    }
                    search.ItemId = barcodeItems[0].id;
                    groupId = barcodeItems[0].group_id;
                    if (search.ItemId <= 0 || groupId <= 0)
                    {
                        new SybeTo.Forms.frm_item_not_found("");
                        txtInput.Text = "";
                        return;
                    }
                }
                else
                {
                    long codeNumber;
                    // In Code mode the text must parse as a long, or the input is cleared and
                    // nothing is searched. Other entry types go on to the generic search
                    // unchecked.
                    if (GetEnteringDataType() == SybeTo.Models.Retail.EnteringDataType.Code && !long.TryParse(txtInput.Text, out codeNumber))
                    {
                        txtInput.Text = "";
                        return;
                    }
                }
            }
            if (search.ItemId <= 0)
            {
                System.Collections.Generic.List<SybeTo.Models.Retail.ItemSearch> items;
                // The generic search uses the raw, untrimmed input text with whatever criteria has
                // survived to this point.
                items = retail.SearchItem(txtInput.Text, criteria, null);
                if (retail.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                    return;
                }
                if (items == null || items.Count <= 0)
                {
                    new SybeTo.Forms.frm_item_not_found("");
                    txtInput.Text = "";
                    return;
                }
                search.ItemId = items[0].id;
                groupId = items[0].group_id;
                // Several matches open frm_item_search with all of them, the typed text and the
                // sale's price type, so the user can choose one.
                if (items.Count > 1)
                {
                    SybeTo.Forms.frm_item_search searchForm = new frm_item_search(ref signalR, items.ToArray(), txtInput.Text, true, CurrentSale().price_type_id, 0);
                    if (searchForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        search.ItemId = searchForm.id_;
                        groupId = searchForm.group_id_;
                        // The chosen item is loaded again to see whether it has child items. If
                        // so, a second frm_item_search, opened with the parent id, picks the
                        // child.
                        SybeTo.Models.Retail.Item selectedItem = retail.GetItemById(search.ItemId, 0);
                        if (selectedItem.has_child)
                        {
                            SybeTo.Forms.frm_item_search childForm = new frm_item_search(ref signalR, null, null, false, 0, selectedItem.id);
                            if (childForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            {
                                search.ItemId = childForm.id_;
                                groupId = childForm.group_id_;
                                // A child item that is not labeled cannot take the label route, so
                                // ByLabel is downgraded to ByCode. It then goes to stockAddItem
                                // instead.
                                if (!retail.GetItemById(search.ItemId, 0).is_labeled && criteria == SybeTo.Models.Retail.SearchCriteria.ByLabel)
                                {
                                    criteria = SybeTo.Models.Retail.SearchCriteria.ByCode;
                                }
                            }
                            else
                            {
                                // Cancelling the child picker shows error 3054 and adds nothing.
                                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3054, "").ToString());
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Cancelling the first picker returns silently.
                        return;
                    }
                    // The input is cleared here only on the multi-match path. The single-match
                    // path leaves it for the add calls.
                    txtInput.Text = "";
                }
                else
                {
                    // A single match still needs the child check, using the same picker, error and
                    // criteria downgrade as the multi-match path.
                    SybeTo.Models.Retail.Item foundItem = retail.GetItemById(search.ItemId, 0);
                    if (foundItem.has_child)
                    {
                        SybeTo.Forms.frm_item_search childSearchForm = new frm_item_search(ref signalR, null, null, false, 0, foundItem.id);
                        if (childSearchForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            search.ItemId = childSearchForm.id_;
                            groupId = childSearchForm.group_id_;
                            if (!retail.GetItemById(search.ItemId, 0).is_labeled && criteria == SybeTo.Models.Retail.SearchCriteria.ByLabel)
                            {
                                criteria = SybeTo.Models.Retail.SearchCriteria.ByCode;
                            }
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3054, "").ToString());
                            return;
                        }
                    }
                }
            }
            // Sales linked to a delivery order, with OrderDeliveryQuantityControl on, may only
            // fill that order's quantities. Successful non-label entries update existing rows and
            // return before any new line is added.
            if (CurrentSale().doc_order_delivery_id > 0 && SybeTo.Global.Settings.Setting.cash_settings.OrderDeliveryQuantityControl)
            {
                SybeTo.Models.Retail.StockOperation[] orderRows;
                // Collects every row of the monitor grid's data source whose item id equals the
                // resolved ItemId. Rows with no item never match.
                orderRows = System.Array.FindAll((SybeTo.Models.Retail.StockOperation[])Monitor_group.DataSource, new System.Predicate<SybeTo.Models.Retail.StockOperation>(search.IsRowOfItem));
                // An item that is not in the order is rejected with a message.
                if (!ArrayOpr.NotNullAndHasLength(orderRows))
                {
                    new SybeTo.Forms.frm_item_not_found(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2117225506 ^ 2117106778)));
                    return;
                }
                // The scanned and ordered totals are summed over all of the item's rows, because
                // one item can appear on several order lines.
                decimal scanned = 0;
                decimal ordered = 0;
                foreach (SybeTo.Models.Retail.StockOperation row in orderRows)
                {
                    scanned += row.quantity;
                    ordered += row.order_opr_quantity;
                }
                // Once the item is fully scanned, any further entry is refused with a message.
                if (scanned == ordered)
                {
                    new SybeTo.Forms.frm_message(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-362971669)) ^ 362853063)), this);
                    return;
                }
                if (quantity > 0)
                {
                    // The barcode quantity may not push the total past the order. For example,
                    // ordered 5 and scanned 4 rejects a weight of 1.25, since 5.25 is greater than
                    // 5.
                    if (quantity + scanned > ordered)
                    {
                        new SybeTo.Forms.frm_message(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~974233628 ^ -974360871), this);
                        return;
                    }
                    // Label entries skip the row updates here and continue to
                    // scanner_AddItemByLabel below.
                    if (criteria != SybeTo.Models.Retail.SearchCriteria.ByLabel)
                    {
                        foreach (SybeTo.Models.Retail.StockOperation row in orderRows)
                        {
                            // Prefers the first unfinished row that can take the whole quantity at
                            // once, so one row is changed where possible.
                            if (!(row.quantity == row.order_opr_quantity) && row.quantity + quantity <= row.order_opr_quantity)
                            {
                                UpdateStockOprQuantity(row.uuid, quantity);
                                RefreshDocSale_OnCaret(null);
                                return;
                            }
                        }
                        // Otherwise the quantity is split over rows in order, each taking its
                        // missing amount. Rows missing 0.5 and 1 with a quantity of 1.2 get 0.5
                        // and then 0.7.
                        foreach (SybeTo.Models.Retail.StockOperation row in orderRows)
                        {
                            decimal missing = row.order_opr_quantity - row.quantity;
                            if (missing > 0)
                            {
                                // The loop stops as soon as the quantity is used up.
                                if (!(quantity > 0))
                                {
                                    break;
                                }
                                if (quantity < missing)
                                {
                                    missing = quantity;
                                }
                                UpdateStockOprQuantity(row.uuid, missing);
                                quantity -= missing;
                            }
                        }
                        RefreshDocSale_OnCaret(null);
                        return;
                    }
                }
                else
                {
                    // With no barcode quantity, each scan counts as ScanItemQuantityNums, which
                    // must also fit within the ordered total.
                    if ((decimal)SybeTo.Global.Settings.Setting.cash_settings.ScanItemQuantityNums + scanned > ordered)
                    {
                        new SybeTo.Forms.frm_message(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(100972027 ^ 101090601), this);
                        return;
                    }
                    if (criteria != SybeTo.Models.Retail.SearchCriteria.ByLabel)
                    {
                        foreach (SybeTo.Models.Retail.StockOperation row in orderRows)
                        {
                            // Same single-row preference as above, but using the configured
                            // per-scan quantity.
                            if (!(row.quantity == row.order_opr_quantity) && row.quantity + (decimal)SybeTo.Global.Settings.Setting.cash_settings.ScanItemQuantityNums <= row.order_opr_quantity)
                            {
                                UpdateStockOprQuantity(row.uuid, (decimal)SybeTo.Global.Settings.Setting.cash_settings.ScanItemQuantityNums);
                                RefreshDocSale_OnCaret(null);
                                return;
                            }
                        }
                        {
                            decimal rest;
                            // rest starts at the per-scan quantity and is split over the
                            // unfinished rows in the same way as the barcode quantity above.
                            rest = (decimal)SybeTo.Global.Settings.Setting.cash_settings.ScanItemQuantityNums;
                            foreach (SybeTo.Models.Retail.StockOperation row in orderRows)
                            {
                                decimal missing = row.order_opr_quantity - row.quantity;
                                if (missing > 0)
                                {
                                    if (!(rest > 0))
                                    {
                                        break;
                                    }
                                    if (rest < missing)
                                    {
                                        missing = rest;
                                    }
                                    UpdateStockOprQuantity(row.uuid, missing);
                                    rest -= missing;
                                }
                            }
                            RefreshDocSale_OnCaret(null);
                            return;
                        }
                    }
                }
            }
            // Label criteria goes through scanner_AddItemByLabel with the derived barcode and the
            // original label.
            if (criteria == SybeTo.Models.Retail.SearchCriteria.ByLabel)
            {
                scanner_AddItemByLabel(search.ItemId, barcode, label);
                return;
            }
            // Only PosValue entries pass their barcode on. Other entry types pass an empty string.
            // quantity is 0 unless a weight or piece barcode set it.
            if (GetEnteringDataType() == SybeTo.Models.Retail.EnteringDataType.PosValue)
            {
                stockAddItem(search.ItemId, quantity, barcode);
                return;
            }
            stockAddItem(search.ItemId, quantity, "");
        }

        /// <summary>
        /// Sets the quantity of the focused receipt row from the input box and redraws the grid
        /// with that row kept in focus.
        /// </summary>
        private void OnQuantityEntered()
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            // Without a focused row key there is nothing to edit.
            if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
            {
                return;
            }
            if (!ValidateDoc())
            {
                return;
            }
            // Rows that have the column_is_returned flag set, or a value in column_parent_uuid, cannot be edited,
            // and error 3012 is shown.
            if (System.Convert.ToBoolean(gridViewSale.GetFocusedRowCellValue(column_is_returned)) || gridViewSale.GetFocusedRowCellValue(column_parent_uuid) != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3012, "").ToString());
                return;
            }
            string uuid = ((gridViewSale.GetFocusedRowCellValue(colRowKey)).ToString());
            decimal quantity;
            // The text is passed through ToDecimalStr before parsing. A value that cannot be
            // parsed returns without a message.
            if (!decimal.TryParse(System.StringExtension.ToDecimalStr(txtInput.Text), out quantity))
            {
                return;
            }
            if (quantity <= 0)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(1010, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~974233628 ^ -974360993)), this);
                return;
            }
            // Piece units keep only the whole part, so 2.7 becomes 2.
            if ((SybeTo.Models.Retail.UnitType)gridViewSale.GetFocusedRowCellValue(column_unit_id) == SybeTo.Models.Retail.UnitType.pcs)
            {
                quantity = System.Math.Truncate(quantity);
            }
            // Quantities above 999999 are refused.
            if (quantity > 999999)
            {
                new SybeTo.Forms.frm_message(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-475197244 ^ -475062292)), this);
                return;
            }
            ((System.Windows.Forms.Control)m7yO59Ts53).Enabled = false;
            // The control disabled just before this call is re-enabled on both the error exit and
            // the normal exit. The two -1m arguments go to EditStockOperation_Row together with
            // the new quantity.
            bool edited = retail.EditStockOperation_Row(uuid, quantity, -1m, -1m);
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                ((System.Windows.Forms.Control)m7yO59Ts53).Enabled = true;
                return;
            }
            if (edited)
            {
                // CHMHfjjDTg runs only after a successful edit and before the grid is refreshed on
                // the same row.
                CHMHfjjDTg();
                RefreshDocSale_OnCaret(uuid);
            }
            ((System.Windows.Forms.Control)m7yO59Ts53).Enabled = true;
        }

        /// <summary>
        /// Records a cash operation of the given type for the typed amount, then prints its cheque.
        /// operationType is passed unchanged to AddCashOperations and to PrintCashInOutCheque.
        /// </summary>
        private void OnCashOptionEntered(long operationType)
        {
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            // With no payment types returned, the method ends without a message and without
            // resetting the input.
            SybeTo.Models.Retail.PaymentType[] paymentTypes = retail.GetPaymentTypes(true);
            if (!ArrayOpr.NotNullAndHasLength(paymentTypes))
            {
                return;
            }
            long paymentTypeId = 0;
            // More than one payment type opens frm_payment_type_list, and its id property supplies
            // the choice. Cancelling shows a message and stops.
            if (paymentTypes.Length > 1)
            {
                SybeTo.Forms.frm_payment_type_list paymentForm = new frm_payment_type_list(ref paymentTypeId);
                if (paymentForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    new SybeTo.Forms.frm_message(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2007298399 - 1374859754) ^ 912944481)), this);
                    return;
                }
                paymentTypeId = paymentForm.id;
            }
            else
            {
                // Exactly one payment type is used directly without asking.
                if (paymentTypes.Length == 1)
                {
                    paymentTypeId = paymentTypes[0].id;
                }
            }
            bool parsed;
            decimal amount;
            // A failed parse leaves amount at 0, so it is caught by the amount <= 0 check below
            // before parsed is ever tested.
            parsed = decimal.TryParse(txtInput.Text, out amount);
            bool added = false;
            if (amount <= 0)
            {
                new SybeTo.Forms.frm_message(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1079754424 ^ -1079611210), this);
                return;
            }
            if (amount > 999999999)
            {
                new SybeTo.Forms.frm_message(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1559614136 ^ 1559747984)), this);
                return;
            }
            if (parsed)
            {
                added = retail.AddCashOperations(paymentTypeId, operationType, amount);
            }
            // A storage error is shown but does not stop the method. It still reaches
            // cancelEntering, and the cheque is printed only if added is true.
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
            }
            if (added)
            {
                retail.PrintCashInOutCheque(CurrentSale().uuid, operationType, amount, CurrentSale());
            }
            // Every path past the amount checks ends by resetting entry through
            // cancelEntering(true).
            cancelEntering(true);
        }

        /// <summary>
        /// Applies a percent to every row of the current sale through
        /// EditStockOpr_Discount_Percent, passing true as the third argument.
        /// </summary>
        private void OnPercentDiscount()
        {
            if (gridViewSale.RowCount < 1)
            {
                return;
            }
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            decimal percent;
            if (!decimal.TryParse(txtInput.Text, out percent))
            {
                return;
            }
            // Accepted percents lie strictly between 0 and 100. Values of 0 or less give error
            // 3031, and values of 100 or more give error 3030.
            if (percent <= 0)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2008220175 ^ -2008100891)), this);
                return;
            }
            if (percent >= 100)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1054912713 << 4 ^ -301384030)), this);
                return;
            }
            // Price type 0 supplies max_discount. A max_discount of 0 means no cap is applied.
            SybeTo.Models.Retail.PriceType priceType = retail.GetPriceTypeById(0);
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }
            if (priceType.max_discount > 0 && percent > priceType.max_discount)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395926524 ^ -1396058774), priceType.max_discount)), this);
                return;
            }
            bool edited;
            edited = retail.EditStockOpr_Discount_Percent(CurrentSale().uuid, percent, true, CurrentSale().price_type_id);
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }
            // The focused row key is read after the edit so the refresh can return focus to the
            // same row.
            string uuid = ((gridViewSale.GetFocusedRowCellValue(colRowKey)).ToString());
            if (edited)
            {
                RefreshDocSale_OnCaret(uuid);
            }
        }

        /// <summary>
        /// Applies a percent discount to the focused row only. It is checked against the same
        /// max_discount as the sale-wide version.
        /// </summary>
        private void OnRowPercentDiscount()
        {
            if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3008, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(1706192326)) ^ -1706057606)).ToString());
                return;
            }
            // Returned rows and rows with a parent uuid cannot be discounted and show error 3012,
            // as in OnQuantityEntered.
            if (System.Convert.ToBoolean(gridViewSale.GetFocusedRowCellValue(column_is_returned)) || gridViewSale.GetFocusedRowCellValue(column_parent_uuid) != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(3012, "").ToString());
                return;
            }
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            string uuid = ((gridViewSale.GetFocusedRowCellValue(colRowKey)).ToString());
            decimal percent;
            if (!decimal.TryParse(txtInput.Text, out percent))
            {
                return;
            }
            if (percent <= 0)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395926524 ^ -1396054000)), this);
                return;
            }
            // Here exactly 100 passes the range check, whereas the sale-wide discount refuses 100.
            if (percent > 100)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(1706192326)) ^ -1706057626)), this);
                return;
            }
            SybeTo.Models.Retail.PriceType priceType = retail.GetPriceTypeById(0);
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }
            if (priceType.max_discount > 0 && percent > priceType.max_discount)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-469803165)) ^ 469938163), priceType.max_discount)), this);
                return;
            }
            // The discount is applied with the sale's price type, and the grid is redrawn on the
            // same row only when the edit reports a change.
            bool edited = retail.EditStockOpr_Row_Discount_Percent(uuid, percent, true, CurrentSale().price_type_id);
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }
            if (edited)
            {
                RefreshDocSale_OnCaret(uuid);
            }
        }

        /// <summary>
        /// Takes a fixed amount off the sale by scaling the prices of all unreversed rows by one
        /// ratio, then saves the whole row array. When readInput is false, or _value is positive,
        /// _value is used as given and the input box is not read.
        /// </summary>
        private void OnPriceDiscount(bool checkMaxDiscount, decimal _value = 0, bool readInput = true)
        {
            DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle overlay = null;
            try
            {
                if (gridViewSale.RowCount < 1)
                {
                    return;
                }
                // The overlay starts after the row-count check. The finally block always calls
                // OverlaySplashScreenStop, including on every early return, with null when the
                // overlay was never started.
                overlay = OverlaySplashScreenStart();
                if (GetSaleTotal() <= 0)
                {
                    new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-827934531 ^ -828077507)), this);
                    return;
                }
                SybeTo.Models.Retail.StockOperation[] rows = (SybeTo.Models.Retail.StockOperation[])Monitor_group.DataSource;
                decimal discountSum = _value;
                if (readInput && _value <= 0)
                {
                    if (!decimal.TryParse(txtInput.Text, out discountSum))
                    {
                        new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-700161702 ^ -700034062)), this);
                        return;
                    }
                    if (discountSum <= 0)
                    {
                        new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1984748713 ^ -1984884245)), this);
                        return;
                    }
                    if (discountSum > 999999999)
                    {
                        new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1984748713 ^ -1984780459)), this);
                        return;
                    }
                }
                // The discount cannot exceed the sale total. This check also applies to values
                // passed in by callers.
                if (discountSum > GetSaleTotal())
                {
                    new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(255499552)) ^ -255373302)), this);
                    return;
                }
                SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
                decimal newTotal = GetSaleTotal() - discountSum;
                decimal ratio;
                // The ratio is rounded to two decimals. A total of 200 with 30 off gives 170 / 200
                // = 0.85, which makes percent 15 for the max_discount check.
                ratio = System.Math.Round(newTotal / GetSaleTotal(), 2);
                decimal percent = (1 - ratio) * 100;
                SybeTo.Models.Retail.PriceType priceType = retail.GetPriceTypeById(0);
                if (retail.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                    return;
                }
                // With checkMaxDiscount false, the price-type cap is not applied.
                if (checkMaxDiscount && priceType.max_discount > 0 && percent > priceType.max_discount)
                {
                    new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3030, string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~-2068414069 ^ 2068541722), priceType.max_discount)), this);
                    return;
                }
                decimal distributedTotal = 0;
                decimal difference;
                string focusedUuid;
                bool edited;
                // Rows that have a reversal, or that reverse another row, keep their price. The
                // others are scaled in place on the grid's data-source objects.
                foreach (SybeTo.Models.Retail.StockOperation row in rows)
                {
                    if (!row.has_storno && string.IsNullOrWhiteSpace(row.storno_uuid))
                    {
                        row.price *= ratio;
                        distributedTotal += row.price * row.quantity;
                    }
                }
                // Rounding the ratio leaves a remainder. A total of 300 with 100 off gives a ratio
                // of 0.67, so a distributed total of 201 leaves a difference of -1.
                difference = newTotal - distributedTotal;
                if (difference != 0)
                {
                    decimal maxPrice = 0;
                    decimal maxPriceQuantity = 0;
                    int maxIndex = 0;
                    int index = -1;
                    decimal correction;
                    // The remainder goes to the highest-priced unreversed row, the first one on
                    // ties, spread over its quantity. A price of 67 with quantity 1 becomes 66,
                    // while quantity 3 gives a correction of -0.33 per unit.
                    foreach (SybeTo.Models.Retail.StockOperation row in rows)
                    {
                        index++;
                        if (!row.has_storno && string.IsNullOrWhiteSpace(row.storno_uuid) && maxPrice < row.price)
                        {
                            maxPrice = row.price;
                            maxPriceQuantity = row.quantity;
                            maxIndex = index;
                        }
                    }
                    // A zero quantity divides by 1 instead, so the division cannot fail.
                    correction = System.Math.Round(difference / (maxPriceQuantity == 0 ? 1 : maxPriceQuantity), 2);
                    rows[maxIndex].price = rows[maxIndex].price + correction;
                }
                // The focused key is captured before saving so the refresh can return to that row.
                focusedUuid = gridViewSale.GetFocusedRowCellValue(colRowKey).ToString();
                // The whole array, including rows whose prices were left unchanged, is sent to
                // EditStockOperation_Discount_Price.
                edited = retail.EditStockOperation_Discount_Price(rows);
                if (retail.ErrorNo > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                    return;
                }
                if (edited)
                {
                    RefreshDocSale_OnCaret(focusedUuid);
                }
            }
            finally
            {
                OverlaySplashScreenStop(overlay);
            }
        }
        /// <summary>
        /// Calls the same sale-wide percent method as OnPercentDiscount but with false as its third
        /// argument and no max_discount check. Accepted values are greater than 0 and up to 1000,
        /// and values above that give error 3038.
        /// </summary>
        private void OnPercentAllowance()
        {
            if (gridViewSale.RowCount < 1)
            {
                return;
            }
            decimal discountValue;
            if (!decimal.TryParse(txtInput.Text, out discountValue))
            {
                return;
            }
            if (discountValue <= 0)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3031, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1463533832 ^ 1463415306)), this);
                return;
            }
            if (discountValue > 1000)
            {
                new SybeTo.Forms.frm_message(new SybeTo.Models.Errors.Error(3038, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1355356221 << 2 ^ -1126585312)), this);
                return;
            }
            SybeTo.Persistents.Retail.PersistentRetail retail = new SybeTo.Persistents.Retail.PersistentRetail();
            bool edited = retail.EditStockOpr_Discount_Percent(CurrentSale().uuid, discountValue, false, CurrentSale().price_type_id);
            if (retail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new SybeTo.Models.Errors.Error(retail.ErrorNo, retail.ErrorDescription).ToString());
                return;
            }
            string uuid = gridViewSale.GetFocusedRowCellValue(colRowKey).ToString();
            if (edited)
            {
                RefreshDocSale_OnCaret(uuid);
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        private void UpdateCahs(bool checkMaxDiscount, decimal _value, bool readInput) => OnPriceDiscount(checkMaxDiscount, _value, readInput);

        /// <summary>Holds the item a search found; its predicate picks the receipt rows of that item.</summary>
        private sealed class ItemMatch
        {
            /// <summary>
            /// OnBarcodeEntered sets this field along whichever lookup path succeeds, and
            /// IsRowOfItem reads it during Array.FindAll.
            /// </summary>
            public long ItemId;
            /// <summary>
            /// Rows with no item never match, so they cannot count toward the scanned or ordered
            /// totals.
            /// </summary>
            public bool IsRowOfItem(SybeTo.Models.Retail.StockOperation row) => row.item != null && row.item.id == ItemId;
        }

        // The entries of the input box's other dispatcher (txtInput_KeyPress) reach the same
        // operations; like them, these read the typed value from the input box.
        private System.Threading.Tasks.Task FindAndAddItem(SybeTo.Models.Retail.EnteringDataType type, string text)
        {
            // Maps the entry type to a search criteria. Code, Articul and Label have their own
            // criteria, and every other type searches by barcode. The work runs synchronously
            // before the completed task is returned.
            switch (type)
            {
                case SybeTo.Models.Retail.EnteringDataType.Code: OnBarcodeEntered(SybeTo.Models.Retail.SearchCriteria.ByCode); break;
                case SybeTo.Models.Retail.EnteringDataType.Articul: OnBarcodeEntered(SybeTo.Models.Retail.SearchCriteria.ByArticul); break;
                case SybeTo.Models.Retail.EnteringDataType.Label: OnBarcodeEntered(SybeTo.Models.Retail.SearchCriteria.ByLabel); break;
                default: OnBarcodeEntered(SybeTo.Models.Retail.SearchCriteria.ByBarcode); break;
            }
            return System.Threading.Tasks.Task.CompletedTask;
        }
        /// <summary>
        /// Label entry goes through the same mapping, so it searches with ByLabel.
        /// </summary>
        private System.Threading.Tasks.Task AddItemByLabel(string text) => FindAndAddItem(SybeTo.Models.Retail.EnteringDataType.Label, text);
        private void SetRowQuantity(decimal quantity) => OnQuantityEntered();
        /// <summary>
        /// A positive value selects operation type 3, and zero or a negative value selects type 4.
        /// The amount itself is still read from the input box.
        /// </summary>
        private void RegisterCashOperation(decimal value) => OnCashOptionEntered(value > 0 ? 3L : 4L);
        /// <summary>
        /// Only the sign of percent matters here. Negative selects OnPercentDiscount, zero or
        /// positive selects OnPercentAllowance, and both read the actual number from the input box.
        /// </summary>
        private void ApplySaleDiscount(decimal percent)
        {
            if (percent < 0) OnPercentDiscount();
            else OnPercentAllowance();
        }
        /// <summary>
        /// A negative value becomes a fixed-amount discount of its magnitude with the cap check on.
        /// For example, -50 calls OnPriceDiscount(true, 50, false). Otherwise the current
        /// EnteringDataType chooses between the row percent allowance and the price allowance.
        /// </summary>
        private void ApplyRowDiscount(decimal value)
        {
            if (value < 0) OnPriceDiscount(true, -value, false);
            else if (EnteringDataType == SybeTo.Models.Retail.EnteringDataType.RowPercentAllowance) OnRowPercentAllowance();
            else OnPriceAllowance();
        }
        /// <summary>
        /// The customer card is looked up and awaited first. DrawCashChequeDeliveryOrder(null) runs
        /// only after that lookup has completed.
        /// </summary>
        private async void SetCustomerCard(string barcode)
        {
            await GetRetailCard(0, barcode, true);
            DrawCashChequeDeliveryOrder(null);
        }
        // End of the other names.
    }
}
