/*
 * Shows a customer's past item purchases as tiles and raises ItemAddNotify with an item id when a
 * tile is clicked. The constructor sizes and centres the window, then binds the purchase array to
 * the grid; Load hides the OK button and sets localized captions; ItemCustomize adjusts each
 * tile's last label as it is drawn.
 */
using System;
using System.Windows.Forms;

namespace SybeTo.Forms.rmk
{
    public partial class frm_customer_favorite_purchases : SybeTo.Forms.frm_base
    {
        public delegate void ItemAddHandler(long _item_id);
        public event ItemAddHandler ItemAddNotify;
        private SybeTo.Models.RetailCustomers.RetailCustomer_ItemPurchases[] RetailCustomerItemPurchases { get; set; }
        public frm_customer_favorite_purchases(SybeTo.Models.RetailCustomers.RetailCustomer_ItemPurchases[] _RetailCustomerItemPurchases)
        {
            InitializeComponent();
            // The size is 80% of the working area, truncated: a height of 1001 gives 800.8, then
            // 800.
            this.Height = (int)Math.Truncate((double)(Screen.PrimaryScreen.WorkingArea.Height * 0.8f));
            this.Width = (int)Math.Truncate((double)(Screen.PrimaryScreen.WorkingArea.Width * 0.8f));
            this.CenterToScreen();
            this.BringToFront();
            gridControl1.BeginUpdate();
            gridControl1.DataSource = _RetailCustomerItemPurchases;
            gridControl1.EndUpdate();
        }

        private void frm_customer_favorite_purchases_Load(object sender, EventArgs e)
        {
            this.btn_ok.Hide();
            this.page_name.Text = SybeTo.Global.Languages.GetValue("Favorite Purchases");
            this.btn_cancel.Text = SybeTo.Global.Languages.GetValue("Close");
        }

        private void tileView1_ItemClick(object sender, DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventArgs e)
        {
            // The clicked tile is read as the sending view's focused row and cast to the purchase
            // model.
            SybeTo.Models.RetailCustomers.RetailCustomer_ItemPurchases _selected = (SybeTo.Models.RetailCustomers.RetailCustomer_ItemPurchases)(sender as DevExpress.XtraGrid.Views.Tile.TileView).GetFocusedRow();
            if (_selected == null)
                return;

            // Ids of zero or below are ignored, so subscribers only ever receive positive ids.
            if (_selected.item.id > 0)
            {
                ItemAddNotify((long)_selected.item.id);
            }
        }

        private void tileView1_ItemCustomize(object sender, DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventArgs e)
        {
            // Indexes follow TileTemplate order: element 3 is bound to the brand column and
            // element 4 is the label whose design-time text is "null".
            DevExpress.XtraEditors.TileItemElement _lbl_status = e.Item.Elements[3];
            DevExpress.XtraEditors.TileItemElement _lbl_status_value = e.Item.Elements[4];
            // A blank brand clears the label; any other brand makes it show the localized "Most
            // Purchase" text.
            if(string.IsNullOrWhiteSpace(_lbl_status.Text))
            {
                _lbl_status_value.Text = "";
            }
            else
            {
                _lbl_status_value.Text = SybeTo.Global.Languages.GetValue("Most Purchase");
            }
        }
    }
}
