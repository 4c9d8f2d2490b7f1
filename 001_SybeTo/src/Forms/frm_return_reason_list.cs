/*
 * A picker dialog that lists return reasons and returns the chosen one. On load it fetches the
 * reasons through PersistentRetail and binds them to the grid. The side buttons move the focused
 * row. Confirming with the OK button, a grid double-click or Return copies the focused row's id
 * into id and closes with DialogResult.OK. Escape or any other close keeps the Cancel result set
 * in the constructor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SybeTo.Forms
{
    public partial class frm_return_reason_list : frm_base
    {
        /// <summary>
        /// Stays 0 unless a row with a non-null id is confirmed.
        /// </summary>
        public long id { get; private set; } = 0;

        private Persistents.Retail.PersistentRetail persistentRetail;
        
        public frm_return_reason_list()
        {
            InitializeComponent();
            // Set first, so closing without confirming reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            persistentRetail = new Persistents.Retail.PersistentRetail();
            InitializeForm();
        }

        private void LoadData()
        {
            var returnReasons = persistentRetail.GetReturnReason();
            // On a positive error number the error is shown and the grid stays unbound.
            if (persistentRetail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Models.Errors.Error(persistentRetail.ErrorNo, persistentRetail.ErrorDescription).ToString());
                return;
            }

            // A null or empty result also leaves the grid unbound.
            if (ArrayOpr.NotNullAndHasLength(returnReasons))
            {
                gridControl.BeginUpdate();
                gridControl.DataSource = returnReasons;
                gridControl.EndUpdate();
            }
        }

        private void frm_return_reason_list_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void frm_return_reason_list_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Return:
                    btn_ok_Click(null, null);
                    break;
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }
        private void btn_upper_Click(object sender, EventArgs e)
        {
            {
                // Stops at the first row: from handle 0 the target would be -1, so focus stays
                // put.
                if (this.gridView.FocusedRowHandle - 1 >= 0)
                {
                    this.gridView.FocusedRowHandle = this.gridView.FocusedRowHandle - 1;
                }
            }
        }

        private void btn_lower_Click(object sender, EventArgs e)
        {
            {
                // Stops at the last row: with 3 rows, handle 2 + 1 = 3 is not below 3.
                if (this.gridView.FocusedRowHandle + 1 < this.gridView.DataRowCount)
                {
                    this.gridView.FocusedRowHandle = this.gridView.FocusedRowHandle + 1;
                }
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no focused row, for example in an empty grid, this returns without closing the
            // dialog.
            if (this.gridView.GetFocusedRowCellValue(ReturnReason) == null)
            {
                return;
            }
            // The cast requires the id column to hold a boxed long.
            this.id = (long)this.gridView.GetFocusedRowCellValue(ReturnReason);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
