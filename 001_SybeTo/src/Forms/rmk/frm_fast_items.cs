using SybeTo.Global;
using SybeTo.Models.Retail;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Linq;
using System.Windows.Forms;

namespace SybeTo.Forms.rmk
{
    /// <summary>
    /// The till's quick-item buttons by group. A double click on an item reports its id through
    /// OnItemAddNotify while the dialog stays open, so several items can be added in a row.
    /// </summary>
    public partial class frm_fast_items : frm_base
    {
        public event AddOperationHandler OnItemAddNotify;

        private SignalRClient _SignalRClient;
        private long _price_type_id;
        private Persistents.Retail.PersistentRetail persistentRetail;

        public frm_fast_items(ref SignalRClient _SignalRClient, long price_type_id)
        {
            InitializeComponent();
            this._SignalRClient = _SignalRClient;
            _price_type_id = price_type_id;
            persistentRetail = new Persistents.Retail.PersistentRetail();
            DialogResult = DialogResult.Cancel;
            InitializeForm();
        }

        private void frm_fast_items_Load(object sender, EventArgs e)
        {
            btn_ok.Hide();
            page_name.Text = Languages.GetValue("Fast items");
            btn_cancel.Text = Languages.GetValue("Close");
            col_group_name.Caption = Languages.GetValue("Group");
            col_item_code.Caption = Languages.GetValue("Code");
            col_item_name.Caption = Languages.GetValue("Name");
            col_price.Caption = Languages.GetValue("Price");
            LoadGroups();
        }

        private void LoadGroups()
        {
            FastItemGroup[] groups = persistentRetail.GetFastItemGroups();
            if (persistentRetail.ErrorNo > 0)
            {
                new frm_message(new Models.Errors.Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                return;
            }
            // The trailing entry with id -1 stands for a new group, which this list does not create.
            grid_groups.DataSource = groups == null ? null : groups.Where(g => g.id >= 0).ToArray();
            LoadItems();
        }

        private void LoadItems()
        {
            object group_id = grid_view_groups.GetFocusedRowCellValue(col_group_id);
            if (group_id == null)
            {
                grid_items.DataSource = null;
                return;
            }
            FastItem[] items = persistentRetail.GetFastItems((long)group_id, _price_type_id);
            if (persistentRetail.ErrorNo > 0)
            {
                new frm_message(new Models.Errors.Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription), this);
                return;
            }
            // Inside a group the trailing entry with id -1 is the place of a new button; it is no item.
            grid_items.DataSource = items == null ? null : items.Where(i => i.id > 0).ToArray();
        }

        private void grid_view_groups_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            LoadItems();
        }

        private void grid_view_items_DoubleClick(object sender, EventArgs e)
        {
            object item_id = grid_view_items.GetFocusedRowCellValue(col_item_id);
            if (item_id == null)
                return;
            OnItemAddNotify?.Invoke((long)item_id);
        }

        private void frm_fast_items_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                grid_view_items_DoubleClick(sender, e);
                return;
            }
            base_KeyUp(sender, e);
        }
    }
}
