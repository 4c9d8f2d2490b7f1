/*
 * Manages the scale-sync settings of the main form and the files sent to scales. GetScaleSett
 * optionally fills the grid's lookup editors, then binds the settings returned by GetScaleSettData
 * to the grid and enables the edit, delete and unload buttons only when data came back. The add,
 * edit, delete and refresh handlers each reload the grid through GetScaleSett after a change.
 * ScaleSync reads the settings again and, for each row, writes the item lines from
 * ScaleSyncPersistent to a file whose extension depends on the scale type. A timer handler runs a
 * database backup and holds is_backup_process true while it runs.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GarviDex.Connection;
using GarviDex.Forms;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GarviDex.Persistents.ScaleSync;
using GarviDex.Models.ScaleSync;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GarviDex.Forms.ScaleSync;
using GarviDex.Models.SYS;


namespace GarviDex
{
    #region FORM 
    public partial class frm_main : XtraForm
    {
        /// <summary>
        /// Rebinds the settings grid; _focused_id, when above zero, is the settings id whose row
        /// gets focus again after the reload.
        /// </summary>
        void GetScaleSett(bool load_repository = false, long _focused_id = 0)
        {
            // Clearing the source and disabling edit/delete first means that on a null result the
            // buttons stay off and the grid shows nothing.
            grid_scale_sync.DataSource = null;
            b1_edit.Enabled = b1_delete.Enabled = false;

            // Lookup sources are rebuilt only on request, so the add, edit, delete and refresh
            // paths reuse the lists already bound.
            if (load_repository)
            {
                ScaleSyncPersistent p = new ScaleSyncPersistent();

                List<DepartmentScale> departments = p.GetDepartments();

                this.repo_lookup_department.DisplayMember = "name";
                this.repo_lookup_department.ValueMember = "id";
                this.repo_lookup_department.DataSource = departments;

                List<PriceTypeScale> price_types = p.GetPriceTypes();

                this.repo_lookup_price_type.DisplayMember = "name";
                this.repo_lookup_price_type.ValueMember = "id";
                this.repo_lookup_price_type.DataSource = price_types;


                // Fixed id/text pairs for the scale lookup; ids 1 to 4 are the values the column
                // stores, shown through the "value" text.
                Id_Value_Pair[] order_types = new Id_Value_Pair[4] {
                                new Id_Value_Pair{ id =1, value = "∑ Касово"}, 
                                new Id_Value_Pair{ id =2, value = "∑ СТОКОВО"}, 
                                new Id_Value_Pair{ id =3, value ="Всчки Касово"},
                                new Id_Value_Pair{ id =4, value ="Всчки СТОКОВО"},
                };

                this.repo_lookup_scale.DisplayMember = "value";
                this.repo_lookup_scale.ValueMember = "id";
                this.repo_lookup_scale.DataSource = order_types;
            }

            ScaleSyncSettArr scale_settings = GetScaleSettData();
            view_scale_sync.ShowLoadingPanel();
            this.grid_scale_sync.BeginUpdate();
            // The null-conditional leaves the grid empty when GetScaleSettData returns null,
            // instead of throwing.
            grid_scale_sync.DataSource = scale_settings?.data;
            this.grid_scale_sync.EndUpdate();
            view_scale_sync.HideLoadingPanel();

            if (scale_settings != null && scale_settings.data != null)
            {
                b1_edit.Enabled = b1_delete.Enabled = true;
                btn_unload_items.Enabled = true;
                // LocateByValue finds the row handle by id, so a row keeps focus even after the
                // reload changes row order.
                if (_focused_id > 0) view_scale_sync.FocusedRowHandle =view_scale_sync.LocateByValue("id", _focused_id);
            }
            else btn_unload_items.Enabled = false;
        }

        private void b1_add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frm_scale_sync_ae frm = new frm_scale_sync_ae(0);
            // The grid is reloaded only when the dialog returns OK; a cancelled add leaves it
            // untouched.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) GetScaleSett(false, 0);
        }

        private void b1_edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (view_scale_sync.GetFocusedRowCellValue(clmn3_id) == null) return;
            // The cell is unboxed straight to long, so the id column must hold a boxed long or
            // this cast throws.
            long _id = (long)view_scale_sync.GetFocusedRowCellValue(clmn3_id);
            if (_id <= 0) return;
            // Disabling the button while the modal dialog is open keeps a second edit from
            // starting; it is re-enabled whatever the dialog result.
            b1_edit.Enabled = false;
            frm_scale_sync_ae frm = new frm_scale_sync_ae(_id);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) GetScaleSett(false, _id);

            b1_edit.Enabled = true;
        }

        private void b1_delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            object _id = view_scale_sync.GetFocusedRowCellValue(clmn3_id);
            if (_id == null) return;
            long id_settings = (long)_id;
            if (id_settings <= 0) return;

            b1_delete.Enabled = false;
            // The delete goes ahead only on an explicit Yes; any other answer just re-enables the
            // button.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Сигурни ли сте,че искате да изтриете ред от настройка?", "Внимание!", MessageBoxButtons.YesNo)
                ==  System.Windows.Forms.DialogResult.Yes)
            {
                DeletScaleSettFromFile(id_settings);
                // Called without arguments, so the lookups are not rebuilt and no row is refocused
                // after a delete.
                GetScaleSett();
            }
            b1_delete.Enabled = true;
        }

        private void b1_refresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GetScaleSett();
        }

        private void btn_unload_items_Click(object sender, EventArgs e)
        {
            ScaleSync();
        }

        /// <summary>
        /// Exports every stored setting, not just the focused row; the grid check only stops the
        /// export when nothing is listed.
        /// </summary>
        void ScaleSync()
        {
            if (grid_scale_sync.DataSource == null || view_scale_sync.RowCount <= 0) return;
            // Any nonzero desk status blocks the export; code 4000 blocks it without opening the
            // notification form.
            if (desk_status_error != 0)
            {
                if(desk_status_error!= 4000)
                     new GarviDex.Forms.frm_desk_notification(desk_status_error, this);
                return;
            }
            // Settings are fetched again rather than taken from the grid, so the export uses the
            // stored data.
            ScaleSyncSettArr arr = GetScaleSettData();
            if (arr == null || arr.data == null) return;
            foreach (ScaleSyncSett item in arr.data)
            {
                // Each setting has its own try, so one failing path or codepage is reported with
                // its id and the other settings still export.
                try
                {
                    ScaleSyncPersistent p = new ScaleSyncPersistent();

                    ItemScaleGet _item = new ItemScaleGet
                    {
                        price_type_id = item.price_type_id,
                        unit_type = item.unit_type,
                        department_id = item.department_id,

                        order_type = item.order_type,
                        order_direct = item.order_direct,
                        scale_type = item.scale_type,

                        barcode_prefix = item.barcode_prefix
                    };

                    List<string> final_list = p.GetItemScale(_item);
                    if (final_list != null)
                    {
                        // The scale type picks the file extension: ShtrixM gives .mgs, Digi gives
                        // .csv, Rongta and PriceChecker give .txt; any other type writes nothing
                        // and gives no message.
                        if (item.scale_type == ScaleType.ShtrixM)
                        {
                            // The file is path + "\" + name + extension, so a path "C:\scales" and
                            // name "meat" give "C:\scales\meat.mgs"; any existing file is
                            // overwritten.
                            File.WriteAllLines(item.path + @"\" + item.name + ".mgs", final_list, Encoding.GetEncoding(item.codepage));
                            AddMessage("Записани данни за ShtrixM");
                        }
                        else if (item.scale_type == ScaleType.Digi)
                        {
                            File.WriteAllLines(item.path + @"\" + item.name + ".csv", final_list, Encoding.GetEncoding(item.codepage));
                            AddMessage("Записани данни за Digi DP-1035");
                        }
                        else if (item.scale_type == ScaleType.Rongta)
                        {
                            File.WriteAllLines(item.path + @"\" + item.name + ".txt", final_list, Encoding.GetEncoding(item.codepage));
                            AddMessage("Записани данни за Rongta");
                        }
                        else if (item.scale_type == ScaleType.PriceChecker)
                        {
                            File.WriteAllLines(item.path + @"\" + item.name + ".txt", final_list, Encoding.GetEncoding(item.codepage));
                            AddMessage("Записани данни за проверка на цени");
                        }
                    }

                }
                catch (Exception ex)
                {
                    AddMessage(string.Format("id={0}", item.id) + ex.Message);
                }

            }
        }

        /// <summary>
        /// Each tick opens its own connection; if opening fails the error is reported and
        /// is_backup_process is never set.
        /// </summary>
        private void timer_backup_Tick(object sender, EventArgs e)
        {
            DBConnection dbconn1 = new DBConnection();
            if (!dbconn1.OpenConnection(50))
            {
                Program.MainForm.AddErrorMessage(dbconn1.ErrorNo, dbconn1.ErrorDescription);
                return;
            }

            // The flag is raised before the backup and cleared on both the error and normal exits,
            // so it is true only while a backup runs.
            is_backup_process = true;

            bool success = dbconn1.Backup();

            // An error number above zero takes priority over the boolean result: the error is
            // reported and the false result is not reported as a free-version message.
            if (dbconn1.ErrorNo > 0)
            {
                is_backup_process = false;
                Program.MainForm.AddErrorMessage(dbconn1.ErrorNo, dbconn1.ErrorDescription);
                dbconn1.CloseConnection(325);
                return;
            }

            // A false result with no error is read as an edition without backup support and only
            // logged as a message.
            if (!success)
                Program.MainForm.AddMessage("backup not supported(Free Version)");

            dbconn1.CloseConnection(325);
            is_backup_process = false;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion

}
