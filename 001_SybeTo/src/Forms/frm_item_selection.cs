/*
 * Lets the user pick an item: a tree of item groups sits on the left, and a grid on the right
 * lists the items of the focused group. When the form is shown it loads the groups. Focusing a
 * group node fetches that group's items at the configured price type. A double-click, Enter
 * released in the grid, or the select button reads item_id from the focused row and raises
 * OnItemAddNotify. The grid layout is restored from XML on Load and, when the global setting
 * allows, saved on close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;


using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace SybeTo.Forms
{
    public partial class frm_item_selection : frm_base
    {
        /// <summary>
        /// Raised with the focused row's item id on each confirmed selection; only the select
        /// button also closes the form, so other triggers can raise it several times.
        /// </summary>
        public event AddOperationHandler OnItemAddNotify;

        /// <summary>
        /// Holds the id last passed to OnItemAddNotify; stays 0 until a selection is made.
        /// </summary>
        public long id_ { get; private set; }
        public long group_id_ { get; private set; }

        /// <summary>
        /// Forwarded unchanged to GetItems on every group change; 0 when the caller omits it.
        /// </summary>
        private long _price_type_id;
        /// <summary>
        /// When true, the first Enter released in the grid is swallowed and the flag cleared, so
        /// only a later Enter selects.
        /// </summary>
        private bool _disable_key_press;

        Persistents.Retail.PersistentRetail PersistentRetail;
        /// <summary>
        /// Kept so it can be handed by ref to the quantity dialog.
        /// </summary>
        private Persistents.SignalRServer.SignalRClient _SignalRClient;

        public frm_item_selection(ref Persistents.SignalRServer.SignalRClient _SignalRClient, bool disable_key_press = false, long price_type_id = 0)
        {
            InitializeComponent();

            // Resolved against the process current directory, not the executable folder; Load
            // restores from this path and FormClosed writes to it.
            GridLayOutPath = Environment.CurrentDirectory + @"\Layouts\frmItemSelection.xml";

            PersistentRetail = new Persistents.Retail.PersistentRetail();

            _price_type_id = price_type_id;
            this._SignalRClient = _SignalRClient;
            _disable_key_press = disable_key_press;

            this.InitializeForm();
        }

        #region EVENTS
        private void frm_item_selection_Load(object sender, EventArgs e)
        {
            if (File.Exists(GridLayOutPath))
            {
                // Restore errors are ignored, so an unreadable or mismatched file leaves the
                // designer layout in place.
                try
                {
                    xgv_items.RestoreLayoutFromXml(GridLayOutPath);
                }
                catch (Exception) { }
            }

            // Runs after the restore, so any saved sort is replaced by ascending row_no.
            xgv_items.ClearSorting();
            gridColumn1.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            LoadLanguage();
            // Subscribed here rather than in the designer; each Load adds one more handler.
            xgv_items.KeyUp += new KeyEventHandler(xgv_items_KeyUp);
        }

        private void LoadLanguage()
        {
            this.Text = Global.Languages.GetValue(languageTag.item_selection_frm_text);
            page_name.Text = Global.Languages.GetValue(languageTag.item_selection_frm_text);
            gridColumn1.Caption = Global.Languages.GetValue(languageTag.number_symbol_dot);
            gridColumn2.Caption = Global.Languages.GetValue(languageTag.item_name);
            gridColumn5.Caption = Global.Languages.GetValue(languageTag.unit);
            gridColumn12.Caption = Global.Languages.GetValue(languageTag.group_name);
            gridColumn5.Caption = Global.Languages.GetValue(languageTag.unit);
            gridColumn7.Caption = Global.Languages.GetValue(languageTag.detail);
            gridColumn11.Caption = Global.Languages.GetValue(languageTag.price);
            gridColumn13.Caption = Global.Languages.GetValue(languageTag.barcode);
            use_imei.Caption = Global.Languages.GetValue(languageTag.use_imei);
            gridColumn10.Caption = Global.Languages.GetValue(languageTag.showcase_name);
            gridColumn8.Caption = Global.Languages.GetValue(languageTag.tax);
            gridColumn9.Caption = Global.Languages.GetValue(languageTag.group_type);
            gridColumn14.Caption = Global.Languages.GetValue(languageTag.stock);
            btn_cancel.Text = Global.Languages.GetValue(languageTag.cancel);
        }

        private void frm_item_selection_FormClosing(object sender, FormClosingEventArgs e) { }

        private void frm_item_selection_MouseWheel(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // Closes any open cell editor before focus leaves the row.
            view.CloseEditor();

            // Only the sign of Delta counts: one notch or several moves focus by exactly one row.
            if (e.Delta < 0) { view.MoveNext(); }
            else if (e.Delta > 0) { view.MovePrev(); }

            // Marking the event handled suppresses the grid's own scrolling, so the wheel moves
            // focus instead.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void xgv_items_DoubleClick(object sender, EventArgs e)
        {
            XgvItemsOnDoubleClick();
        }

        private void XgvItemsOnDoubleClick()
        {
            // Null when no row is focused, for example in an empty grid, so nothing is raised.
            if (xgv_items.GetFocusedRowCellValue(itemid) == null)
                return;

            // The unboxing cast needs item_id to be a boxed long; any other numeric type throws
            // InvalidCastException.
            this.id_ = (long)xgv_items.GetFocusedRowCellValue(itemid);

            OnItemAddNotify?.Invoke(this.id_);
        }

        private void Qty_Button_Click(object sender, EventArgs e)
        {
            // Permission is checked before reading the row; on refusal the error text comes from
            // PersistentRetail's ErrorNo and ErrorDescription.
            if (!PersistentRetail.CheckPermission(Persistents.Retail.PersistentRetail.PermissionEnum.item_quantity_select))
            {
                XtraMessageBox.Show(new Models.Errors.Error(PersistentRetail.ErrorNo, PersistentRetail.ErrorDescription).ToString());
                return;
            }

            if (xgv_items.GetFocusedRowCellValue(itemid) == null)
                return;

            long id = (long)xgv_items.GetFocusedRowCellValue(itemid);
            string name = xgv_items.GetFocusedRowCellValue(gridColumn2).ToString();
            // Modal and owned by this form; no selection is raised from this path.
            new frm_item_quantity(ref _SignalRClient, id, name).ShowDialog(this);
        }

        private void xsbt_up_Click(object sender, EventArgs e)
        {
            OnDecreaseValue();
        }

        private void OnDecreaseValue()
        {
            // On handle 0 the target would be -1, so focus stays on the first row.
            if ((xgv_items.FocusedRowHandle - 1) >= 0)
            {
                xgv_items.FocusedRowHandle = xgv_items.FocusedRowHandle - 1;
            }
        }

        private void xsbt_down_Click(object sender, EventArgs e)
        {
            OnIncreaseValue();
        }

        private void OnIncreaseValue()
        {
            // With 5 rows and focus on handle 4, 4+1 is not below 5, so focus stays on the last
            // row.
            if ((xgv_items.FocusedRowHandle + 1) < xgv_items.DataRowCount)
            {
                xgv_items.FocusedRowHandle = xgv_items.FocusedRowHandle + 1;
            }
        }

        private void SelectItem_Button_Click(object sender, EventArgs e)
        {
            // Closes even when no row was focused and nothing was raised.
            XgvItemsOnDoubleClick();
            this.Close();
        }

        private void txt_filter_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here only moves focus to the grid; selecting takes a further Enter released
            // there.
            if (e.KeyCode == Keys.Return) { xgv_items.Focus(); }
        }

        private void xgv_items_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (_disable_key_press)
                {
                    _disable_key_press = false;
                    return;
                }
                XgvItemsOnDoubleClick();
            }
        }

        private void frm_item_selection_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Saving is gated by the global setting, and write errors are swallowed so closing
                // never fails.
                if (Global.Settings.GridLayout.AutoSaveLayoutBeforeClose)
                {
                    xgv_items.SaveLayoutToXml(GridLayOutPath);
                }
            }
            catch (Exception) { }
        }

        #region DATA's

        private void LoadItemGroups(long id = 0)
        {
            // Clears the item grid first, so the previous group's items are not shown while the
            // groups reload.
            grd_item.DataSource = null;
            trl_group_tree.DataSource = null;
            trl_group_tree.ShowLoadingPanel();
            // Fetched synchronously on the UI thread, between showing and hiding the loading
            // panel.
            List<Models.Retail.ItemGroup> groups = PersistentRetail.GetItemGroupList();
            trl_group_tree.BeginUpdate();
            trl_group_tree.Nodes.Clear();
            // The designer's KeyFieldName item_group_id and ParentFieldName parent_item_group_id
            // turn this flat list into a hierarchy.
            trl_group_tree.DataSource = groups;
            trl_group_tree.ExpandAll();
            trl_group_tree.EndUpdate();
            trl_group_tree.HideLoadingPanel();
            if (trl_group_tree.Nodes.Count > 0)
            {
                // Assigning FocusedNode raises FocusedNodeChanged, which loads that group's items;
                // with id 0 the first root node is used.
                if (id > 0)
                {
                    trl_group_tree.FocusedNode = trl_group_tree.FindNodeByFieldValue("item_group_id", id);
                }
                else
                {
                    trl_group_tree.FocusedNode = trl_group_tree.Nodes[0];
                }
            }
        }

        private void LoadItemList(long group_id)
        {
            // The array replaces the previous data source entirely.
            Models.Retail.Item[] items = PersistentRetail.GetItems(group_id, _price_type_id);
            grd_item.BeginUpdate();
            grd_item.DataSource = items;
            grd_item.EndUpdate();
        }

        private void frm_item_selection_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, after Load has restored the layout, so the form is visible before the
            // groups are fetched.
            LoadItemGroups();
        }
        #endregion

        private void trl_group_tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Every node gets image index 0 from the state image collection.
            e.NodeImageIndex = 0;
        }

        private void trl_group_tree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (trl_group_tree.FocusedNode != null && trl_group_tree.Nodes.Count > 0)
            {
                if (trl_group_tree.GetFocusedRowCellValue(treeListColumn1) != null)
                {
                    // treeListColumn1 is bound to item_group_id; the cast needs a boxed long.
                    long id = (long)trl_group_tree.GetFocusedRowCellValue(treeListColumn1);
                    LoadItemList(id);
                }
            }
        }
        #endregion

        private class IndexedName
        {
            public int index { get; set; }
            public string name { get; set; }
        }
    }
}
