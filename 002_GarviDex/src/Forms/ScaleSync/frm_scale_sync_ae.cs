/*
 * Loads the department and price type lists from ScaleSyncPersistent and fills the combos with
 * fixed enum values. It then reads the JSON settings file and fills the editors from the entry
 * whose id matches, or from a new ScaleSyncSett. Saving reads the file again, finds or appends the
 * entry, copies the editor values into it with fallbacks, and writes the whole array back. The
 * path comes from the application settings on every read and write.
 */
using DevExpress.XtraEditors;
using GarviDex.Models.ScaleSync;
using GarviDex.Persistents.ScaleSync;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GarviDex.Forms.ScaleSync
{
    /// <summary>
    /// Adds (id 0) or edits one scale export setting in the settings file that frm_main lists
    /// (Settings.Files_ScaleSett). OK is returned only after the file was written.
    /// </summary>
    public partial class frm_scale_sync_ae : XtraForm
    {
        /// <summary>
        /// Zero, or an id not found in the file, makes the save append a new entry instead of
        /// editing one.
        /// </summary>
        readonly long id;

        public frm_scale_sync_ae(long _id)
        {
            InitializeComponent();
            id = _id;
            // Closing by any route other than a successful save therefore reports Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;
        }

        private void frm_scale_sync_ae_Load(object sender, EventArgs e)
        {
            ScaleSyncPersistent p = new ScaleSyncPersistent();

            lookup_department.Properties.DisplayMember = "name";
            lookup_department.Properties.ValueMember = "id";
            lookup_department.Properties.DataSource = p.GetDepartments();

            lookup_price_type.Properties.DisplayMember = "name";
            lookup_price_type.Properties.ValueMember = "id";
            lookup_price_type.Properties.DataSource = p.GetPriceTypes();

            combo_unit_type.Properties.Items.AddRange(new object[] { ScaleUnitType.all, ScaleUnitType.non_pcs, ScaleUnitType.pcs });
            combo_order_type.Properties.Items.AddRange(new object[] { ScaleOrderType.ID, ScaleOrderType.Code, ScaleOrderType.Name });
            combo_order_direct.Properties.Items.AddRange(new object[] { ScaleOrderDirect.ASC, ScaleOrderDirect.DESC });
            combo_scale_type.Properties.Items.AddRange(new object[] { ScaleType.ShtrixM, ScaleType.Digi, ScaleType.Rongta, ScaleType.PriceChecker });
            // Code pages are listed as ints, so the editor's value can be passed straight to
            // Convert.ToInt32 on save.
            combo_codepage.Properties.Items.AddRange(new object[] { (int)CodePage.Win1251, (int)CodePage.UTF8 });

            // A missing file, a null data list or an unknown id all leave the editors on the
            // defaults of a new ScaleSyncSett.
            ScaleSyncSett sett = id > 0 ? ReadSettings()?.data?.Find(x => x.id == id) : null;
            if (sett == null)
                sett = new ScaleSyncSett();

            edit_name.Text = sett.name;
            edit_path.Text = sett.path;
            lookup_department.EditValue = sett.department_id;
            lookup_price_type.EditValue = sett.price_type_id;
            combo_unit_type.EditValue = sett.unit_type;
            combo_order_type.EditValue = sett.order_type;
            combo_order_direct.EditValue = sett.order_direct;
            combo_scale_type.EditValue = sett.scale_type;
            combo_codepage.EditValue = sett.codepage;
            edit_barcode_prefix.Text = sett.barcode_prefix;
        }

        private ScaleSyncSettArr ReadSettings()
        {
            string pathFile = Properties.Settings.Default.Files_ScaleSett;
            if (!File.Exists(pathFile))
                return null;
            // In btn_save_Click, a file that fails to parse lands in the catch block and nothing
            // is written.
            return JsonConvert.DeserializeObject<ScaleSyncSettArr>(File.ReadAllText(pathFile, new UTF8Encoding(false)));
        }

        private void edit_path_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = edit_path.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    edit_path.Text = dialog.SelectedPath;
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Department may stay empty and is then saved as 0. Price type, name and folder are
            // required.
            if (string.IsNullOrWhiteSpace(edit_name.Text) || string.IsNullOrWhiteSpace(edit_path.Text)
                || lookup_price_type.EditValue == null)
            {
                XtraMessageBox.Show("Заполните название, папку и тип цены.", Text, MessageBoxButtons.OK);
                return;
            }

            try
            {
                // Reading the file again here means every entry in the file is kept, and only this
                // one changes.
                ScaleSyncSettArr settArr = ReadSettings() ?? new ScaleSyncSettArr();
                if (settArr.data == null)
                    settArr.data = new System.Collections.Generic.List<ScaleSyncSett>();

                ScaleSyncSett sett = id > 0 ? settArr.data.Find(x => x.id == id) : null;
                if (sett == null)
                {
                    // New ids come from the stored counter, not from the list length. For example,
                    // inc 3 becomes 4, and 4 is both the new id and the saved counter.
                    sett = new ScaleSyncSett { id = ++settArr.inc };
                    settArr.data.Add(sett);
                }

                sett.name = edit_name.Text;
                sett.path = edit_path.Text;
                sett.department_id = Convert.ToInt64(lookup_department.EditValue ?? 0L);
                sett.price_type_id = Convert.ToInt64(lookup_price_type.EditValue);
                // An empty combo falls back to a fixed default value for its type.
                sett.unit_type = (ScaleUnitType)(combo_unit_type.EditValue ?? ScaleUnitType.all);
                sett.order_type = (ScaleOrderType)(combo_order_type.EditValue ?? ScaleOrderType.ID);
                sett.order_direct = (ScaleOrderDirect)(combo_order_direct.EditValue ?? ScaleOrderDirect.ASC);
                sett.scale_type = (ScaleType)(combo_scale_type.EditValue ?? ScaleType.ShtrixM);
                sett.codepage = Convert.ToInt32(combo_codepage.EditValue ?? (int)CodePage.Win1251);
                sett.barcode_prefix = edit_barcode_prefix.Text ?? "";

                // The whole array, including the raised counter, replaces the file.
                File.WriteAllText(Properties.Settings.Default.Files_ScaleSett, JsonConvert.SerializeObject(settArr), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // DialogResult is still Cancel and the form stays open, so the user can retry or
                // cancel.
                XtraMessageBox.Show("Saving scale setts error: " + ex.Message);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
