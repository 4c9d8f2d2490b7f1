/*
 * Loads the device settings into this form's editors, fills the printer and second-display lists,
 * and checks the editors before saving or connecting. PreparePage reads the stored model into the
 * shared Setting.device_management object, using a new model when the read returns null. It then
 * copies each field onto the printer, customer display, scale, VCR, second display and Arcus
 * controls. Each validation method stops at the first failure, shows a warning built from an error
 * code and the failing control's label text, and returns false. Escape and Ctrl+S are routed to
 * the close and save handlers.
 */
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.SystemTools;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using PaymentType = SybeTo.Models.Retail.PaymentType;

namespace SybeTo.Forms
{
    public partial class frm_device_mangement : DevExpress.XtraEditors.XtraForm
    {
        #region Private Methods 

        #region 1. Form Events

        /// <summary>
        /// Prepare page
        /// </summary>
        private void PreparePage()
        {
            #region 1. Read and Fill configs from cache and files 

            // The result goes into the static Setting.device_management, so any other code that
            // reads that property sees the model loaded here.
            Setting.device_management = IOwithEncrypt<DeviceManagementModel>.Read(Setting.path_device_manegement, false);
            // A null read is replaced by a new model, so every assignment below can dereference
            // it. Its values are whatever the model's constructor sets.
            if (Setting.device_management == null)
            {
                Setting.device_management = new DeviceManagementModel();
            }

            if (Setting.device_management != null)
            {
                // Printer 
                rch_printer.Checked = Setting.device_management.IsPrinterActive;

                txt_sale_cheque_path.Text = Setting.device_management.SaleChequePath;
                txt_cash_movement_cheque_path.Text = Setting.device_management.CashInOutChequePath;
                txt_open_session_cheque_path.Text = Setting.device_management.OpenSessionReportChequePath;
                txt_close_session_cheque_path.Text = Setting.device_management.CloseSessionReportChequePath;
                txt_delivery_cheque_path.Text = Setting.device_management.DocOrderDeliveryInfo_ChequePath;

                // Customer Display 
                rch_customer_display.Checked = Setting.device_management.IsCustomerDisplayActive;

                // A blank stored port name leaves the combo's current selection alone and does not
                // assign an empty item.
                if (!string.IsNullOrWhiteSpace(Setting.device_management.CustomerDisplayComPortName))
                {
                    cb_customer_display_port_name.SelectedItem = Setting.device_management.CustomerDisplayComPortName;
                }

                // The casts are there because SpinEdit.Value is decimal. The numeric model fields
                // are copied without any range check.
                spi_customer_display_port_baud_rate.Value = (decimal)Setting.device_management.CustomerDisplayBaudRate;
                spi_customer_display_port_letter_length.Value = (decimal)Setting.device_management.CustomerDisplayStringLength;
                spi_customer_display_port_encoding.Value = (decimal)Setting.device_management.CustomerDisplayEncoding;
                txt_customer_display_port_suffix.Text = Setting.device_management.CustomerDisplaySuffix;
                txt_customer_display_port_prefix.Text = Setting.device_management.CustomerDisplayPrefix;
                txt_customer_display_port_wrap.Text = Setting.device_management.CustomerDisplayWrap;
                txt_customer_display_port_mask.Text = Setting.device_management.CustomerDisplayMask;
                txt_customer_display_port_welcome_string_1.Text = Setting.device_management.CustomerDisplayWellcomeString1;
                txt_customer_display_port_welcome_string_2.Text = Setting.device_management.CustomerDisplayWellcomeString2;
                txt_customer_display_port_sale_string_1.Text = Setting.device_management.CustomerDisplaySaleString1;
                txt_customer_display_port_sale_string_2.Text = Setting.device_management.CustomerDisplaySaleString2;
                txt_customer_display_port_payment_string_1.Text = Setting.device_management.CustomerDisplayPaymentString1;
                txt_customer_display_port_payment_string_2.Text = Setting.device_management.CustomerDisplayPaymentString2;

                // Scale
                rch_scale.Checked = Setting.device_management.IsScaleActive;

                if (!string.IsNullOrWhiteSpace(Setting.device_management.ScaleComPortName))
                {
                    cb_scale_port.SelectedItem = Setting.device_management.ScaleComPortName;
                }

                // The baud rate is stored as an index into the combo's item list, not as a rate.
                // For example, a stored 0 selects the first item. Reordering the items changes
                // what every saved value means.
                cb_scale_baud_rate.SelectedIndex = Setting.device_management.ScaleBaudRate;
                txt_scale_password.Text = Setting.device_management.ScalePassword;
                cb_scale_model.EditValue = Setting.device_management.ScaleModel;

                //VCR 
                rch_vcr.Checked = Setting.device_management.IsVCRActive;
                rch_session_open_close_z_report.Checked = Setting.device_management.IsSessionOpenCloseZReport;
                txt_vcr_endpoint.Text = Setting.device_management.VCREndpoint;
                txt_vcr_login.Text = Setting.device_management.VCRLogin;
                txt_vcr_password.Text = Setting.device_management.VCRPassword;
                // Like the scale baud rate, the VCR test setting is stored as an item index, so
                // the item order of cb_vcr_test must stay fixed.
                cb_vcr_test.SelectedIndex = Setting.device_management.VCRTest;
                txt_vcr_path.Text = Setting.device_management.VCRPath;
                rch_vcr_acquiring_ingenico.Checked = Setting.device_management.VCRAcquiringIngenicoEnabled;
                // The stored payment type id is assigned as EditValue, and the lookup matches it
                // against its key values.
                lk_vcr_acquiring_ingenico_payment_type.EditValue = Setting.device_management.VCRAcquiringIngenicoPaymentTypeId;
                rch_vcr_acquiring_pax.Checked = Setting.device_management.VCRAcquiringPAXEnabled;
                lk_vcr_acquiring_pax_payment_type.EditValue = Setting.device_management.VCRAcquiringPAXPaymentTypeId;
                
                // Second Display 
                rch_second_display.Checked = Setting.device_management.IsSecondDisplayActive;
                // The advertising width is kept as a percentage.
                // CheckControlValidateValueBeforeSave raises a negative value to 0 but sets no
                // upper bound.
                spi_second_display_adv_width.Value = (decimal)Setting.device_management.SecondDisplayAdvWidthInPercent;
                txt_second_display_adv_file_path.Text = Setting.device_management.SecondDisplayAdvFilePath;
                
                // Arcus
                rch_arcus2.Checked = Setting.device_management.IsArcus2Active;
                txt_arcus2_dll_path.Text = Setting.device_management.Arcus2DllPath;
                lk_arcus2_payment_type_list.EditValue = Setting.device_management.Arcus2PaymentTypeId;

                // The form always opens on the device list tab, whatever tab was last shown.
                xtraTabControl1.SelectedTabPage = xtp_device_list;
            }

            #endregion

            #region 2. List Ports 

            // Printer 
            try
            {
                // Printers 
                var printers = PrinterSettings.InstalledPrinters;
                // InstalledPrinters yields printer names as strings, and each name becomes one
                // combo item.
                foreach (var printer in printers)
                {
                    cb_printer.Properties.Items.Add(printer);
                }

                // The saved name is selected after the list is filled. Any exception in this block
                // is caught and ignored, so the screen listing below still runs.
                cb_printer.SelectedItem = Setting.device_management.PrinterName;
            }
            catch (Exception ex)
            {
            }

            // Monitor Port List
            cb_second_display_port.Properties.Items.Clear();
            // The combo starts cleared and disabled. It is enabled only when at least one
            // non-primary screen is added.
            cb_second_display_port.Enabled = false;

            try
            {
                // This call shares the try block with the screen listing, so an exception it
                // throws also skips the screen list.
                FindComportsByClassID(Screen.AllScreens);

                // Ports
                var srceens = GetScreens();
                foreach (var screen in srceens)
                {
                    // The primary screen is left out, so the list holds only screens that can
                    // serve as a second display.
                    if (screen.DeviceName != Screen.PrimaryScreen.DeviceName)
                    {
                        // The item text is built as friendly name, "] ", device name, " - ". For
                        // example, friendly name "Mon" and device "\\.\DISPLAY2" give "Mon]
                        // \\.\DISPLAY2 - ". The saved SecondDisplaySystemName is compared with
                        // DeviceName, not with this text.
                        var screen_Item = ScreenInterrogatory.DeviceFriendlyName(screen) + "] " + screen.DeviceName + " - ";
                        cb_second_display_port.Properties.Items.Add(screen_Item);
                        if (screen.DeviceName == Setting.device_management.SecondDisplaySystemName)
                        {
                            cb_second_display_port.SelectedItem = screen_Item;
                        }
                    }
                }

                if (cb_second_display_port.Properties.Items.Count > 0)
                {
                    cb_second_display_port.Enabled = true;
                }

            }
            catch (Exception ex)
            {
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Only Glyph-kind buttons open the dialog. The dialog lists .bin files and starts in the
        /// process's current directory. Cancelling leaves the text unchanged, and a sender that is
        /// not a ButtonEdit is ignored.
        /// </summary>
        private void sh_search_button_click(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
            {
                string currentDirectory = Directory.GetCurrentDirectory();

                OpenFileDialog fileDialog = new OpenFileDialog
                {
                    Filter = "File bin|*.bin",
                    InitialDirectory = currentDirectory,
                };

                var result = fileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var cBtn = sender as ButtonEdit;
                    if (cBtn == null)
                        return;

                    cBtn.Text = fileDialog.FileName;
                }
            }
            
        }

        #region 2. Btn Events

        /// <summary>
        /// Key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is matched on KeyData, so it fires only with no modifiers held. Ctrl+S uses
            // e.Control and KeyCode, so Ctrl+Shift+S also triggers it. Both handlers are called
            // with null arguments and must not use them.
            if (e.KeyData == Keys.Escape)
            {
                btn_close_Click(null, null);
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                btn_save_Click(null, null);
            }
        }

        /// <summary>
        /// Btn - Close 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // The Cancel result is set before closing, so a caller that opened the form with
            // ShowDialog receives Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Check Control validate Value before process save 
        /// </summary>
        /// <returns></returns>
        private bool CheckControlValidateValueBeforeSave()
        {

            #region 1. Printer
            // Each device section is checked only when its checkbox is on. Sections run in a fixed
            // order: printer, scale, VCR, second display, Arcus. Only the first missing value is
            // reported.
            if (rch_printer.Checked)
            {
                // A SelectedIndex below zero means no printer from the list is chosen.
                if (cb_printer.SelectedIndex < 0)
                {
                    // The warning text is Error 3020 formatted with the label's caption. A null
                    // caption becomes an empty string, so the message is still built.
                    XtraMessageBox.Show(new Error(3020, lb_printer.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_sale_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_printer_sale_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_cash_movement_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_cash_movement_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_open_session_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_printer_open_session_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_close_session_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_printer_close_session_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_delivery_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_printer_delivery_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }
            #endregion

            #region 2. Scale
            if (rch_scale.Checked)
            {
                // Here -1 means no port is selected. The test is equivalent to the < 0 test used
                // for the printer.
                if (cb_scale_port.SelectedIndex == -1)
                {
                    XtraMessageBox.Show(new Error(3020, lb_scale_port.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (cb_scale_baud_rate.SelectedIndex == -1)
                {
                    XtraMessageBox.Show(new Error(3020, lb_scale_baud_rate.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                // The scale model is checked through EditValue, so a model must have been picked.
                if (cb_scale_model.EditValue == null)
                {
                    XtraMessageBox.Show(new Error(3020, lb_scale_model.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }
            #endregion

            #region 3. VCR 
            if (rch_vcr.Checked)
            {
                if (string.IsNullOrWhiteSpace(txt_vcr_endpoint.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_vcr_endpoint.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_vcr_login.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_vcr_login.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_vcr_password.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_vcr_password.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                // An acquiring payment type is required only when VCR and that acquiring option
                // are both enabled.
                if (this.rch_vcr_acquiring_ingenico.Checked && this.lk_vcr_acquiring_ingenico_payment_type.EditValue == null)
                {
                    XtraMessageBox.Show(new Error(3020, this.lb_vck_acquiring_ingenico.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (this.rch_vcr_acquiring_pax.Checked && this.lk_vcr_acquiring_pax_payment_type.EditValue == null)
                {
                    XtraMessageBox.Show(new Error(3020, this.lb_vck_acquiring_pax.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }
            #endregion

            #region 4. Second Display 
            if (rch_second_display.Checked)
            {
                if (cb_second_display_port.SelectedIndex < 0)
                {
                    XtraMessageBox.Show(new Error(3020, lb_second_display_port.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }

            // The clamp runs even when the second display is off. It changes the control's value
            // instead of rejecting it, so a negative width is saved as 0.
            if (spi_second_display_adv_width.Value < 0)
            {
                spi_second_display_adv_width.Value = 0;
            }
            #endregion

            #region 5. Arcus
            // Arcus needs both a DLL path and a payment type. The path is checked for being
            // non-blank only, not for existing on disk.
            if (rch_arcus2.Checked)
            {
                if (string.IsNullOrWhiteSpace(txt_arcus2_dll_path.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_arcus2_dll_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (lk_arcus2_payment_type_list.EditValue == null)
                {
                    XtraMessageBox.Show(new Error(3020, lb_arcus2_payment_type_id.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }
            #endregion

            // True is returned only after every enabled section has passed. Disabled devices are
            // never checked.
            return true;
        }

        /// <summary>
        /// Check Control validate Value before process connect Or test 
        /// </summary>
        /// <returns></returns>
        private bool CheckControlValidateValueBeforeConnect()
        {

            #region 1. VCR 
            // This check covers only the VCR endpoint, login and password. Acquiring payment types
            // and other devices are not checked before connecting. With VCR off it returns true
            // without checking anything.
            if (rch_vcr.Checked)
            {
                if (string.IsNullOrWhiteSpace(txt_vcr_endpoint.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_vcr_endpoint.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_vcr_login.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_vcr_login.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txt_vcr_password.Text))
                {
                    XtraMessageBox.Show(new Error(3020, lb_vcr_password.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Check Control validate Path 
        /// </summary>
        /// <returns></returns>
        private bool CheckControlValidatePath()
        {

            #region 1. Printer 
            // Only the printer's five cheque template paths are checked on disk. File.Exists
            // returns false for an empty or invalid path or for a directory, so any of these also
            // fails here.
            if (rch_printer.Checked)
            {
                if (!File.Exists(txt_sale_cheque_path.Text))
                {
                    // Missing files are reported with error 3021, while empty fields use 3020. The
                    // label caption names the failing path.
                    XtraMessageBox.Show(new Error(3021, lb_printer_sale_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (!File.Exists(txt_cash_movement_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3021, lb_cash_movement_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (!File.Exists(txt_open_session_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3021, lb_printer_open_session_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (!File.Exists(txt_close_session_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3021, lb_printer_close_session_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
                if (!File.Exists(txt_delivery_cheque_path.Text))
                {
                    XtraMessageBox.Show(new Error(3021, lb_printer_delivery_cheque_path.Text ?? "").ToString(), Warning._Warning, MessageBoxButtons.OK);
                    return false;
                }
            }
            #endregion

            // True here means either the printer is disabled or all five template files exist.
            return true;
        }
#endregion

        #endregion
    }
}
