/*
 * Loads the backup block of the saved connection settings into the three editors, lets the folder
 * be picked with a browse dialog, and on save checks the input, puts a new block into the shared
 * connection object and writes that whole object to the connection file. If the write fails, the
 * previous block is put back, so the in-memory settings still match the file.
 */
using DevExpress.XtraEditors;
using GarviDex.Global;
using GarviDex.Global.Settings;
using GarviDex.Models.SYS;
using System;
using System.Windows.Forms;

namespace GarviDex.Forms
{
    /// <summary>
    /// The database backup block of the connection settings (folder, interval, automatic on/off),
    /// saved with the connection file. OK only after the file was written; the caller then
    /// restarts the backup timer.
    /// </summary>
    public partial class frm_backup_settings : XtraForm
    {
        public frm_backup_settings()
        {
            InitializeComponent();
            // Set before the form is shown, so closing with the cancel button or the window's
            // close box reports Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void frm_backup_settings_Load(object sender, EventArgs e)
        {
            // With no connection loaded, the editors show the values of a freshly built model.
            DbBackupSettingModel backup = Setting.GetConnection()?.db_backup ?? new DbBackupSettingModel();
            edit_path.Text = backup.path;
            edit_timespan_interval.TimeSpan = backup.interval;
            toggle_auto_backup.IsOn = backup.auto_backup;
        }

        private void edit_path_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog opens at the folder already typed.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = edit_path.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    edit_path.Text = dialog.SelectedPath;
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Without a loaded connection, saving does nothing and the form stays open.
            if (Setting.GetConnection() == null)
                return;

            // The backup timer takes the interval in whole milliseconds and needs more than zero.
            if (string.IsNullOrWhiteSpace(edit_path.Text) || edit_timespan_interval.TimeSpan.TotalMilliseconds < 1
                || edit_timespan_interval.TimeSpan.TotalMilliseconds > int.MaxValue)
            {
                // Both field captions go into error 3000's detail, whichever check failed.
                // Examples: 0.5 ms fails the lower bound, and about 24.9 days (int.MaxValue ms) is
                // the largest interval accepted.
                XtraMessageBox.Show(new Models.Error(3000, label_edit_path.Text + ", " + label_edit_timespan_interval.Text).ToString(), Program.name, MessageBoxButtons.OK);
                return;
            }

            DbBackupSettingModel backup = new DbBackupSettingModel()
            {
                path = edit_path.Text,
                interval = edit_timespan_interval.TimeSpan,
                auto_backup = toggle_auto_backup.IsOn
            };

            // Kept so the previous block can be put back if the write fails.
            DbBackupSettingModel old_backup = Setting.GetConnection().db_backup;
            Setting.GetConnection().db_backup = backup;
            // Write serializes the whole connection object, so the new block has to be on it
            // before the call.
            if (!IOwithEncrypt<ConnectionSettingModel>.Write(Setting.GetConnection(), Setting.path_connection))
            {
                // The form stays open and DialogResult is still Cancel.
                Setting.GetConnection().db_backup = old_backup;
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
