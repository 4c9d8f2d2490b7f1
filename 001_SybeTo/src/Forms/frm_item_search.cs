/*
 * Lets the user pick one retail item from a grid and hands its id and group id back to the caller
 * through DialogResult.OK. The constructor picks one of three modes: browse the children of
 * parent_id with the search bar hidden, show a preset list of item ids, or start empty with focus
 * in the search box. Typing calls EditTextChanged, which first asks SearchItem for matching ids in
 * the checked categories and then loads full rows with GetItems for the grid. Enter on the grid, a
 * double click or OK submits the focused row. Load restores a saved grid layout and FormClosed may
 * save it again.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_item_search : frm_base
    {
        /// <summary>
        /// When nonzero, the form lists only the children of this id, and initialGUI picks a
        /// different title.
        /// </summary>
        private long parent_id { get; set; }
        /// <summary>
        /// Set only by SubmitSeletedItem, just before DialogResult becomes OK, so the caller should
        /// read it only after an OK result.
        /// </summary>
        public long id_ { get; private set; }
        public decimal price_ { get; private set; }
        public long group_id_ { get; private set; }
        /// <summary>
        /// Passed to every GetItems and GetItemsByParentId call, so the rows carry prices for this
        /// price type.
        /// </summary>
        private long price_type_id { get; set; }
        /// <summary>
        /// While true, the next Enter key-up on the grid is swallowed once and the flag is cleared,
        /// instead of submitting a row.
        /// </summary>
        private bool disable_key_press { get; set; }

        /// <summary>
        /// Reports failures through ErrorNo and ErrorDescription, which this form reads after each
        /// call.
        /// </summary>
        private Persistents.Retail.PersistentRetail oPersistentRetail;
        /// <summary>
        /// Passed by ref on to frm_item_quantity when the stock button is clicked.
        /// </summary>
        private Persistents.SignalRServer.SignalRClient SignalRClient;

        public frm_item_search(
            ref Persistents.SignalRServer.SignalRClient _SignalRClient,
            Models.Retail.ItemSearch[] _item_ids = null,
            string search_str = null,
            bool _disable_key_press = false,
            long price_type_id = 0,
            long parent_id = 0)
        {
            InitializeComponent();
            // Relative to the process working directory; Load reads this file and FormClosed
            // writes it.
            GridLayOutPath = Environment.CurrentDirectory + "\\item_search.xml";
            oPersistentRetail = new Persistents.Retail.PersistentRetail();
            SignalRClient = _SignalRClient;

            this.price_type_id = price_type_id;
            this.parent_id = parent_id;
            disable_key_press = _disable_key_press;
            // A nonzero parent_id wins over any item ids or search string, and it also forces the
            // Enter swallow on.
            if (parent_id != 0)
            {
                disable_key_press = true;
                LoadByParentId();
            }
            else
            {
                // && binds tighter than ||, so this is true when the id array is non-empty or when
                // the search string is not blank.
                if (_item_ids != null && _item_ids.Length > 0 || !string.IsNullOrWhiteSpace(search_str))
                {
                    LoadByItemIds(_item_ids, search_str);
                }
                else
                {
                    ActiveControl = te_search_text;
                }
            }

            InitializeForm();
        }

        /// <summary>
        /// On a load error the dialog closes as soon as it is shown, and InitializeForm still runs
        /// first. On success the search bar is hidden, because this mode only browses the
        /// children of parent_id.
        /// </summary>
        private void LoadByParentId()
        {
            Models.Retail.Item[] arr = oPersistentRetail.GetItemsByParentId(parent_id, price_type_id);
            if (oPersistentRetail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Errors.Error(oPersistentRetail.ErrorNo, oPersistentRetail.ErrorDescription).ToString());
                Shown += (s, e) => Close();
                return;
            }
            mainTableLayoutPanel.Visible = false;
            te_search_text.Visible = false;
            te_search_text.Enabled = false;
            cb_filter_categories.Visible = false;
            cb_filter_categories.Enabled = false;
            // The loading panel and BeginUpdate/EndUpdate wrap the DataSource change, so the grid
            // redraws once.
            grid_view_1.ShowLoadingPanel();
            grid_control_1.BeginUpdate();
            grid_control_1.DataSource = arr;
            grid_control_1.EndUpdate();
            grid_view_1.HideLoadingPanel();
        }

        private void LoadByItemIds(ItemSearch[] item_ids, string search_str)
        {
            // With no ids the method returns at once and the grid stays empty.
            if (item_ids == null || item_ids.Length <= 0)
            {
                return;
            }
            te_search_text.Text = search_str;

            // Keeps only the ids; for example, entries with ids 5, 9 and 12 become {5, 9, 12} for
            // GetItems.
            long[] temp = new long[item_ids.Length];
            for (int i = 0; i < item_ids.Length; i++)
            {
                temp[i] = item_ids[i].id;
            }
            Models.Retail.Item[] arr;
            arr = oPersistentRetail.GetItems(temp, price_type_id);
            if (oPersistentRetail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Errors.Error(oPersistentRetail.ErrorNo, oPersistentRetail.ErrorDescription).ToString());
                return;
            }
            grid_view_1.ShowLoadingPanel();
            grid_control_1.BeginUpdate();
            grid_control_1.DataSource = arr;
            grid_control_1.EndUpdate();
            grid_view_1.HideLoadingPanel();
        }

        private void frm_item_search_Load(object sender, EventArgs e)
        {
            try
            {
                // Restoring is best effort: a missing or unreadable file leaves the designer
                // layout in place.
                if (System.IO.File.Exists(GridLayOutPath))
                {
                    grid_view_1.RestoreLayoutFromXml(GridLayOutPath);
                }
            }
            catch (Exception)
            {
            }

            // Runs after the restore, so a saved sort never overrides the ascending order by code.
            grid_view_1.ClearSorting();
            column_code.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            initialGUI();
            // Hooked here rather than in the designer; an Enter key-up in the grid submits the
            // focused row, unless disable_key_press is set.
            grid_view_1.KeyUp += new KeyEventHandler(frm_item_search_KeyUp);
        }

        private void initialGUI()
        {
            // The title depends on the mode, and page_name shows the same text.
            if (parent_id == 0)
            {
                Text = UIHelper.Trans(668);
            }
            else
            {
                Text = UIHelper.Trans(740);
            }
            page_name.Text = Text;

            column_code.Caption = UIHelper.Trans(35);
            column_name.Caption = UIHelper.Trans(59);
            column_quantity.Caption = UIHelper.Trans(42);
            column_full_name.Caption = UIHelper.Trans(59);
            column_quantity.Caption = UIHelper.Trans(42);
            column_unit.Caption = UIHelper.Trans(67);
            column_price.Caption = UIHelper.Trans(32);
            column_barcode.Caption = UIHelper.Trans(45);
            column_discount_per_unit.Caption = UIHelper.Trans(92);
            column_price_net_per_unit.Caption = UIHelper.Trans(24);
            column_price_net.Caption = UIHelper.Trans(24);
            column_discount.Caption = UIHelper.Trans(92);
            column_sale_price.Caption = UIHelper.Trans(32);

            // Four category entries with the values 1 to 4; CheckAll checks all of them, so the
            // first search covers every category.
            string[] name = { UIHelper.Trans(11, true), "VAT+", "VAT++", UIHelper.Trans(189)};
            int[] index = { 1, 2, 3, 4 };
            var list = new List<CategoryFilterItem>();
            for (int i = 0; i < 4; i++)
            {
                list.Add(new CategoryFilterItem() { index = index[i], name = name[i] });
            }
            cb_filter_categories.Properties.DisplayMember = "name";
            cb_filter_categories.Properties.ValueMember = "index";
            cb_filter_categories.Properties.DataSource = list;
            cb_filter_categories.CheckAll();

            btn_cancel.Text = UIHelper.Trans(189, true);
        }

        private void grid_view_1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each wheel event moves the focus one row instead of scrolling. CloseEditor ends any
            // open cell edit first, a Delta of zero moves nothing, and Handled stops the grid's
            // own scrolling.
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            view.CloseEditor();
            if (e.Delta < 0)
            {
                view.MoveNext();
            }
            else if (e.Delta > 0)
            {
                view.MovePrev();
            }
            DXMouseEventArgs.GetMouseArgs(e).Handled = true;

        }

        /// <summary>
        /// Row type for the category combo: index is the value member and name is the display
        /// member.
        /// </summary>
        private class CategoryFilterItem
        {
            public int index { get; set; }
            public string name { get; set; }
        }

        private void te_search_text_search_Tick(object sender, EventArgs e)
        {
            EditTextChanged();
        }
        /// <summary>
        /// After the first edit the firing mode becomes Buffered, so later changes wait for the 700
        /// ms EditValueChangedDelay. Blank text, or text that trims to a single character, clears
        /// the grid; for example, " a " becomes "a" and clears it, while "ab" runs a search.
        /// </summary>
        private void EditTextChanged()
        {
            if (te_search_text.BackColor == System.Drawing.Color.LightPink) te_search_text.BackColor = System.Drawing.Color.White;

            te_search_text.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            string text = te_search_text.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                grid_control_1.DataSource = null;
            }
            else
            {
                text = text.Trim();
                if (text.Length > 1)
                {
                    //Cat
                    if (cb_filter_categories.EditValue == null) return;
                    // With no category checked, nothing is searched and the grid keeps its
                    // previous rows.
                    if (string.IsNullOrWhiteSpace(cb_filter_categories.EditValue.ToString())) return;
                    // The checked values arrive as one comma-separated string; for example,
                    // categories 1 and 3 give {1, 3}.
                    int[] arrCategory = Array.ConvertAll(cb_filter_categories.EditValue.ToString().Split(','), s => Convert.ToInt32(s));

                    // Two steps: SearchItem returns only matching ids, and GetItems then loads
                    // full rows priced for price_type_id.
                    List<ItemSearch> listSearchItem = oPersistentRetail.SearchItem(text, SearchCriteria.Custom, arrCategory);
                    if (oPersistentRetail.ErrorNo > 0)
                    {
                        XtraMessageBox.Show(new Models.Errors.Error(oPersistentRetail.ErrorNo, oPersistentRetail.ErrorDescription).ToString());
                        te_search_text.Enabled = true;
                        return;
                    }

                    if (listSearchItem == null || listSearchItem.Count <= 0)
                    {
                        // Pink marks "no match"; the grid keeps its previous results until the
                        // next edit turns the color back to white.
                        te_search_text.BackColor = System.Drawing.Color.LightPink;
                        return;
                    }
                    te_search_text.BackColor = System.Drawing.Color.White;

                    List<long> templistItemIds = new List<long>();
                    foreach (ItemSearch obj in listSearchItem)
                    {
                        templistItemIds.Add(obj.id);
                    }
                    var arr = oPersistentRetail.GetItems(templistItemIds.ToArray(), price_type_id);
                    if (oPersistentRetail.ErrorNo > 0)
                    {
                        XtraMessageBox.Show(new Models.Errors.Error(oPersistentRetail.ErrorNo, oPersistentRetail.ErrorDescription).ToString());
                        return;
                    }
                    grid_control_1.BeginUpdate();
                    grid_control_1.DataSource = arr;
                    grid_control_1.EndUpdate();
                }
                else
                {
                    grid_control_1.DataSource = null;
                }
            }
        }

        private void te_search_text_EditValueChanged(object sender, EventArgs e)
        {
            EditTextChanged();
        }

        private void te_search_text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter switches back to Default firing mode, so the next value change fires without
            // the buffer delay; EditTextChanged sets Buffered again.
            if (e.KeyChar == (char)Keys.Return)
            {
                te_search_text.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            SubmitSeletedItem();
        }

        private void SubmitSeletedItem()
        {
            // An empty grid has no focused row, which yields null and makes this a no-op. The
            // casts below require the id and group_id cells to hold boxed long values.
            if (grid_view_1.GetFocusedRowCellValue(column_id) is null)
            {
                return;
            }
            id_ = (long)grid_view_1.GetFocusedRowCellValue(column_id);
            group_id_ = (long)grid_view_1.GetFocusedRowCellValue(column_group_id);
            // The OK result plus the id_ and group_id_ set above are all the caller gets back.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void repo_qty_Click(object sender, EventArgs e)
        {
            // The permission check runs before any row is read; on denial, oPersistentRetail's
            // error is shown and no dialog opens.
            if (!oPersistentRetail.CheckPermission(Persistents.Retail.PersistentRetail.PermissionEnum.item_quantity_select))
            {
                XtraMessageBox.Show(new Models.Errors.Error(oPersistentRetail.ErrorNo, oPersistentRetail.ErrorDescription).ToString());
                return;
            }

            if (grid_view_1.GetFocusedRowCellValue(column_id) is null)
            {
                return;
            }

            long item_id = (long)grid_view_1.GetFocusedRowCellValue(column_id);
            string item_name = grid_view_1.GetFocusedRowCellValue(column_name).ToString();

            // Opens the stock dialog modally over this form for the focused item.
            frm_item_quantity oFrm = new frm_item_quantity(ref SignalRClient, item_id, item_name);
            oFrm.ShowDialog(this);
        }

        private void GridView_MoveUp()
        {
            // Row handle 0 is the first row, so Up does nothing there. Down stops at DataRowCount
            // - 1; with 5 rows, handle 4 stays put.
            if ((grid_view_1.FocusedRowHandle - 1) >= 0)
            {
                grid_view_1.FocusedRowHandle = grid_view_1.FocusedRowHandle - 1;
            }
        }

        private void repoUp_Click(object sender, EventArgs e)
        {
            GridView_MoveUp();
        }

        private void GridView_MoveDown()
        {
            if ((grid_view_1.FocusedRowHandle + 1) < grid_view_1.DataRowCount)
            {
                grid_view_1.FocusedRowHandle = grid_view_1.FocusedRowHandle + 1;
            }
        }

        private void repoDown_Click(object sender, EventArgs e)
        {
            GridView_MoveDown();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ok_Click_1(object sender, EventArgs e)
        {
            SubmitSeletedItem();
        }

        private void te_search_text_KeyUp(object sender, KeyEventArgs e)
        {
            // Moves focus into the grid, so a second Enter there submits the focused row through
            // frm_item_search_KeyUp.
            if (e.KeyCode == Keys.Return)
            {
                grid_view_1.Focus();
            }
        }

        private void te_search_text_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // Clearing EditValue raises EditValueChanged, and EditTextChanged then empties the
                // grid because the text is blank.
                te_search_text.EditValue = null;
            }
        }

        private void frm_item_search_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // For example, in parent mode the first Enter only clears the flag, and the second
                // Enter submits.
                if (disable_key_press)
                {
                    disable_key_press = false;
                    return;
                }
                SubmitSeletedItem();
            }
        }

        private void frm_item_search_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Saves only when the setting allows it; any failure is swallowed so that closing
                // never throws.
                if (Global.Settings.GridLayout.AutoSaveLayoutBeforeClose)
                {
                    grid_view_1.SaveLayoutToXml(GridLayOutPath);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
