/*
 * Lets the user pick one price type from a grid and returns its id through the id property and
 * DialogResult. On load the captions are translated and the grid is filled from PersistentRetail.
 * Row double-click, the Return key and btn_ok all lead to btn_ok_Click, which reads the focused
 * row's id and closes with OK.
 */
using SybeTo.Global;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_price_type_list : frm_base
    {
        public long id { get; private set; } = 0;

        private Persistents.Retail.PersistentRetail persistentRetail;

        public frm_price_type_list()
        {
            InitializeComponent();
            // Any close that skips btn_ok_Click, such as Escape, therefore reports Cancel.
            DialogResult = DialogResult.Cancel; // default
            persistentRetail = new Persistents.Retail.PersistentRetail();
            InitializeForm();
        }

        #region "Public methods"
        #endregion

        #region "Private methods"

        private void refreshData()
        {
            Models.Retail.PriceType[] priceTypes = persistentRetail.GetPriceType(0);
            // On an error the message is shown and the grid keeps whatever it held before.
            if (persistentRetail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription).ToString());
                return;
            }
            // A null or empty result leaves the previous DataSource in place.
            if (ArrayOpr.NotNullAndHasLength(priceTypes))
            {
                grid_ctrl.BeginUpdate();
                grid_ctrl.DataSource = priceTypes;
                grid_ctrl.EndUpdate();
            }
        }

        #endregion

        #region "Event handlers"

        private void frm_price_type_list_Load(object sender, EventArgs e)
        {
            page_name.Text = Languages.GetValue("Select price type");
            btn_cancel.Text = Languages.GetValue("CANCEL");
            refreshData();
        }
        
        private void frm_price_type_list_KeyUp(object sender, KeyEventArgs e)
        {
            Keys keyData = e.KeyData;
            if (keyData != Keys.Return)
            {
                if (keyData != Keys.Escape)
                {
                    return;
                }
                Close();
            }
            else
            {
                btn_ok_Click(null, null);
            }
        }
        
        private void btn_scrollup_Click(object sender, EventArgs e)
        {
            int currentRowIndex = grid_view.FocusedRowHandle;
            // From handle 3 focus moves to 2; at row 0 nothing changes.
            if ((currentRowIndex - 1) >= 0)
            {
                grid_view.FocusedRowHandle = (currentRowIndex - 1);
            }
        }

        private void btn_scrolldown_Click(object sender, EventArgs e)
        {
            int currentRowIndex = grid_view.FocusedRowHandle;
            int rows = grid_view.DataRowCount;
            // With 5 rows and row 4 focused, 5 is not below 5, so focus stays.
            if ((currentRowIndex + 1) < rows)
            {
                grid_view.FocusedRowHandle = (currentRowIndex + 1);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Null when no row is focused, for example on an empty grid; id stays 0 and the form
            // stays open.
            if (grid_view.GetFocusedRowCellValue(colid) == null)
            {
                return;
            }
            id = (long)(grid_view.GetFocusedRowCellValue(colid));
            this.DialogResult = DialogResult.OK;
            Close();
        }
        
        #endregion
    }
}
