using SybeTo.Global;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// Lets the cashier choose one cash payment type. The type given by reference is focused when
    /// the list opens; the chosen one is read from id after an OK result.
    /// </summary>
    public partial class frm_payment_type_list : frm_base
    {
        public long id { get; private set; } = 0;

        private Persistents.Retail.PersistentRetail persistentRetail;

        public frm_payment_type_list(ref long _payment_type_id)
        {
            InitializeComponent();
            // Cancel is the result unless a row is confirmed.
            DialogResult = DialogResult.Cancel;
            id = _payment_type_id;
            persistentRetail = new Persistents.Retail.PersistentRetail();
            InitializeForm();
        }

        private void refreshData()
        {
            // The same cash types the caller counted before opening this list.
            Models.Retail.PaymentType[] paymentTypes = persistentRetail.GetPaymentTypes(true);
            if (persistentRetail.ErrorNo > 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new Models.Errors.Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription).ToString());
                return;
            }
            if (ArrayOpr.NotNullAndHasLength(paymentTypes))
            {
                grid_ctrl.BeginUpdate();
                grid_ctrl.DataSource = paymentTypes;
                grid_ctrl.EndUpdate();

                for (int i = 0; i < paymentTypes.Length; i++)
                {
                    if (paymentTypes[i].id == id)
                    {
                        grid_view.FocusedRowHandle = i;
                        break;
                    }
                }
            }
        }

        private void frm_payment_type_list_Load(object sender, EventArgs e)
        {
            page_name.Text = Languages.GetValue("Select payment type");
            btn_cancel.Text = Languages.GetValue("CANCEL");
            refreshData();
        }

        private void frm_payment_type_list_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btn_ok_Click(null, null);
                return;
            }
            base_KeyUp(sender, e);
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // No focused data row (empty list or a click outside the rows) keeps the dialog open.
            if (grid_view.GetFocusedRowCellValue(colid) == null)
            {
                return;
            }
            id = (long)(grid_view.GetFocusedRowCellValue(colid));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
