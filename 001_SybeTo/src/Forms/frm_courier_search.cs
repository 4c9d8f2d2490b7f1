/*
 * Searches couriers by text, pages through the results and assigns the chosen courier to one
 * delivery order over SignalR. Each edit of te_search runs ResetSearch, which checks the query and
 * calls LoadData to fill the grid. A grid double-click or OK runs Confirm, which reads the focused
 * row's id and awaits Update. The form closes with DialogResult.OK only when that assignment
 * succeeds. Each API call builds a new APIDocDeliveryClient over the shared _SignalRClient and
 * checks GetException before using its result.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_courier_search : frm_base
    {
        private SignalRClient _SignalRClient;
        /// <summary>
        /// Order that Update assigns the courier to, passed to PutDocOrderCourierAssign.
        /// </summary>
        private long _doc_order_delivery_id = 0;
        /// <summary>
        /// Offset step the paging handlers add or subtract.
        /// </summary>
        readonly int _limit = 10;
        private int _beginIndex;
        private int _currentPage;
        private int _totalData;
        private long _courier_id;

        public frm_courier_search(ref SignalRClient _SignalRClient, long _doc_order_delivery_id)
        {
            InitializeComponent();
            this._SignalRClient = _SignalRClient;
            this._doc_order_delivery_id = _doc_order_delivery_id;

            InitializeForm();
        }

        private void frm_courier_search_Load(object sender, EventArgs e)
        {
            // Focus goes to the search box so the user can type at once; the first LoadData then
            // queries with its still-empty text.
            this.ActiveControl = te_search;
            this.page_name.Text = Languages.GetValue("courier_search");
            this.col_courier_code.Caption = Languages.GetValue("courier_code");
            this.col_courier_name.Caption = Languages.GetValue("courier_name");
            this.btn_cancel.Text = Languages.GetValue("cancel");

            LoadData();
        }

        private void frm_courier_search_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void gv_MouseWheel(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            view.CloseEditor();

            // A negative delta (wheel down) moves focus one row forward and a positive one moves
            // it back; a zero delta moves nothing.
            if(e.Delta < 0)
            {
                view.MoveNext();
            }
            else if(e.Delta > 0)
            {
                view.MovePrev();
            }

            // Marking the event handled keeps the grid from scrolling on its own, so the wheel
            // only moves the focused row.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }

        private void ResetSearch()
        {
            // Clears the pink box and the "Nothing found" label left by an empty result in
            // LoadData.
            if(te_search.BackColor == System.Drawing.Color.LightPink)
            {
                te_search.BackColor = System.Drawing.Color.White;
            }

            if(lb_search_result.Visible)
            {
                lb_search_result.Visible = false;
            }

            // Restores the buffered firing that te_search_KeyPress switches off on Enter.
            te_search.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;

            string query = te_search.Text;

            if(string.IsNullOrWhiteSpace(query))
            {
                gc.DataSource = null;
                return;
            }

            query = query.Trim();

            // Queries under two characters after trimming clear the grid and skip the call; " a "
            // trims to "a", length 1, so nothing is loaded.
            if(query.Trim().Length < 2)
            {
                gc.DataSource = null;
                return;
            }

            LoadData(0);
        }

        private void te_search_EditValueChanged(object sender, EventArgs e)
        {
            ResetSearch();
        }

        /// <summary>
        /// Because this is async void, callers continue before the data arrives, and the paging
        /// handlers re-enable their buttons right away.
        /// </summary>
        private async void LoadData(long _doc_order_courier_id = 0, int _offset = 0)
        {
            gc.DataSource = null;

            APIDocDeliveryClient api = new APIDocDeliveryClient(ref _SignalRClient);
            gv.ShowLoadingPanel();

            // Requests 10 rows starting at _offset, filtered by the raw search text.
            SybeTo.Models.DocOrderDeliverys.DeliveryCourier[] data = await api.GetDeliveryCourier(te_search.Text, 10, _offset);

            gv.HideLoadingPanel();

            // A non-empty exception text wins over the data, so a failed call never fills the
            // grid.
            if(!string.IsNullOrWhiteSpace(api.GetException()))
            {
                new frm_message(api.GetException(), this);
                gv.HideLoadingPanel();
            }
            else if(!ArrayOpr.NotNullAndHasLength(data))
            {
                // An empty or null result marks the search box pink and shows the label until the
                // next edit resets both.
                new frm_message("courier_not_found", this);
                te_search.BackColor = System.Drawing.Color.LightPink;
                lb_search_result.Visible = true;
            }
            else
            {
                gc.BeginUpdate();
                gc.DataSource = data;
                gc.EndUpdate();
            }
        }

        private void te_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)13)
            {
                this.ActiveControl = te_search;
                // Switches to immediate firing so the next edit value change runs ResetSearch
                // without the buffered delay.
                te_search.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            }
        }

        private void te_search_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if(e.Button.Kind == ButtonPredefines.Delete)
            {
                te_search.EditValue = null;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Confirm();
        }

        private async void Confirm()
        {
            object rowValue = gv.GetFocusedRowCellValue(col_courier_id);

            if(rowValue == null)
            {
                return;
            }

            // The unboxing cast needs the id column to hold a long; rows with an id of zero or
            // less are ignored.
            long _courier_id = (long)rowValue;

            if(_courier_id <= 0)
            {
                return;
            }

            if(await Update(_courier_id))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Returns true only when there is no exception text, the result is not null and at least
        /// one row was affected.
        /// </summary>
        private async Task<bool> Update(long _courier_id)
        {
            APIDocDeliveryClient api = new APIDocDeliveryClient(ref _SignalRClient);

            Models.Update updated = await api.PutDocOrderCourierAssign(this._doc_order_delivery_id, _courier_id);

            if(!string.IsNullOrWhiteSpace(api.GetException()))
            {
                new frm_message(api.GetException(), this);
                gv.HideLoadingPanel();
                return false;
            }
            else if(updated == null)
            {
                new frm_message("update_courier_unsuccess", this);
                return false;
            }
            else if(updated.row_affected < 1)
            {
                new frm_message("courier_already_deleted", this);
                return false;
            }

            return true;
        }

        private void btn_prev_Click(object sender, EventArgs e)
        {
            if(_currentPage > 1)
            {
                btn_first.Enabled = false;
                _currentPage = 0;
                LoadData(0, _currentPage);
                btn_first.Enabled = true;
            }
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            // Steps the offset back by _limit only while it stays at or above zero, so 20 becomes
            // 10 and 5 is left alone.
            if(_currentPage - _limit >= 0)
            {
                btn_next.Enabled = false;
                _currentPage -= _limit;
                LoadData(0, _currentPage);
                btn_next.Enabled = true;
            }
        }

        private void btn_after_Click(object sender, EventArgs e)
        {
            if(_beginIndex > 0)
            {
                btn_after.Enabled = false;
                _currentPage += _limit;
                LoadData(0, _beginIndex);
                btn_after.Enabled = true;
            }
        }

        private void btn_last_Click(object sender, EventArgs e)
        {
            if(_totalData > 1)
            {
                btn_last.Enabled = false;
                // Offset comes from _totalData; with _totalData 3 and _limit 10 it becomes 20.
                _currentPage = (_totalData - 1) * _limit;
                LoadData(0, _currentPage);
                btn_last.Enabled = true;
            }
        }

        private void frm_courier_search_KeyUp(object sender, KeyEventArgs e)
        {
            this.base_KeyUp(sender, e);
        }
    }
}
