/*
 * Edits the point-of-sale configuration in a borderless tabbed dialog: local cash settings read
 * from and written to an encrypted file, and server connection values held by PersistentRetail. On
 * Load, set_language translates captions and fills the combo lists, and only then does load_data
 * copy the file's CashSettingModel and the server dictionary into the editors. That order matters
 * because load_data selects combo items by index. Saving through btnOk_Click does three things: it
 * changes the Windows autostart or shell registry entry when the startup choice differs, rebuilds
 * and writes a CashSettingModel from the editors, and sends only the server values that changed.
 * Setting.cash_settings and Setting.server_settings are shared static state that this form
 * replaces on load and after a successful save.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// Shortcut keys rely on KeyPreview, set in InitializeComponent. Two CheckedChanged handlers
    /// chain the delivery options, so the quantity tolerance is editable only while quantity
    /// checking is on.
    /// </summary>
    public class frm_cash_settings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Source and sink of the server settings dictionary. After each GetServerSetting or
        /// SetServerSetting call, an ErrorNo greater than zero is treated as failure and shown
        /// together with ErrorDescription.
        /// </summary>
        PersistentRetail Persistent;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage XtraTabPage_service;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_network_cs;
        private DevExpress.XtraEditors.SpinEdit num_duration;
        private DevExpress.XtraEditors.LabelControl lbl_duration;
        private DevExpress.XtraEditors.SpinEdit num_scan_quantity_num;
        private DevExpress.XtraEditors.CheckEdit check_AddItemsInOneRow;
        private DevExpress.XtraEditors.LabelControl lbl_scanQuantityNum;
        /// <summary>
        /// Each of the six text editors on the server tab carries a Tag (skupos, skuregos, company,
        /// branch, regosdb, port). load_data and btnOk_Click use that Tag as the key into
        /// Setting.server_settings.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_deliveryreceipt_port;
        private DevExpress.XtraEditors.LabelControl label_deliveryreceipt_port;
        private DevExpress.XtraEditors.TextEdit txt_deliveryreceipt_regosdb;
        private DevExpress.XtraEditors.LabelControl label_deliveryreceipt_regosdb;
        private DevExpress.XtraEditors.TextEdit txt_deliveryreceipt_company;
        private DevExpress.XtraEditors.LabelControl label_deliveryreceipt_company;
        private DevExpress.XtraEditors.TextEdit txt_deliveryreceipt_skuregos;
        private DevExpress.XtraEditors.LabelControl label_deliveryreceipt_skuregos;
        private DevExpress.XtraEditors.TextEdit txt_deliveryreceipt_skupos;
        private DevExpress.XtraEditors.LabelControl label_deliveryreceipt_skupos;
        /// <summary>
        /// The selected index is cast straight to ActAfterRestoringEnum on save and set from it on
        /// load, so the two items added in set_language must stay in enum order.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cb_ActAfterRestoring;
        private DevExpress.XtraEditors.LabelControl label_restoring_settings;
        private DevExpress.XtraEditors.CheckEdit chk_ShowReturnReason;
        private DevExpress.XtraEditors.TextEdit txt_deliveryreceipt_branch;
        private DevExpress.XtraEditors.LabelControl label_deliveryreceipt_branch;
        private DevExpress.XtraEditors.CheckEdit check_WithOutPayment;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_general;
        private DevExpress.XtraEditors.LabelControl lbl_startup;
        /// <summary>
        /// Indexes 0, 1 and 2 hold Disabled, Launch and Launch as shell. btnOk_Click compares the
        /// index with StartupType cast to int, so these positions must match the enum values.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cb_startup;
        private DevExpress.XtraEditors.SpinEdit num_startup_delay;
        private DevExpress.XtraEditors.LabelControl lbl_startup_delay;
        private DevExpress.XtraEditors.PanelControl panel_buttons;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_general;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_service;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_network_cs;
        private DevExpress.XtraEditors.LabelControl label_head;
        private DevExpress.XtraEditors.CheckEdit check_AllowSync;
        private DevExpress.XtraEditors.CheckEdit chk_ShowItemImage;
        private DevExpress.XtraEditors.LabelControl label_item_image_position;
        private DevExpress.XtraEditors.SpinEdit num_item_image_size;
        private DevExpress.XtraEditors.LabelControl label_item_image_size;
        private DevExpress.XtraEditors.ComboBoxEdit cb_itemimageposition;
        private DevExpress.XtraTab.XtraTabPage XtraTabPage_delivery;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_delivery;
        private DevExpress.XtraEditors.CheckEdit chk_AddOrderDeliveryContentToCheque;
        private DevExpress.XtraEditors.CheckEdit chk_OrderDeliveryQuantityControl;
        private DevExpress.XtraEditors.CheckEdit chk_AllowGetOrderDeliveries;
        private DevExpress.XtraEditors.LabelControl label_delivery_quantity_inaccuracy;
        private DevExpress.XtraEditors.SpinEdit num_OrderDeliveryQuantityInaccuracy;
        private DevExpress.XtraEditors.CheckEdit chk_OrderDeliveryPrintDocInfoOnGet;
        private DevExpress.XtraEditors.CheckEdit chk_CloseReceiptIfNotEnoughInStock;
        private DevExpress.XtraEditors.CheckEdit chk_CloseSessionOnClosingApp;
        private DevExpress.XtraEditors.LabelControl lbl_process_name;
        /// <summary>
        /// ButtonEdit whose button opens a file dialog. Its text becomes cs_path only when the file
        /// name passes the check in btnOk_Click.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txt_process;
        private DevExpress.XtraEditors.CheckEdit chk_SwitchKeyboardLayout;
        private DevExpress.XtraEditors.CheckEdit chk_AllowSalesReturnsWithoutSetPrice;

        /// <summary>
        /// The ref parameter is only read, and the field keeps the same PersistentRetail object.
        /// Captions and values are not filled here; the Load handler does that.
        /// </summary>
        public frm_cash_settings(ref PersistentRetail _Persistent)
        {
            InitializeComponent();
            this.Persistent = _Persistent;
            this.cb_ActAfterRestoring.SelectedIndex = 0;
        }

        /// <summary>
        /// set_language must run first: load_data sets SelectedIndex on combos whose items
        /// set_language adds, and the other order would select into empty lists.
        /// </summary>
        private void frm_cash_settings_Load(object sender, EventArgs e)
        {
            set_language();
            load_data();
        }

        /// <summary>
        /// Each call appends items to the three combo lists, so a second call would duplicate
        /// entries; Load calls it once. The trailing colon is added after the lookup, so it is not
        /// part of the key passed to Languages.GetValue.
        /// </summary>
        private void set_language()
        {
            label_head.Text = Languages.GetValue("Setting POS");
            xtraTabPage_general.Text = Languages.GetValue("Cash register settings");
            lbl_startup.Text = Languages.GetValue("Startup") + ":";
            lbl_startup_delay.Text = Languages.GetValue("Startup delay") + ":";
            lbl_process_name.Text = Languages.GetValue("Select the file") + ":";
            check_AllowSync.Text = Languages.GetValue("Allow cash sync with server") + ":";
            chk_CloseSessionOnClosingApp.Text = Languages.GetValue("Sign out from the account when the application close") + ":";
            XtraTabPage_service.Text = Languages.GetValue("Cash Settings");
            lbl_duration.Text = Languages.GetValue("Open box for the duration") + ":";
            check_AddItemsInOneRow.Text = Languages.GetValue("Add items in one row");
            lbl_scanQuantityNum.Text = Languages.GetValue("When scan barcode set the number of items") + ":";
            chk_ShowReturnReason.Text = Languages.GetValue("Show reason for return") + ":";
            check_WithOutPayment.Text = Languages.GetValue("Complete the sale without payment") + ":";
            label_restoring_settings.Text = Languages.GetValue("Cash recovery settings") + ":";
            chk_ShowItemImage.Text = Languages.GetValue("Show item image") + ":";
            chk_CloseReceiptIfNotEnoughInStock.Text = Languages.GetValue("Close the receipt if there are not enough items in stock") + ":";
            chk_AllowSalesReturnsWithoutSetPrice.Text = Languages.GetValue("Allow Sales Returns Without Set Price") + ":";
            chk_SwitchKeyboardLayout.Text = Languages.GetValue("Auto-switch keyboard layout") + ":";
            label_item_image_position.Text = Languages.GetValue("Item image position") + ":";
            // Left is added before Right, so indexes 0 and 1 line up with ItemImagePositionEnum in
            // load_data and btnOk_Click.
            cb_itemimageposition.Properties.Items.Add(Languages.GetValue("Left"));
            cb_itemimageposition.Properties.Items.Add(Languages.GetValue("Right"));
            label_item_image_size.Text = Languages.GetValue("Item image size") + ":";
            xtraTabPage_network_cs.Text = Languages.GetValue("Cash Server settings");
            label_deliveryreceipt_skupos.Text = Languages.GetValue("Cash Server IP") + ":";
            label_deliveryreceipt_skuregos.Text = Languages.GetValue("cash_server_key") + ":";
            label_deliveryreceipt_company.Text = Languages.GetValue("Company Code") + ":";
            label_deliveryreceipt_branch.Text = Languages.GetValue("Store Code") + ":";
            label_deliveryreceipt_regosdb.Text = Languages.GetValue("Server address") + ":";
            label_deliveryreceipt_port.Text = Languages.GetValue("Port") + ":";
            cb_ActAfterRestoring.Properties.Items.Add(Languages.GetValue("Create a new receipt"));
            cb_ActAfterRestoring.Properties.Items.Add(Languages.GetValue("Complete the sale without payment"));
            cb_startup.Properties.Items.Add(Languages.GetValue("Disabled"));
            cb_startup.Properties.Items.Add(Languages.GetValue("Launch"));
            cb_startup.Properties.Items.Add(Languages.GetValue("Launch as shell"));
            XtraTabPage_delivery.Text = Languages.GetValue("Delivery");
            chk_AllowGetOrderDeliveries.Text = Languages.GetValue("Processing delivery orders") + ":";
            chk_AddOrderDeliveryContentToCheque.Text = Languages.GetValue("Add information about the order to the cheque") + ":";
            chk_OrderDeliveryQuantityControl.Text = Languages.GetValue("Checking order item quantities") + ":";
            label_delivery_quantity_inaccuracy.Text = Languages.GetValue("Inaccuracy in item quantity check") + ":";
            chk_OrderDeliveryPrintDocInfoOnGet.Text = Languages.GetValue("Print delivery information receipt") + ":";
            btnOk.Text = Languages.GetValue("Save");
            btnCancel.Text = Languages.GetValue("Cancel");
        }

        /// <summary>
        /// Each time the dialog loads, this replaces the shared Setting.cash_settings with the
        /// file's contents. When Read returns null it falls back to a new CashSettingModel with its
        /// defaults, then pushes every field into its editor.
        /// </summary>
        private void load_data()
        {
            Setting.cash_settings = Global.IOwithEncrypt<CashSettingModel>.Read(Setting.path_cash_sett, true);
            if (Setting.cash_settings == null)
            {
                Setting.cash_settings = new CashSettingModel();
            }
            check_AllowSync.EditValue = Setting.cash_settings.AllowSync;
            chk_CloseSessionOnClosingApp.EditValue = Setting.cash_settings.CloseSessionOnClosingApp;
            num_duration.EditValue = Setting.cash_settings.SessionDuration;
            num_scan_quantity_num.EditValue = Setting.cash_settings.ScanItemQuantityNums;
            check_AddItemsInOneRow.Checked = Setting.cash_settings.AddItemsInOneRow;
            check_WithOutPayment.Checked = Setting.cash_settings.WithOutPayment;
            chk_ShowReturnReason.Checked = Setting.cash_settings.ShowReturnReason;
            cb_startup.SelectedIndex = (int)Setting.cash_settings.startup_type;
            num_startup_delay.Value = Setting.cash_settings.startup_delay;
            txt_process.Text = Setting.cash_settings.cs_path;
            cb_ActAfterRestoring.SelectedIndex = (int)Setting.cash_settings.ActAfterRestoring;
            chk_ShowItemImage.Checked = Setting.cash_settings.ShowItemImage;
            cb_itemimageposition.SelectedIndex = (int)Setting.cash_settings.ItemImagePosition;
            chk_CloseReceiptIfNotEnoughInStock.Checked = Setting.cash_settings.CloseReceiptIfNotEnoughInStock;
            chk_AllowSalesReturnsWithoutSetPrice.Checked = Setting.cash_settings.AllowSalesReturnsWithoutSetPrice;
            chk_SwitchKeyboardLayout.Checked = Setting.cash_settings.SwitchKeyboardLayout;
            num_item_image_size.Value = Setting.cash_settings.ItemImageSize;
            chk_AllowGetOrderDeliveries.Checked = Setting.cash_settings.AllowGetOrderDeliveries;
            // Set before the quantity-check box because this box's CheckedChanged handler enables
            // that box when this one becomes checked. Unchecking it clears and disables that box.
            chk_AddOrderDeliveryContentToCheque.Checked = Setting.cash_settings.AddOrderDeliveryContentToCheque;
            // Changing this value fires check_delivery_controll_CheckedChanged, which enables the
            // tolerance spin only while this box is checked.
            chk_OrderDeliveryQuantityControl.Checked = Setting.cash_settings.OrderDeliveryQuantityControl;
            num_OrderDeliveryQuantityInaccuracy.EditValue = Setting.cash_settings.OrderDeliveryQuantityInaccuracy;
            chk_OrderDeliveryPrintDocInfoOnGet.Checked = Setting.cash_settings.OrderDeliveryPrintDocInfoOnGet;
            // A null dictionary leaves all six server fields empty, and btnOk_Click then skips the
            // server update entirely. A key missing from a non-null dictionary leaves just that
            // field empty.
            Setting.server_settings = Persistent.GetServerSetting();
            if (Setting.server_settings != null)
            {
                // Tag.ToString would throw on a null Tag. The designer gives each of these six
                // editors a Tag.
                string key_skupos = txt_deliveryreceipt_skupos.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_skupos))
                {
                    txt_deliveryreceipt_skupos.Text = Setting.server_settings[key_skupos];
                }
                string key_skuregos = txt_deliveryreceipt_skuregos.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_skuregos))
                {
                    txt_deliveryreceipt_skuregos.Text = Setting.server_settings[key_skuregos];
                }
                string key_company = txt_deliveryreceipt_company.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_company))
                {
                    txt_deliveryreceipt_company.Text = Setting.server_settings[key_company];
                }
                string key_branch = txt_deliveryreceipt_branch.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_branch))
                {
                    txt_deliveryreceipt_branch.Text = Setting.server_settings[key_branch];
                }
                string key_regosdb = txt_deliveryreceipt_regosdb.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_regosdb))
                {
                    txt_deliveryreceipt_regosdb.Text = Setting.server_settings[key_regosdb];
                }
                string key_port = txt_deliveryreceipt_port.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_port))
                {
                    txt_deliveryreceipt_port.Text = Setting.server_settings[key_port];
                }
            }
        }
        /// <summary>
        /// Adds or removes this executable in the current user's Run key under the value name
        /// SybeToCS. Any exception returns false. That includes DeleteValue on a value that does
        /// not exist, so removing an entry that was never written also reports failure.
        /// </summary>
        private bool set_startup_on_windows(bool mode)
        {
            try
            {
                string AppPath = Application.ExecutablePath;
                string reg_key = "SybeToCS";
                // CreateSubKey opens the key for writing and creates it if it is absent.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    if (mode)
                    {
                        key.SetValue(reg_key, AppPath);
                    }
                    else
                    {
                        key.DeleteValue(reg_key);
                    }

                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Points the Winlogon Shell value under the local machine hive at this executable, or sets
        /// it back to explorer.exe. That hive normally needs administrator rights to write, and any
        /// exception, including denied access, yields false.
        /// </summary>
        private bool set_shell_on_windows(bool mode)
        {
            try
            {
                string AppPath = Application.ExecutablePath;
                string reg_key = "Shell";
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Winlogon"))
                {
                    if (mode)
                    {
                        key.SetValue(reg_key, AppPath);
                    }
                    else
                    {
                        key.SetValue(reg_key, "explorer.exe");
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Also reached by Escape from the KeyUp handler, which passes null arguments that are not
        /// used here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Also invoked by Ctrl+S with null arguments. The button stays disabled while the save
        /// runs, including while message boxes are open, and is re-enabled at the end.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            btnOk.Enabled = false;
            // Registry changes happen only when the chosen index differs from the saved
            // startup_type. Example: saved Shell, user picks Launch. The shell value is reset to
            // explorer.exe, then the Run entry is written; if that write throws, the combo drops
            // back to Disabled and Disable is what gets saved.
            if (cb_startup.SelectedIndex != (int)Setting.cash_settings.startup_type)
            {

                // The old registration is removed first, and the return value of that removal is
                // ignored.
                if (Setting.cash_settings.startup_type == StartupType.Startup)
                {
                    set_startup_on_windows(false);
                }
                else if (Setting.cash_settings.startup_type == StartupType.Shell)
                {
                    set_shell_on_windows(false);
                }
                // Stays false when Disabled is chosen, so the combo is set to Disable, which it
                // already shows.
                bool sucess_set_startup = false;
                if (cb_startup.SelectedIndex == (int)StartupType.Startup)
                {
                    sucess_set_startup = (set_startup_on_windows(true));
                }
                else if (cb_startup.SelectedIndex == (int)StartupType.Shell)
                {
                    sucess_set_startup = (set_shell_on_windows(true));
                }
                if (sucess_set_startup == false)
                {
                    cb_startup.SelectedIndex = (int)StartupType.Disable;
                }
            }

            // Only a path whose file name equals regoscs_process_name plus ".exe" is kept,
            // compared without regard to case. Anything else, including an empty box, is cleared
            // and saved as empty. A path holding characters that are invalid in a path is
            // cleared as well.
            string process_name = txt_process.Text;
            if (process_name.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || !Path.GetFileName(process_name).ToLower().Equals((Setting.regoscs_process_name + ".exe").ToLower()))
            {
                process_name = "";
                txt_process.Text = "";
            }
            // Built from the editor values rather than by editing Setting.cash_settings, so the
            // shared object changes only after the write succeeds. Convert.ToUInt16 fits because
            // the designer caps duration at 24 and scan quantity at 9999.
            CashSettingModel cashSett = new CashSettingModel
            {
                SessionDuration = Convert.ToUInt16(num_duration.Value),
                ScanItemQuantityNums = Convert.ToUInt16(num_scan_quantity_num.Value),
                AddItemsInOneRow = check_AddItemsInOneRow.Checked,
                AllowSync = check_AllowSync.Checked,
                CloseSessionOnClosingApp = chk_CloseSessionOnClosingApp.Checked,
                ShowReturnReason = chk_ShowReturnReason.Checked,
                ActAfterRestoring = (ActAfterRestoringEnum)cb_ActAfterRestoring.SelectedIndex,
                WithOutPayment = check_WithOutPayment.Checked,
                startup_type = (StartupType)cb_startup.SelectedIndex,
                startup_delay = Convert.ToInt32(num_startup_delay.Value),
                cs_path = process_name,
                ShowItemImage = chk_ShowItemImage.Checked,
                ItemImagePosition = (ItemImagePositionEnum)cb_itemimageposition.SelectedIndex,
                ItemImageSize = (int)num_item_image_size.Value,
                AllowGetOrderDeliveries = chk_AllowGetOrderDeliveries.Checked,
                AddOrderDeliveryContentToCheque = chk_AddOrderDeliveryContentToCheque.Checked,
                OrderDeliveryQuantityControl = chk_OrderDeliveryQuantityControl.Checked,
                OrderDeliveryQuantityInaccuracy = num_OrderDeliveryQuantityInaccuracy.Value,
                OrderDeliveryPrintDocInfoOnGet = chk_OrderDeliveryPrintDocInfoOnGet.Checked,
                CloseReceiptIfNotEnoughInStock = chk_CloseReceiptIfNotEnoughInStock.Checked,
                AllowSalesReturnsWithoutSetPrice = chk_AllowSalesReturnsWithoutSetPrice.Checked,
                SwitchKeyboardLayout = chk_SwitchKeyboardLayout.Checked
            };
            // When Write returns false, no notice appears and the shared settings keep their old
            // values, but the method still goes on to the server settings.
            if (Global.IOwithEncrypt<CashSettingModel>.Write(cashSett, Setting.path_cash_sett))
            {
                Setting.cash_settings = cashSett;
                new frm_notify(Languages.GetValue("Setting POS"), Languages.GetValue("Your changes have saved successfully"), false).Show();
            }

            // Only keys already in the dictionary are considered, and only when the editor text
            // differs, so a value absent on the server is never added from this form. Example: if
            // only port changed from 5000 to 5001, updated holds just that one pair.
            if (Setting.server_settings != null)
            {
                Dictionary<string, string> updated = new Dictionary<string, string>();
                string key_skupostext = txt_deliveryreceipt_skupos.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_skupostext) && Setting.server_settings[key_skupostext] != txt_deliveryreceipt_skupos.Text)
                {
                    updated.Add(key_skupostext, txt_deliveryreceipt_skupos.Text);
                }
                string key_skuregostext = txt_deliveryreceipt_skuregos.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_skuregostext) && Setting.server_settings[key_skuregostext] != txt_deliveryreceipt_skuregos.Text)
                {
                    updated.Add(key_skuregostext, txt_deliveryreceipt_skuregos.Text);
                }
                string key_deliveryreceipt_companytext = txt_deliveryreceipt_company.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_deliveryreceipt_companytext) && Setting.server_settings[key_deliveryreceipt_companytext] != txt_deliveryreceipt_company.Text)
                {
                    updated.Add(key_deliveryreceipt_companytext, txt_deliveryreceipt_company.Text);
                }
                string key_deliveryreceipt_branchtext = txt_deliveryreceipt_branch.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_deliveryreceipt_branchtext) && Setting.server_settings[key_deliveryreceipt_branchtext] != txt_deliveryreceipt_branch.Text)
                {
                    updated.Add(key_deliveryreceipt_branchtext, txt_deliveryreceipt_branch.Text);
                }
                string key_deliveryreceipt_regosdbtext = txt_deliveryreceipt_regosdb.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_deliveryreceipt_regosdbtext) && Setting.server_settings[key_deliveryreceipt_regosdbtext] != txt_deliveryreceipt_regosdb.Text)
                {
                    updated.Add(key_deliveryreceipt_regosdbtext, txt_deliveryreceipt_regosdb.Text);
                }
                string key_deliveryreceipt_porttext = txt_deliveryreceipt_port.Tag.ToString();
                if (Setting.server_settings.ContainsKey(key_deliveryreceipt_porttext) && Setting.server_settings[key_deliveryreceipt_porttext] != txt_deliveryreceipt_port.Text)
                {
                    updated.Add(key_deliveryreceipt_porttext, txt_deliveryreceipt_port.Text);
                }
                // Nothing is sent when no value changed, so neither notice nor error appears for
                // this part.
                if (updated.Count > 0)
                {
                    Persistent.SetServerSetting(updated);
                    // Persistent reports failure through ErrorNo rather than an exception. A
                    // positive number means the update failed, and the cached dictionary is left
                    // as it was.
                    if (Persistent.ErrorNo > 0)
                    {
                        XtraMessageBox.Show(new Error(Persistent.ErrorNo, Persistent.ErrorDescription).ToString(), "", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // Reloads the dictionary so the cache holds what the server now stores.
                        // The update notice below is shown whatever ErrorNo this reload leaves.
                        Setting.server_settings = Persistent.GetServerSetting();
                        if (Persistent.ErrorNo > 0)
                        {
                            XtraMessageBox.Show(new Error(Persistent.ErrorNo, Persistent.ErrorDescription).ToString(), "", MessageBoxButtons.OK);
                        }
                        new frm_notify(Languages.GetValue("Setting POS"), Languages.GetValue("New POS settings updated"), false).Show();
                    }
                }
            }
            btnOk.Enabled = true;
        }

        /// <summary>
        /// KeyPreview is on, so keys pressed in any child editor reach this handler. KeyData
        /// includes modifiers, so only Ctrl+S triggers a save, and typing S in a text box does
        /// not save the dialog.
        /// </summary>
        private void frm_cash_settings_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog through the same path as the Cancel button, with
            // DialogResult.Cancel.
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
            else if (e.KeyData == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S))
            {
                btnOk_Click(null, null);
            }
        }

        /// <summary>
        /// InitializeComponent attaches this handler to the CheckedChanged event of
        /// chk_AddOrderDeliveryContentToCheque. Unchecking the sender clears the quantity-check box
        /// before disabling it, which fires check_delivery_controll_CheckedChanged and disables the
        /// tolerance spin as well.
        /// </summary>
        private void check_AllowSync_CheckedChanged(object sender, EventArgs e)
        {
            // For any sender that is not a CheckEdit the cast yields null and the handler does
            // nothing.
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null)
            {
                return;
            }

            if (checkEdit.Checked)
            {
                chk_OrderDeliveryQuantityControl.Enabled = true;
            }
            else
            {
                chk_OrderDeliveryQuantityControl.Checked = false;
                chk_OrderDeliveryQuantityControl.Enabled = false;
            }
        }

        /// <summary>
        /// Attached to chk_OrderDeliveryQuantityControl. The tolerance spin starts disabled in the
        /// designer and follows this box's checked state.
        /// </summary>
        private void check_delivery_controll_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            if (checkEdit == null)
            {
                return;
            }
            num_OrderDeliveryQuantityInaccuracy.Enabled = checkEdit.Checked;
        }

        private void btnSelectProcess_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reacts only to an ellipsis-kind button on txt_process.
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                string folder_path = "";
                // The folder of the current path becomes the starting folder only when the text is
                // non-blank and free of invalid path characters. Otherwise InitialDirectory stays
                // empty.
                if (!string.IsNullOrWhiteSpace(txt_process.Text) && txt_process.Text.IndexOfAny(Path.GetInvalidPathChars()) < 0)
                {
                    folder_path = Path.GetDirectoryName(txt_process.Text);
                }

                // The filter shows only files named regoscs_process_name plus .exe, the same name
                // btnOk_Click requires before it keeps the path.
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = "Program Files|" + Setting.regoscs_process_name + ".exe",
                    InitialDirectory = folder_path
                };
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Writes into the sending ButtonEdit, which is txt_process. The path is
                    // checked again on save.
                    ButtonEdit txt = sender as ButtonEdit;
                    if (txt == null)
                    {
                        return;
                    }
                    txt.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container; the base form disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the general, service, server and delivery tabs and the button panel. It also sets
        /// values other methods rely on: the Tags used as server keys and the spin ranges (duration
        /// 1 to 24, scan quantity 1 to 9999, image size 1 to 5, startup delay up to 60, tolerance
        /// up to 1000 in steps of 0.001). The quantity box and tolerance spin start disabled, and
        /// KeyPreview is on. It wires Load, KeyUp, Save, Cancel, the file button and two
        /// CheckedChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.XtraTabPage_service = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel_service = new System.Windows.Forms.TableLayoutPanel();
            this.chk_SwitchKeyboardLayout = new DevExpress.XtraEditors.CheckEdit();
            this.chk_CloseReceiptIfNotEnoughInStock = new DevExpress.XtraEditors.CheckEdit();
            this.num_item_image_size = new DevExpress.XtraEditors.SpinEdit();
            this.label_item_image_size = new DevExpress.XtraEditors.LabelControl();
            this.cb_itemimageposition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_item_image_position = new DevExpress.XtraEditors.LabelControl();
            this.chk_ShowItemImage = new DevExpress.XtraEditors.CheckEdit();
            this.chk_ShowReturnReason = new DevExpress.XtraEditors.CheckEdit();
            this.check_WithOutPayment = new DevExpress.XtraEditors.CheckEdit();
            this.cb_ActAfterRestoring = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_restoring_settings = new DevExpress.XtraEditors.LabelControl();
            this.check_AddItemsInOneRow = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_duration = new DevExpress.XtraEditors.LabelControl();
            this.lbl_scanQuantityNum = new DevExpress.XtraEditors.LabelControl();
            this.num_scan_quantity_num = new DevExpress.XtraEditors.SpinEdit();
            this.num_duration = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage_general = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel_general = new System.Windows.Forms.TableLayoutPanel();
            this.chk_CloseSessionOnClosingApp = new DevExpress.XtraEditors.CheckEdit();
            this.check_AllowSync = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_startup_delay = new DevExpress.XtraEditors.LabelControl();
            this.cb_startup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_startup = new DevExpress.XtraEditors.LabelControl();
            this.num_startup_delay = new DevExpress.XtraEditors.SpinEdit();
            this.lbl_process_name = new DevExpress.XtraEditors.LabelControl();
            this.txt_process = new DevExpress.XtraEditors.ButtonEdit();
            this.xtraTabPage_network_cs = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel_network_cs = new System.Windows.Forms.TableLayoutPanel();
            this.label_deliveryreceipt_skupos = new DevExpress.XtraEditors.LabelControl();
            this.txt_deliveryreceipt_branch = new DevExpress.XtraEditors.TextEdit();
            this.txt_deliveryreceipt_skupos = new DevExpress.XtraEditors.TextEdit();
            this.label_deliveryreceipt_branch = new DevExpress.XtraEditors.LabelControl();
            this.label_deliveryreceipt_skuregos = new DevExpress.XtraEditors.LabelControl();
            this.txt_deliveryreceipt_company = new DevExpress.XtraEditors.TextEdit();
            this.txt_deliveryreceipt_regosdb = new DevExpress.XtraEditors.TextEdit();
            this.label_deliveryreceipt_company = new DevExpress.XtraEditors.LabelControl();
            this.txt_deliveryreceipt_port = new DevExpress.XtraEditors.TextEdit();
            this.label_deliveryreceipt_regosdb = new DevExpress.XtraEditors.LabelControl();
            this.txt_deliveryreceipt_skuregos = new DevExpress.XtraEditors.TextEdit();
            this.label_deliveryreceipt_port = new DevExpress.XtraEditors.LabelControl();
            this.XtraTabPage_delivery = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel_delivery = new System.Windows.Forms.TableLayoutPanel();
            this.chk_OrderDeliveryPrintDocInfoOnGet = new DevExpress.XtraEditors.CheckEdit();
            this.chk_OrderDeliveryQuantityControl = new DevExpress.XtraEditors.CheckEdit();
            this.chk_AddOrderDeliveryContentToCheque = new DevExpress.XtraEditors.CheckEdit();
            this.label_delivery_quantity_inaccuracy = new DevExpress.XtraEditors.LabelControl();
            this.num_OrderDeliveryQuantityInaccuracy = new DevExpress.XtraEditors.SpinEdit();
            this.chk_AllowGetOrderDeliveries = new DevExpress.XtraEditors.CheckEdit();
            this.panel_buttons = new DevExpress.XtraEditors.PanelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label_head = new DevExpress.XtraEditors.LabelControl();
            this.chk_AllowSalesReturnsWithoutSetPrice = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.XtraTabPage_service.SuspendLayout();
            this.tableLayoutPanel_service.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_SwitchKeyboardLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_CloseReceiptIfNotEnoughInStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_item_image_size.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_itemimageposition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ShowItemImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ShowReturnReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_WithOutPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_ActAfterRestoring.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_AddItemsInOneRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_scan_quantity_num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_duration.Properties)).BeginInit();
            this.xtraTabPage_general.SuspendLayout();
            this.tableLayoutPanel_general.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_CloseSessionOnClosingApp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_AllowSync.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_startup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_startup_delay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_process.Properties)).BeginInit();
            this.xtraTabPage_network_cs.SuspendLayout();
            this.tableLayoutPanel_network_cs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_branch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_skupos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_company.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_regosdb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_skuregos.Properties)).BeginInit();
            this.XtraTabPage_delivery.SuspendLayout();
            this.tableLayoutPanel_delivery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_OrderDeliveryPrintDocInfoOnGet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_OrderDeliveryQuantityControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AddOrderDeliveryContentToCheque.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_OrderDeliveryQuantityInaccuracy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AllowGetOrderDeliveries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).BeginInit();
            this.panel_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AllowSalesReturnsWithoutSetPrice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xtraTabControl.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl.AppearancePage.HeaderActive.BackColor = System.Drawing.SystemColors.Highlight;
            this.xtraTabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xtraTabControl.AppearancePage.HeaderActive.Options.UseBackColor = true;
            this.xtraTabControl.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 30);
            this.xtraTabControl.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.XtraTabPage_service;
            this.xtraTabControl.Size = new System.Drawing.Size(698, 445);
            this.xtraTabControl.TabIndex = 1;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_general,
            this.XtraTabPage_service,
            this.xtraTabPage_network_cs,
            this.XtraTabPage_delivery});
            // 
            // XtraTabPage_service
            // 
            this.XtraTabPage_service.Controls.Add(this.tableLayoutPanel_service);
            this.XtraTabPage_service.Name = "XtraTabPage_service";
            this.XtraTabPage_service.Padding = new System.Windows.Forms.Padding(6);
            this.XtraTabPage_service.Size = new System.Drawing.Size(595, 443);
            this.XtraTabPage_service.Text = "Cash Settings";
            // 
            // tableLayoutPanel_service
            // 
            this.tableLayoutPanel_service.ColumnCount = 2;
            this.tableLayoutPanel_service.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel_service.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_service.Controls.Add(this.chk_CloseReceiptIfNotEnoughInStock, 0, 9);
            this.tableLayoutPanel_service.Controls.Add(this.num_item_image_size, 1, 8);
            this.tableLayoutPanel_service.Controls.Add(this.label_item_image_size, 0, 8);
            this.tableLayoutPanel_service.Controls.Add(this.cb_itemimageposition, 1, 7);
            this.tableLayoutPanel_service.Controls.Add(this.label_item_image_position, 0, 7);
            this.tableLayoutPanel_service.Controls.Add(this.chk_ShowItemImage, 0, 6);
            this.tableLayoutPanel_service.Controls.Add(this.chk_ShowReturnReason, 0, 5);
            this.tableLayoutPanel_service.Controls.Add(this.check_WithOutPayment, 0, 3);
            this.tableLayoutPanel_service.Controls.Add(this.cb_ActAfterRestoring, 1, 4);
            this.tableLayoutPanel_service.Controls.Add(this.label_restoring_settings, 0, 4);
            this.tableLayoutPanel_service.Controls.Add(this.check_AddItemsInOneRow, 0, 1);
            this.tableLayoutPanel_service.Controls.Add(this.lbl_duration, 0, 0);
            this.tableLayoutPanel_service.Controls.Add(this.lbl_scanQuantityNum, 0, 2);
            this.tableLayoutPanel_service.Controls.Add(this.num_scan_quantity_num, 1, 2);
            this.tableLayoutPanel_service.Controls.Add(this.num_duration, 1, 0);
            this.tableLayoutPanel_service.Controls.Add(this.chk_SwitchKeyboardLayout, 0, 11);
            this.tableLayoutPanel_service.Controls.Add(this.chk_AllowSalesReturnsWithoutSetPrice, 0, 10);
            this.tableLayoutPanel_service.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_service.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel_service.Name = "tableLayoutPanel_service";
            this.tableLayoutPanel_service.RowCount = 12;
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_service.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_service.Size = new System.Drawing.Size(583, 431);
            this.tableLayoutPanel_service.TabIndex = 0;
            // 
            // chk_SwitchKeyboardLayout
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.chk_SwitchKeyboardLayout, 2);
            this.chk_SwitchKeyboardLayout.Location = new System.Drawing.Point(3, 388);
            this.chk_SwitchKeyboardLayout.Name = "chk_SwitchKeyboardLayout";
            this.chk_SwitchKeyboardLayout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_SwitchKeyboardLayout.Properties.Appearance.Options.UseFont = true;
            this.chk_SwitchKeyboardLayout.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_SwitchKeyboardLayout.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_SwitchKeyboardLayout.Properties.Caption = "Auto-switch keyboard layout";
            this.chk_SwitchKeyboardLayout.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_SwitchKeyboardLayout.Size = new System.Drawing.Size(420, 21);
            this.chk_SwitchKeyboardLayout.TabIndex = 15;
            // 
            // chk_CloseReceiptIfNotEnoughInStock
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.chk_CloseReceiptIfNotEnoughInStock, 2);
            this.chk_CloseReceiptIfNotEnoughInStock.Location = new System.Drawing.Point(3, 318);
            this.chk_CloseReceiptIfNotEnoughInStock.Name = "chk_CloseReceiptIfNotEnoughInStock";
            this.chk_CloseReceiptIfNotEnoughInStock.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_CloseReceiptIfNotEnoughInStock.Properties.Appearance.Options.UseFont = true;
            this.chk_CloseReceiptIfNotEnoughInStock.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_CloseReceiptIfNotEnoughInStock.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_CloseReceiptIfNotEnoughInStock.Properties.Caption = "Close the receipt if there are not enough items in stock";
            this.chk_CloseReceiptIfNotEnoughInStock.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_CloseReceiptIfNotEnoughInStock.Size = new System.Drawing.Size(420, 21);
            this.chk_CloseReceiptIfNotEnoughInStock.TabIndex = 14;
            // 
            // num_item_image_size
            // 
            this.num_item_image_size.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_item_image_size.Location = new System.Drawing.Point(403, 283);
            this.num_item_image_size.Name = "num_item_image_size";
            this.num_item_image_size.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.num_item_image_size.Properties.Appearance.Options.UseFont = true;
            this.num_item_image_size.Properties.Appearance.Options.UseTextOptions = true;
            this.num_item_image_size.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.num_item_image_size.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.num_item_image_size.Properties.IsFloatValue = false;
            this.num_item_image_size.Properties.Mask.EditMask = "n0";
            this.num_item_image_size.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_item_image_size.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_item_image_size.Size = new System.Drawing.Size(55, 24);
            this.num_item_image_size.TabIndex = 13;
            // 
            // label_item_image_size
            // 
            this.label_item_image_size.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_item_image_size.Appearance.Options.UseFont = true;
            this.label_item_image_size.Appearance.Options.UseTextOptions = true;
            this.label_item_image_size.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_item_image_size.Location = new System.Drawing.Point(3, 283);
            this.label_item_image_size.Name = "label_item_image_size";
            this.label_item_image_size.Size = new System.Drawing.Size(227, 17);
            this.label_item_image_size.TabIndex = 12;
            this.label_item_image_size.Text = "Item image size:";
            // 
            // cb_itemimageposition
            // 
            this.cb_itemimageposition.EditValue = "";
            this.cb_itemimageposition.Location = new System.Drawing.Point(403, 248);
            this.cb_itemimageposition.Name = "cb_itemimageposition";
            this.cb_itemimageposition.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_itemimageposition.Properties.Appearance.Options.UseFont = true;
            this.cb_itemimageposition.Properties.Appearance.Options.UseTextOptions = true;
            this.cb_itemimageposition.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cb_itemimageposition.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_itemimageposition.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cb_itemimageposition.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.cb_itemimageposition.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cb_itemimageposition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_itemimageposition.Properties.DropDownRows = 2;
            this.cb_itemimageposition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cb_itemimageposition.Size = new System.Drawing.Size(115, 24);
            this.cb_itemimageposition.TabIndex = 11;
            // 
            // label_item_image_position
            // 
            this.label_item_image_position.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_item_image_position.Appearance.Options.UseFont = true;
            this.label_item_image_position.Appearance.Options.UseTextOptions = true;
            this.label_item_image_position.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_item_image_position.Location = new System.Drawing.Point(3, 248);
            this.label_item_image_position.Name = "label_item_image_position";
            this.label_item_image_position.Size = new System.Drawing.Size(252, 17);
            this.label_item_image_position.TabIndex = 10;
            this.label_item_image_position.Text = "Item image position:";
            // 
            // chk_ShowItemImage
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.chk_ShowItemImage, 2);
            this.chk_ShowItemImage.Location = new System.Drawing.Point(3, 213);
            this.chk_ShowItemImage.Name = "chk_ShowItemImage";
            this.chk_ShowItemImage.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_ShowItemImage.Properties.Appearance.Options.UseFont = true;
            this.chk_ShowItemImage.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_ShowItemImage.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_ShowItemImage.Properties.Caption = "Show item image";
            this.chk_ShowItemImage.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_ShowItemImage.Size = new System.Drawing.Size(420, 21);
            this.chk_ShowItemImage.TabIndex = 9;
            // 
            // chk_ShowReturnReason
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.chk_ShowReturnReason, 2);
            this.chk_ShowReturnReason.Location = new System.Drawing.Point(3, 178);
            this.chk_ShowReturnReason.Name = "chk_ShowReturnReason";
            this.chk_ShowReturnReason.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_ShowReturnReason.Properties.Appearance.Options.UseFont = true;
            this.chk_ShowReturnReason.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_ShowReturnReason.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_ShowReturnReason.Properties.Caption = "Show reason for return";
            this.chk_ShowReturnReason.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_ShowReturnReason.Size = new System.Drawing.Size(420, 21);
            this.chk_ShowReturnReason.TabIndex = 8;
            // 
            // check_WithOutPayment
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.check_WithOutPayment, 2);
            this.check_WithOutPayment.Location = new System.Drawing.Point(3, 108);
            this.check_WithOutPayment.Name = "check_WithOutPayment";
            this.check_WithOutPayment.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.check_WithOutPayment.Properties.Appearance.Options.UseFont = true;
            this.check_WithOutPayment.Properties.Appearance.Options.UseTextOptions = true;
            this.check_WithOutPayment.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.check_WithOutPayment.Properties.Caption = "Complete the sale without payment";
            this.check_WithOutPayment.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.check_WithOutPayment.Size = new System.Drawing.Size(420, 21);
            this.check_WithOutPayment.TabIndex = 5;
            // 
            // cb_ActAfterRestoring
            // 
            this.cb_ActAfterRestoring.EditValue = "";
            this.cb_ActAfterRestoring.Location = new System.Drawing.Point(403, 143);
            this.cb_ActAfterRestoring.Name = "cb_ActAfterRestoring";
            this.cb_ActAfterRestoring.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_ActAfterRestoring.Properties.Appearance.Options.UseFont = true;
            this.cb_ActAfterRestoring.Properties.Appearance.Options.UseTextOptions = true;
            this.cb_ActAfterRestoring.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cb_ActAfterRestoring.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_ActAfterRestoring.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cb_ActAfterRestoring.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.cb_ActAfterRestoring.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cb_ActAfterRestoring.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_ActAfterRestoring.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cb_ActAfterRestoring.Size = new System.Drawing.Size(115, 24);
            this.cb_ActAfterRestoring.TabIndex = 7;
            // 
            // label_restoring_settings
            // 
            this.label_restoring_settings.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_restoring_settings.Appearance.Options.UseFont = true;
            this.label_restoring_settings.Appearance.Options.UseTextOptions = true;
            this.label_restoring_settings.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.label_restoring_settings.Location = new System.Drawing.Point(3, 143);
            this.label_restoring_settings.Name = "label_restoring_settings";
            this.label_restoring_settings.Size = new System.Drawing.Size(303, 17);
            this.label_restoring_settings.TabIndex = 6;
            this.label_restoring_settings.Text = "Cash recovery settings:";
            // 
            // check_AddItemsInOneRow
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.check_AddItemsInOneRow, 2);
            this.check_AddItemsInOneRow.Location = new System.Drawing.Point(3, 38);
            this.check_AddItemsInOneRow.Name = "check_AddItemsInOneRow";
            this.check_AddItemsInOneRow.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.check_AddItemsInOneRow.Properties.Appearance.Options.UseFont = true;
            this.check_AddItemsInOneRow.Properties.Appearance.Options.UseTextOptions = true;
            this.check_AddItemsInOneRow.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.check_AddItemsInOneRow.Properties.Caption = "Add items in one row";
            this.check_AddItemsInOneRow.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.check_AddItemsInOneRow.Size = new System.Drawing.Size(420, 21);
            this.check_AddItemsInOneRow.TabIndex = 2;
            // 
            // lbl_duration
            // 
            this.lbl_duration.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_duration.Appearance.Options.UseFont = true;
            this.lbl_duration.Appearance.Options.UseTextOptions = true;
            this.lbl_duration.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_duration.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_duration.Location = new System.Drawing.Point(3, 3);
            this.lbl_duration.Name = "lbl_duration";
            this.lbl_duration.Size = new System.Drawing.Size(319, 17);
            this.lbl_duration.TabIndex = 0;
            this.lbl_duration.Text = "Open box for the duration:";
            // 
            // lbl_scanQuantityNum
            // 
            this.lbl_scanQuantityNum.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_scanQuantityNum.Appearance.Options.UseFont = true;
            this.lbl_scanQuantityNum.Location = new System.Drawing.Point(3, 73);
            this.lbl_scanQuantityNum.Name = "lbl_scanQuantityNum";
            this.lbl_scanQuantityNum.Size = new System.Drawing.Size(226, 17);
            this.lbl_scanQuantityNum.TabIndex = 3;
            this.lbl_scanQuantityNum.Text = "When scan barcode set the number of items:";
            // 
            // num_scan_quantity_num
            // 
            this.num_scan_quantity_num.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_scan_quantity_num.Location = new System.Drawing.Point(403, 73);
            this.num_scan_quantity_num.Name = "num_scan_quantity_num";
            this.num_scan_quantity_num.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.num_scan_quantity_num.Properties.Appearance.Options.UseFont = true;
            this.num_scan_quantity_num.Properties.Appearance.Options.UseTextOptions = true;
            this.num_scan_quantity_num.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.num_scan_quantity_num.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.num_scan_quantity_num.Properties.IsFloatValue = false;
            this.num_scan_quantity_num.Properties.Mask.EditMask = "n0";
            this.num_scan_quantity_num.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_scan_quantity_num.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_scan_quantity_num.Size = new System.Drawing.Size(55, 24);
            this.num_scan_quantity_num.TabIndex = 4;
            // 
            // num_duration
            // 
            this.num_duration.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.num_duration.Location = new System.Drawing.Point(403, 3);
            this.num_duration.Name = "num_duration";
            this.num_duration.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.num_duration.Properties.Appearance.Options.UseFont = true;
            this.num_duration.Properties.Appearance.Options.UseTextOptions = true;
            this.num_duration.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.num_duration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.num_duration.Properties.IsFloatValue = false;
            this.num_duration.Properties.Mask.EditMask = "n0";
            this.num_duration.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.num_duration.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_duration.Size = new System.Drawing.Size(50, 24);
            this.num_duration.TabIndex = 1;
            // 
            // xtraTabPage_general
            // 
            this.xtraTabPage_general.Controls.Add(this.tableLayoutPanel_general);
            this.xtraTabPage_general.Name = "xtraTabPage_general";
            this.xtraTabPage_general.Padding = new System.Windows.Forms.Padding(6);
            this.xtraTabPage_general.Size = new System.Drawing.Size(595, 408);
            this.xtraTabPage_general.Text = "Cash register settings";
            // 
            // tableLayoutPanel_general
            // 
            this.tableLayoutPanel_general.ColumnCount = 2;
            this.tableLayoutPanel_general.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel_general.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_general.Controls.Add(this.chk_CloseSessionOnClosingApp, 0, 3);
            this.tableLayoutPanel_general.Controls.Add(this.check_AllowSync, 0, 2);
            this.tableLayoutPanel_general.Controls.Add(this.lbl_startup_delay, 0, 1);
            this.tableLayoutPanel_general.Controls.Add(this.cb_startup, 1, 0);
            this.tableLayoutPanel_general.Controls.Add(this.lbl_startup, 0, 0);
            this.tableLayoutPanel_general.Controls.Add(this.num_startup_delay, 1, 1);
            this.tableLayoutPanel_general.Controls.Add(this.lbl_process_name, 0, 4);
            this.tableLayoutPanel_general.Controls.Add(this.txt_process, 1, 4);
            this.tableLayoutPanel_general.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_general.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel_general.Name = "tableLayoutPanel_general";
            this.tableLayoutPanel_general.RowCount = 5;
            this.tableLayoutPanel_general.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_general.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_general.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_general.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_general.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel_general.Size = new System.Drawing.Size(583, 396);
            this.tableLayoutPanel_general.TabIndex = 11;
            // 
            // chk_CloseSessionOnClosingApp
            // 
            this.tableLayoutPanel_general.SetColumnSpan(this.chk_CloseSessionOnClosingApp, 2);
            this.chk_CloseSessionOnClosingApp.Location = new System.Drawing.Point(3, 123);
            this.chk_CloseSessionOnClosingApp.Name = "chk_CloseSessionOnClosingApp";
            this.chk_CloseSessionOnClosingApp.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_CloseSessionOnClosingApp.Properties.Appearance.Options.UseFont = true;
            this.chk_CloseSessionOnClosingApp.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_CloseSessionOnClosingApp.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_CloseSessionOnClosingApp.Properties.Caption = "Sign out from the account when the application close";
            this.chk_CloseSessionOnClosingApp.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_CloseSessionOnClosingApp.Size = new System.Drawing.Size(418, 21);
            this.chk_CloseSessionOnClosingApp.TabIndex = 12;
            // 
            // check_AllowSync
            // 
            this.tableLayoutPanel_general.SetColumnSpan(this.check_AllowSync, 2);
            this.check_AllowSync.Location = new System.Drawing.Point(3, 83);
            this.check_AllowSync.Name = "check_AllowSync";
            this.check_AllowSync.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.check_AllowSync.Properties.Appearance.Options.UseFont = true;
            this.check_AllowSync.Properties.Appearance.Options.UseTextOptions = true;
            this.check_AllowSync.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.check_AllowSync.Properties.Caption = "Allow cash sync with server";
            this.check_AllowSync.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.check_AllowSync.Size = new System.Drawing.Size(418, 21);
            this.check_AllowSync.TabIndex = 11;
            // 
            // lbl_startup_delay
            // 
            this.lbl_startup_delay.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_startup_delay.Appearance.Options.UseFont = true;
            this.lbl_startup_delay.Appearance.Options.UseTextOptions = true;
            this.lbl_startup_delay.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_startup_delay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbl_startup_delay.Location = new System.Drawing.Point(3, 43);
            this.lbl_startup_delay.Name = "lbl_startup_delay";
            this.lbl_startup_delay.Size = new System.Drawing.Size(224, 17);
            this.lbl_startup_delay.TabIndex = 9;
            this.lbl_startup_delay.Text = "Startup delay:";
            // 
            // cb_startup
            // 
            this.cb_startup.Dock = System.Windows.Forms.DockStyle.Left;
            this.cb_startup.Location = new System.Drawing.Point(403, 3);
            this.cb_startup.Name = "cb_startup";
            this.cb_startup.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_startup.Properties.Appearance.Options.UseFont = true;
            this.cb_startup.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cb_startup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cb_startup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_startup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cb_startup.Size = new System.Drawing.Size(177, 24);
            this.cb_startup.TabIndex = 7;
            // 
            // lbl_startup
            // 
            this.lbl_startup.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_startup.Appearance.Options.UseFont = true;
            this.lbl_startup.Appearance.Options.UseTextOptions = true;
            this.lbl_startup.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_startup.Location = new System.Drawing.Point(3, 3);
            this.lbl_startup.Name = "lbl_startup";
            this.lbl_startup.Size = new System.Drawing.Size(87, 17);
            this.lbl_startup.TabIndex = 8;
            this.lbl_startup.Text = "Startup:";
            // 
            // num_startup_delay
            // 
            this.num_startup_delay.Dock = System.Windows.Forms.DockStyle.Left;
            this.num_startup_delay.EditValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.num_startup_delay.Location = new System.Drawing.Point(403, 43);
            this.num_startup_delay.Name = "num_startup_delay";
            this.num_startup_delay.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.num_startup_delay.Properties.Appearance.Options.UseFont = true;
            this.num_startup_delay.Properties.Appearance.Options.UseTextOptions = true;
            this.num_startup_delay.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.num_startup_delay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.num_startup_delay.Properties.IsFloatValue = false;
            this.num_startup_delay.Properties.Mask.EditMask = "n0";
            this.num_startup_delay.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.num_startup_delay.Size = new System.Drawing.Size(50, 24);
            this.num_startup_delay.TabIndex = 10;
            // 
            // lbl_process_name
            // 
            this.lbl_process_name.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_process_name.Appearance.Options.UseFont = true;
            this.lbl_process_name.Appearance.Options.UseTextOptions = true;
            this.lbl_process_name.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lbl_process_name.Location = new System.Drawing.Point(3, 156);
            this.lbl_process_name.Name = "lbl_process_name";
            this.lbl_process_name.Size = new System.Drawing.Size(155, 17);
            this.lbl_process_name.TabIndex = 13;
            this.lbl_process_name.Text = "Select the file:";
            // 
            // txt_process
            // 
            this.txt_process.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_process.EditValue = "";
            this.txt_process.Location = new System.Drawing.Point(403, 156);
            this.txt_process.Name = "txt_process";
            this.txt_process.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_process.Properties.Appearance.Options.UseFont = true;
            this.txt_process.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_process.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSelectProcess_ButtonClick);
            this.txt_process.Size = new System.Drawing.Size(177, 24);
            this.txt_process.TabIndex = 15;
            this.txt_process.Tag = "";
            // 
            // xtraTabPage_network_cs
            // 
            this.xtraTabPage_network_cs.Controls.Add(this.tableLayoutPanel_network_cs);
            this.xtraTabPage_network_cs.Name = "xtraTabPage_network_cs";
            this.xtraTabPage_network_cs.Padding = new System.Windows.Forms.Padding(6);
            this.xtraTabPage_network_cs.Size = new System.Drawing.Size(595, 408);
            this.xtraTabPage_network_cs.Text = "Cash Server settings";
            // 
            // tableLayoutPanel_network_cs
            // 
            this.tableLayoutPanel_network_cs.ColumnCount = 2;
            this.tableLayoutPanel_network_cs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel_network_cs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_network_cs.Controls.Add(this.label_deliveryreceipt_skupos, 0, 0);
            this.tableLayoutPanel_network_cs.Controls.Add(this.txt_deliveryreceipt_branch, 1, 3);
            this.tableLayoutPanel_network_cs.Controls.Add(this.txt_deliveryreceipt_skupos, 1, 0);
            this.tableLayoutPanel_network_cs.Controls.Add(this.label_deliveryreceipt_branch, 0, 3);
            this.tableLayoutPanel_network_cs.Controls.Add(this.label_deliveryreceipt_skuregos, 0, 1);
            this.tableLayoutPanel_network_cs.Controls.Add(this.txt_deliveryreceipt_company, 1, 2);
            this.tableLayoutPanel_network_cs.Controls.Add(this.txt_deliveryreceipt_regosdb, 1, 4);
            this.tableLayoutPanel_network_cs.Controls.Add(this.label_deliveryreceipt_company, 0, 2);
            this.tableLayoutPanel_network_cs.Controls.Add(this.txt_deliveryreceipt_port, 1, 5);
            this.tableLayoutPanel_network_cs.Controls.Add(this.label_deliveryreceipt_regosdb, 0, 4);
            this.tableLayoutPanel_network_cs.Controls.Add(this.txt_deliveryreceipt_skuregos, 1, 1);
            this.tableLayoutPanel_network_cs.Controls.Add(this.label_deliveryreceipt_port, 0, 5);
            this.tableLayoutPanel_network_cs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_network_cs.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel_network_cs.Name = "tableLayoutPanel_network_cs";
            this.tableLayoutPanel_network_cs.RowCount = 6;
            this.tableLayoutPanel_network_cs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_network_cs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_network_cs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_network_cs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_network_cs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_network_cs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_network_cs.Size = new System.Drawing.Size(583, 396);
            this.tableLayoutPanel_network_cs.TabIndex = 12;
            // 
            // label_deliveryreceipt_skupos
            // 
            this.label_deliveryreceipt_skupos.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_deliveryreceipt_skupos.Appearance.Options.UseFont = true;
            this.label_deliveryreceipt_skupos.Location = new System.Drawing.Point(3, 3);
            this.label_deliveryreceipt_skupos.Name = "label_deliveryreceipt_skupos";
            this.label_deliveryreceipt_skupos.Size = new System.Drawing.Size(236, 17);
            this.label_deliveryreceipt_skupos.TabIndex = 0;
            this.label_deliveryreceipt_skupos.Text = "Cash Server IP:";
            // 
            // txt_deliveryreceipt_branch
            // 
            this.txt_deliveryreceipt_branch.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_deliveryreceipt_branch.EditValue = "";
            this.txt_deliveryreceipt_branch.Location = new System.Drawing.Point(403, 123);
            this.txt_deliveryreceipt_branch.Name = "txt_deliveryreceipt_branch";
            this.txt_deliveryreceipt_branch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_deliveryreceipt_branch.Properties.Appearance.Options.UseFont = true;
            this.txt_deliveryreceipt_branch.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_deliveryreceipt_branch.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_deliveryreceipt_branch.Properties.MaxLength = 13;
            this.txt_deliveryreceipt_branch.Size = new System.Drawing.Size(130, 24);
            this.txt_deliveryreceipt_branch.TabIndex = 11;
            this.txt_deliveryreceipt_branch.Tag = "branch";
            this.txt_deliveryreceipt_branch.ToolTip = "Store Code";
            // 
            // txt_deliveryreceipt_skupos
            // 
            this.txt_deliveryreceipt_skupos.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_deliveryreceipt_skupos.EditValue = "";
            this.txt_deliveryreceipt_skupos.Location = new System.Drawing.Point(403, 3);
            this.txt_deliveryreceipt_skupos.Name = "txt_deliveryreceipt_skupos";
            this.txt_deliveryreceipt_skupos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_deliveryreceipt_skupos.Properties.Appearance.Options.UseFont = true;
            this.txt_deliveryreceipt_skupos.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_deliveryreceipt_skupos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_deliveryreceipt_skupos.Properties.Mask.EditMask = "d";
            this.txt_deliveryreceipt_skupos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_deliveryreceipt_skupos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_deliveryreceipt_skupos.Properties.MaxLength = 2;
            this.txt_deliveryreceipt_skupos.Size = new System.Drawing.Size(34, 24);
            this.txt_deliveryreceipt_skupos.TabIndex = 1;
            this.txt_deliveryreceipt_skupos.Tag = "skupos";
            // 
            // label_deliveryreceipt_branch
            // 
            this.label_deliveryreceipt_branch.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_deliveryreceipt_branch.Appearance.Options.UseFont = true;
            this.label_deliveryreceipt_branch.Location = new System.Drawing.Point(3, 123);
            this.label_deliveryreceipt_branch.Name = "label_deliveryreceipt_branch";
            this.label_deliveryreceipt_branch.Size = new System.Drawing.Size(153, 17);
            this.label_deliveryreceipt_branch.TabIndex = 10;
            this.label_deliveryreceipt_branch.Text = "Store Code:";
            // 
            // label_deliveryreceipt_skuregos
            // 
            this.label_deliveryreceipt_skuregos.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_deliveryreceipt_skuregos.Appearance.Options.UseFont = true;
            this.label_deliveryreceipt_skuregos.Location = new System.Drawing.Point(3, 43);
            this.label_deliveryreceipt_skuregos.Name = "label_deliveryreceipt_skuregos";
            this.label_deliveryreceipt_skuregos.Size = new System.Drawing.Size(205, 17);
            this.label_deliveryreceipt_skuregos.TabIndex = 2;
            this.label_deliveryreceipt_skuregos.Text = "cash_server_key:";
            // 
            // txt_deliveryreceipt_company
            // 
            this.txt_deliveryreceipt_company.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_deliveryreceipt_company.EditValue = "";
            this.txt_deliveryreceipt_company.Location = new System.Drawing.Point(403, 83);
            this.txt_deliveryreceipt_company.Name = "txt_deliveryreceipt_company";
            this.txt_deliveryreceipt_company.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_deliveryreceipt_company.Properties.Appearance.Options.UseFont = true;
            this.txt_deliveryreceipt_company.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_deliveryreceipt_company.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_deliveryreceipt_company.Properties.Mask.EditMask = "d";
            this.txt_deliveryreceipt_company.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_deliveryreceipt_company.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_deliveryreceipt_company.Properties.MaxLength = 2;
            this.txt_deliveryreceipt_company.Size = new System.Drawing.Size(34, 24);
            this.txt_deliveryreceipt_company.TabIndex = 5;
            this.txt_deliveryreceipt_company.Tag = "company";
            // 
            // txt_deliveryreceipt_regosdb
            // 
            this.txt_deliveryreceipt_regosdb.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_deliveryreceipt_regosdb.EditValue = "";
            this.txt_deliveryreceipt_regosdb.Location = new System.Drawing.Point(403, 163);
            this.txt_deliveryreceipt_regosdb.Name = "txt_deliveryreceipt_regosdb";
            this.txt_deliveryreceipt_regosdb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_deliveryreceipt_regosdb.Properties.Appearance.Options.UseFont = true;
            this.txt_deliveryreceipt_regosdb.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_deliveryreceipt_regosdb.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_deliveryreceipt_regosdb.Properties.Mask.EditMask = "d";
            this.txt_deliveryreceipt_regosdb.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_deliveryreceipt_regosdb.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_deliveryreceipt_regosdb.Properties.MaxLength = 2;
            this.txt_deliveryreceipt_regosdb.Size = new System.Drawing.Size(34, 24);
            this.txt_deliveryreceipt_regosdb.TabIndex = 7;
            this.txt_deliveryreceipt_regosdb.Tag = "regosdb";
            // 
            // label_deliveryreceipt_company
            // 
            this.label_deliveryreceipt_company.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_deliveryreceipt_company.Appearance.Options.UseFont = true;
            this.label_deliveryreceipt_company.Location = new System.Drawing.Point(3, 83);
            this.label_deliveryreceipt_company.Name = "label_deliveryreceipt_company";
            this.label_deliveryreceipt_company.Size = new System.Drawing.Size(195, 17);
            this.label_deliveryreceipt_company.TabIndex = 4;
            this.label_deliveryreceipt_company.Text = "Company Code:";
            // 
            // txt_deliveryreceipt_port
            // 
            this.txt_deliveryreceipt_port.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_deliveryreceipt_port.EditValue = "";
            this.txt_deliveryreceipt_port.Location = new System.Drawing.Point(403, 203);
            this.txt_deliveryreceipt_port.Name = "txt_deliveryreceipt_port";
            this.txt_deliveryreceipt_port.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_deliveryreceipt_port.Properties.Appearance.Options.UseFont = true;
            this.txt_deliveryreceipt_port.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_deliveryreceipt_port.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_deliveryreceipt_port.Properties.MaxLength = 13;
            this.txt_deliveryreceipt_port.Size = new System.Drawing.Size(130, 24);
            this.txt_deliveryreceipt_port.TabIndex = 9;
            this.txt_deliveryreceipt_port.Tag = "port";
            this.txt_deliveryreceipt_port.ToolTip = "Port";
            // 
            // label_deliveryreceipt_regosdb
            // 
            this.label_deliveryreceipt_regosdb.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_deliveryreceipt_regosdb.Appearance.Options.UseFont = true;
            this.label_deliveryreceipt_regosdb.Location = new System.Drawing.Point(3, 163);
            this.label_deliveryreceipt_regosdb.Name = "label_deliveryreceipt_regosdb";
            this.label_deliveryreceipt_regosdb.Size = new System.Drawing.Size(194, 17);
            this.label_deliveryreceipt_regosdb.TabIndex = 6;
            this.label_deliveryreceipt_regosdb.Text = "Server address:";
            // 
            // txt_deliveryreceipt_skuregos
            // 
            this.txt_deliveryreceipt_skuregos.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt_deliveryreceipt_skuregos.EditValue = "";
            this.txt_deliveryreceipt_skuregos.Location = new System.Drawing.Point(403, 43);
            this.txt_deliveryreceipt_skuregos.Name = "txt_deliveryreceipt_skuregos";
            this.txt_deliveryreceipt_skuregos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_deliveryreceipt_skuregos.Properties.Appearance.Options.UseFont = true;
            this.txt_deliveryreceipt_skuregos.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_deliveryreceipt_skuregos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txt_deliveryreceipt_skuregos.Properties.Mask.EditMask = "d";
            this.txt_deliveryreceipt_skuregos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_deliveryreceipt_skuregos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_deliveryreceipt_skuregos.Properties.MaxLength = 2;
            this.txt_deliveryreceipt_skuregos.Size = new System.Drawing.Size(34, 24);
            this.txt_deliveryreceipt_skuregos.TabIndex = 3;
            this.txt_deliveryreceipt_skuregos.Tag = "skuregos";
            // 
            // label_deliveryreceipt_port
            // 
            this.label_deliveryreceipt_port.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_deliveryreceipt_port.Appearance.Options.UseFont = true;
            this.label_deliveryreceipt_port.Location = new System.Drawing.Point(3, 203);
            this.label_deliveryreceipt_port.Name = "label_deliveryreceipt_port";
            this.label_deliveryreceipt_port.Size = new System.Drawing.Size(152, 17);
            this.label_deliveryreceipt_port.TabIndex = 8;
            this.label_deliveryreceipt_port.Text = "Port:";
            // 
            // XtraTabPage_delivery
            // 
            this.XtraTabPage_delivery.Controls.Add(this.tableLayoutPanel_delivery);
            this.XtraTabPage_delivery.Name = "XtraTabPage_delivery";
            this.XtraTabPage_delivery.Padding = new System.Windows.Forms.Padding(6);
            this.XtraTabPage_delivery.Size = new System.Drawing.Size(595, 408);
            this.XtraTabPage_delivery.Text = "Delivery";
            // 
            // tableLayoutPanel_delivery
            // 
            this.tableLayoutPanel_delivery.ColumnCount = 2;
            this.tableLayoutPanel_delivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel_delivery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_delivery.Controls.Add(this.chk_OrderDeliveryPrintDocInfoOnGet, 0, 4);
            this.tableLayoutPanel_delivery.Controls.Add(this.chk_OrderDeliveryQuantityControl, 0, 2);
            this.tableLayoutPanel_delivery.Controls.Add(this.chk_AddOrderDeliveryContentToCheque, 0, 1);
            this.tableLayoutPanel_delivery.Controls.Add(this.label_delivery_quantity_inaccuracy, 0, 3);
            this.tableLayoutPanel_delivery.Controls.Add(this.num_OrderDeliveryQuantityInaccuracy, 1, 3);
            this.tableLayoutPanel_delivery.Controls.Add(this.chk_AllowGetOrderDeliveries, 0, 0);
            this.tableLayoutPanel_delivery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_delivery.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel_delivery.Name = "tableLayoutPanel_delivery";
            this.tableLayoutPanel_delivery.RowCount = 5;
            this.tableLayoutPanel_delivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_delivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_delivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_delivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_delivery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_delivery.Size = new System.Drawing.Size(583, 396);
            this.tableLayoutPanel_delivery.TabIndex = 12;
            // 
            // chk_OrderDeliveryPrintDocInfoOnGet
            // 
            this.tableLayoutPanel_delivery.SetColumnSpan(this.chk_OrderDeliveryPrintDocInfoOnGet, 2);
            this.chk_OrderDeliveryPrintDocInfoOnGet.Location = new System.Drawing.Point(3, 163);
            this.chk_OrderDeliveryPrintDocInfoOnGet.Name = "chk_OrderDeliveryPrintDocInfoOnGet";
            this.chk_OrderDeliveryPrintDocInfoOnGet.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_OrderDeliveryPrintDocInfoOnGet.Properties.Appearance.Options.UseFont = true;
            this.chk_OrderDeliveryPrintDocInfoOnGet.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_OrderDeliveryPrintDocInfoOnGet.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_OrderDeliveryPrintDocInfoOnGet.Properties.Caption = "Print delivery information receipt";
            this.chk_OrderDeliveryPrintDocInfoOnGet.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_OrderDeliveryPrintDocInfoOnGet.Size = new System.Drawing.Size(419, 21);
            this.chk_OrderDeliveryPrintDocInfoOnGet.TabIndex = 16;
            // 
            // chk_OrderDeliveryQuantityControl
            // 
            this.tableLayoutPanel_delivery.SetColumnSpan(this.chk_OrderDeliveryQuantityControl, 2);
            this.chk_OrderDeliveryQuantityControl.Enabled = false;
            this.chk_OrderDeliveryQuantityControl.Location = new System.Drawing.Point(3, 83);
            this.chk_OrderDeliveryQuantityControl.Name = "chk_OrderDeliveryQuantityControl";
            this.chk_OrderDeliveryQuantityControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_OrderDeliveryQuantityControl.Properties.Appearance.Options.UseFont = true;
            this.chk_OrderDeliveryQuantityControl.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_OrderDeliveryQuantityControl.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_OrderDeliveryQuantityControl.Properties.Caption = "Checking order item quantities";
            this.chk_OrderDeliveryQuantityControl.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_OrderDeliveryQuantityControl.Size = new System.Drawing.Size(419, 21);
            this.chk_OrderDeliveryQuantityControl.TabIndex = 13;
            this.chk_OrderDeliveryQuantityControl.CheckedChanged += new System.EventHandler(this.check_delivery_controll_CheckedChanged);
            // 
            // chk_AddOrderDeliveryContentToCheque
            // 
            this.tableLayoutPanel_delivery.SetColumnSpan(this.chk_AddOrderDeliveryContentToCheque, 2);
            this.chk_AddOrderDeliveryContentToCheque.Location = new System.Drawing.Point(3, 43);
            this.chk_AddOrderDeliveryContentToCheque.Name = "chk_AddOrderDeliveryContentToCheque";
            this.chk_AddOrderDeliveryContentToCheque.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_AddOrderDeliveryContentToCheque.Properties.Appearance.Options.UseFont = true;
            this.chk_AddOrderDeliveryContentToCheque.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_AddOrderDeliveryContentToCheque.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_AddOrderDeliveryContentToCheque.Properties.Caption = "Add information about the order to the cheque";
            this.chk_AddOrderDeliveryContentToCheque.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_AddOrderDeliveryContentToCheque.Size = new System.Drawing.Size(419, 21);
            this.chk_AddOrderDeliveryContentToCheque.TabIndex = 11;
            this.chk_AddOrderDeliveryContentToCheque.CheckedChanged += new System.EventHandler(this.check_AllowSync_CheckedChanged);
            // 
            // label_delivery_quantity_inaccuracy
            // 
            this.label_delivery_quantity_inaccuracy.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_delivery_quantity_inaccuracy.Appearance.Options.UseFont = true;
            this.label_delivery_quantity_inaccuracy.Location = new System.Drawing.Point(3, 123);
            this.label_delivery_quantity_inaccuracy.Name = "label_delivery_quantity_inaccuracy";
            this.label_delivery_quantity_inaccuracy.Size = new System.Drawing.Size(352, 17);
            this.label_delivery_quantity_inaccuracy.TabIndex = 14;
            this.label_delivery_quantity_inaccuracy.Text = "Inaccuracy in item quantity check:";
            // 
            // num_OrderDeliveryQuantityInaccuracy
            // 
            this.num_OrderDeliveryQuantityInaccuracy.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.num_OrderDeliveryQuantityInaccuracy.Enabled = false;
            this.num_OrderDeliveryQuantityInaccuracy.Location = new System.Drawing.Point(403, 123);
            this.num_OrderDeliveryQuantityInaccuracy.Name = "num_OrderDeliveryQuantityInaccuracy";
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Appearance.Options.UseFont = true;
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Appearance.Options.UseTextOptions = true;
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.num_OrderDeliveryQuantityInaccuracy.Properties.Mask.EditMask = "n3";
            this.num_OrderDeliveryQuantityInaccuracy.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_OrderDeliveryQuantityInaccuracy.Size = new System.Drawing.Size(81, 24);
            this.num_OrderDeliveryQuantityInaccuracy.TabIndex = 15;
            // 
            // chk_AllowGetOrderDeliveries
            // 
            this.tableLayoutPanel_delivery.SetColumnSpan(this.chk_AllowGetOrderDeliveries, 2);
            this.chk_AllowGetOrderDeliveries.Location = new System.Drawing.Point(3, 3);
            this.chk_AllowGetOrderDeliveries.Name = "chk_AllowGetOrderDeliveries";
            this.chk_AllowGetOrderDeliveries.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_AllowGetOrderDeliveries.Properties.Appearance.Options.UseFont = true;
            this.chk_AllowGetOrderDeliveries.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_AllowGetOrderDeliveries.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_AllowGetOrderDeliveries.Properties.Caption = "Processing delivery orders";
            this.chk_AllowGetOrderDeliveries.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_AllowGetOrderDeliveries.Size = new System.Drawing.Size(419, 21);
            this.chk_AllowGetOrderDeliveries.TabIndex = 12;
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.btnOk);
            this.panel_buttons.Controls.Add(this.btnCancel);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.Location = new System.Drawing.Point(0, 475);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(698, 50);
            this.panel_buttons.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOk.Location = new System.Drawing.Point(487, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 35);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Save";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCancel.Location = new System.Drawing.Point(593, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label_head
            // 
            this.label_head.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_head.Appearance.Options.UseFont = true;
            this.label_head.Appearance.Options.UseTextOptions = true;
            this.label_head.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_head.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_head.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_head.Location = new System.Drawing.Point(0, 0);
            this.label_head.Name = "label_head";
            this.label_head.Size = new System.Drawing.Size(698, 30);
            this.label_head.TabIndex = 0;
            this.label_head.Text = "Setting POS";
            // 
            // chk_AllowSalesReturnsWithoutSetPrice
            // 
            this.tableLayoutPanel_service.SetColumnSpan(this.chk_AllowSalesReturnsWithoutSetPrice, 2);
            this.chk_AllowSalesReturnsWithoutSetPrice.Location = new System.Drawing.Point(3, 353);
            this.chk_AllowSalesReturnsWithoutSetPrice.Name = "chk_AllowSalesReturnsWithoutSetPrice";
            this.chk_AllowSalesReturnsWithoutSetPrice.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chk_AllowSalesReturnsWithoutSetPrice.Properties.Appearance.Options.UseFont = true;
            this.chk_AllowSalesReturnsWithoutSetPrice.Properties.Appearance.Options.UseTextOptions = true;
            this.chk_AllowSalesReturnsWithoutSetPrice.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.chk_AllowSalesReturnsWithoutSetPrice.Properties.Caption = "Allow Sales Returns Without Set Price";
            this.chk_AllowSalesReturnsWithoutSetPrice.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chk_AllowSalesReturnsWithoutSetPrice.Size = new System.Drawing.Size(420, 21);
            this.chk_AllowSalesReturnsWithoutSetPrice.TabIndex = 16;
            // 
            // frm_cash_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 525);
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.label_head);
            this.Controls.Add(this.panel_buttons);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_cash_settings";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting POS";
            this.Load += new System.EventHandler(this.frm_cash_settings_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_cash_settings_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.XtraTabPage_service.ResumeLayout(false);
            this.tableLayoutPanel_service.ResumeLayout(false);
            this.tableLayoutPanel_service.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_SwitchKeyboardLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_CloseReceiptIfNotEnoughInStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_item_image_size.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_itemimageposition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ShowItemImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ShowReturnReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_WithOutPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_ActAfterRestoring.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_AddItemsInOneRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_scan_quantity_num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_duration.Properties)).EndInit();
            this.xtraTabPage_general.ResumeLayout(false);
            this.tableLayoutPanel_general.ResumeLayout(false);
            this.tableLayoutPanel_general.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_CloseSessionOnClosingApp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_AllowSync.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_startup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_startup_delay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_process.Properties)).EndInit();
            this.xtraTabPage_network_cs.ResumeLayout(false);
            this.tableLayoutPanel_network_cs.ResumeLayout(false);
            this.tableLayoutPanel_network_cs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_branch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_skupos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_company.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_regosdb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_deliveryreceipt_skuregos.Properties)).EndInit();
            this.XtraTabPage_delivery.ResumeLayout(false);
            this.tableLayoutPanel_delivery.ResumeLayout(false);
            this.tableLayoutPanel_delivery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_OrderDeliveryPrintDocInfoOnGet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_OrderDeliveryQuantityControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AddOrderDeliveryContentToCheque.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_OrderDeliveryQuantityInaccuracy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AllowGetOrderDeliveries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_buttons)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk_AllowSalesReturnsWithoutSetPrice.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
