/*
 * Collects the device settings on this form into a DeviceManagementModel, writes it through
 * IOwithEncrypt and, on success, makes it the live Setting.device_management. The other handlers
 * test devices directly from the form: the customer display gets a raw serial write built from the
 * entered codes and texts, the scale is read, zeroed or tared through a fresh ScalePersistent, and
 * the Arcus2 buttons ping the terminal or open its menu through ArcusWrapper. The Arcus2 tests
 * read the DLL path from the saved settings rather than from the text box, so a path must be saved
 * before it can be tested. Checkbox handlers enable or disable the controls that belong to each
 * device, and the browse buttons fill path boxes from file dialogs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents;
using SybeTo.Persistents.Cheques;
using SybeTo.SystemTools;
using Welvobex.Wrappers.Arcus;
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_device_mangement : XtraForm
    {
        /// <summary>
        /// Validation runs first: if either check fails, the model is neither built nor written, so
        /// nothing from the form reaches the settings.
        /// </summary>
        private void btnSave_Click(object d, EventArgs e)
        {
            if (!CheckControlValidateValueBeforeSave())
            {
                return;
            }
            if (!CheckControlValidatePath())
            {
                return;
            }
            string vcrPath = txt_vcr_path.Text.Trim();
            // Keeps the VCR path only if its file name equals Setting.regosvcr_process_name
            // followed by a fixed text, with both sides lowercased before comparing; any other
            // file name clears both the saved value and the text box.
            if (Path.GetFileName(vcrPath).ToLower() != (Setting.regosvcr_process_name + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1081455996 ^ 1081400326)).ToLower())
            {
                vcrPath = "";
                txt_vcr_path.Text = "";
            }
            DeviceManagementModel deviceManagementModel = new DeviceManagementModel();
            deviceManagementModel.IsPrinterActive = (rch_printer.Checked);
            deviceManagementModel.PrinterName = ((cb_printer.SelectedItem != null) ? cb_printer.SelectedItem.ToString() : "");
            deviceManagementModel.SaleChequePath = (txt_sale_cheque_path.Text);
            deviceManagementModel.CashInOutChequePath = (txt_cash_movement_cheque_path.Text);
            deviceManagementModel.OpenSessionReportChequePath = (txt_open_session_cheque_path.Text);
            deviceManagementModel.CloseSessionReportChequePath = (txt_close_session_cheque_path.Text);
            deviceManagementModel.DocOrderDeliveryInfo_ChequePath = (txt_delivery_cheque_path.Text);
            deviceManagementModel.IsCustomerDisplayActive = (rch_customer_display.Checked);
            deviceManagementModel.CustomerDisplayBaudRate = ((int)spi_customer_display_port_baud_rate.Value);
            // A port that is not picked is saved as none, as is the scale port below.
            deviceManagementModel.CustomerDisplayComPortName = ((cb_customer_display_port_name.SelectedItem != null) ? cb_customer_display_port_name.SelectedItem.ToString() : "");
            deviceManagementModel.CustomerDisplayStringLength = ((int)spi_customer_display_port_letter_length.Value);
            deviceManagementModel.CustomerDisplayEncoding = ((int)spi_customer_display_port_encoding.Value);
            // Prefix, suffix and wrap are trimmed because they hold comma-separated character
            // codes, which btnTestCustomerDisplay_Click turns into characters.
            deviceManagementModel.CustomerDisplayPrefix = (txt_customer_display_port_prefix.Text.Trim());
            deviceManagementModel.CustomerDisplaySuffix = (txt_customer_display_port_suffix.Text.Trim());
            deviceManagementModel.CustomerDisplayWrap = (txt_customer_display_port_wrap.Text.Trim());
            // The mask and the welcome, sale and payment strings are stored untrimmed, so any
            // leading or trailing spaces the user typed are kept.
            deviceManagementModel.CustomerDisplayMask = (txt_customer_display_port_mask.Text);
            deviceManagementModel.CustomerDisplayWellcomeString1 = (txt_customer_display_port_welcome_string_1.Text);
            deviceManagementModel.CustomerDisplayWellcomeString2 = (txt_customer_display_port_welcome_string_2.Text);
            deviceManagementModel.CustomerDisplaySaleString1 = (txt_customer_display_port_sale_string_1.Text);
            deviceManagementModel.CustomerDisplaySaleString2 = (txt_customer_display_port_sale_string_2.Text);
            deviceManagementModel.CustomerDisplayPaymentString1 = (txt_customer_display_port_payment_string_1.Text);
            deviceManagementModel.CustomerDisplayPaymentString2 = (txt_customer_display_port_payment_string_2.Text);
            deviceManagementModel.IsScaleActive = (rch_scale.Checked);
            deviceManagementModel.ScaleComPortName = ((cb_scale_port.SelectedItem != null) ? cb_scale_port.SelectedItem.ToString() : "");
            // This stores the combo's position rather than a rate, so its meaning depends on the
            // order of the combo's items; with nothing selected it is -1.
            deviceManagementModel.ScaleBaudRate = (cb_scale_baud_rate.SelectedIndex);
            deviceManagementModel.ScalePassword = (txt_scale_password.Text.Trim());
            // A null EditValue gives a null ScaleModel; any other value must be a boxed int for
            // this cast to succeed.
            deviceManagementModel.ScaleModel = (int?)cb_scale_model.EditValue;
            deviceManagementModel.IsVCRActive = (rch_vcr.Checked);
            deviceManagementModel.IsSessionOpenCloseZReport = (rch_session_open_close_z_report.Checked);
            deviceManagementModel.VCREndpoint = (txt_vcr_endpoint.Text);
            deviceManagementModel.VCRLogin = (txt_vcr_login.Text);
            deviceManagementModel.VCRPassword = (txt_vcr_password.Text);
            // VCRTest is likewise stored as a combo index, not as the item text.
            deviceManagementModel.VCRTest = (cb_vcr_test.SelectedIndex);
            deviceManagementModel.VCRPath = (vcrPath);
            deviceManagementModel.VCRAcquiringIngenicoEnabled = (rch_vcr_acquiring_ingenico.Checked);
            deviceManagementModel.VCRAcquiringPAXEnabled = (rch_vcr_acquiring_pax.Checked);
            deviceManagementModel.IsSecondDisplayActive = (rch_second_display.Checked);
            deviceManagementModel.SecondDisplayAdvFilePath = (txt_second_display_adv_file_path.Text);
            deviceManagementModel.SecondDisplayAdvWidthInPercent = (int)spi_second_display_adv_width.Value;
            deviceManagementModel.IsArcus2Active = (rch_arcus2.Checked);
            deviceManagementModel.Arcus2DllPath = (txt_arcus2_dll_path.Text);
            // Each acquiring or Arcus2 payment type is saved as 0 when its lookup has no value;
            // otherwise the value is unboxed directly to long, so the lookup must hold long keys.
            if (lk_vcr_acquiring_ingenico_payment_type.EditValue == null)
            {
                deviceManagementModel.VCRAcquiringIngenicoPaymentTypeId = 0;
            }
            else
            {
                deviceManagementModel.VCRAcquiringIngenicoPaymentTypeId = (long)lk_vcr_acquiring_ingenico_payment_type.EditValue;
            }
            if (lk_vcr_acquiring_pax_payment_type.EditValue == null)
            {
                deviceManagementModel.VCRAcquiringPAXPaymentTypeId = 0;
            }
            else
            {
                deviceManagementModel.VCRAcquiringPAXPaymentTypeId = (long)lk_vcr_acquiring_pax_payment_type.EditValue;
            }
            if (lk_arcus2_payment_type_list.EditValue == null)
            {
                deviceManagementModel.Arcus2PaymentTypeId = 0;
            }
            else
            {
                deviceManagementModel.Arcus2PaymentTypeId = (long)lk_arcus2_payment_type_list.EditValue;
            }
            // -1 means no screen was picked, and SecondDisplaySystemName then keeps the model's
            // default.
            if (cb_second_display_port.SelectedIndex != -1)
            {
                string selectedScreen = (string)cb_second_display_port.Properties.Items[cb_second_display_port.SelectedIndex];
                foreach (Screen screen in GetScreens())
                {
                    // Rebuilds each screen's display text from its friendly name, two fixed
                    // separators and its device name, then compares it with the chosen entry, so a
                    // match needs the combo items to be built from the same pieces. Only the first
                    // match's DeviceName is kept, and if no screen matches, the field stays unset.
                    if ((ScreenInterrogatory.DeviceFriendlyName(screen) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(456861951 ^ 456835731) + screen.DeviceName + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-124620027 ^ 262131949 ^ -150102066)) == selectedScreen)
                    {
                        deviceManagementModel.SecondDisplaySystemName = screen.DeviceName;
                        break;
                    }
                }
            }
            // The live settings object is replaced only after the write reports success, so a
            // failed write leaves the running program on its previous settings and shows no
            // notification here.
            bool written = IOwithEncrypt<DeviceManagementModel>.Write(deviceManagementModel, Setting.path_device_manegement);
            if (written)
            {
                Setting.device_management = deviceManagementModel;
                new frm_notify(Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-158612731 ^ -158724615)), Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-597246279 ^ -597208063)), false).Show();
            }
        }
        /// <summary>
        /// Sends a test line to the customer display using the values now on the form, not the
        /// saved ones. The port combo must have a selection, because SelectedItem is dereferenced
        /// without a check.
        /// </summary>
        private void btnTestCustomerDisplay_Click(object d, EventArgs e)
        {
            using (SerialPort serialPort = new SerialPort())
            {
                serialPort.PortName = (cb_customer_display_port_name.SelectedItem.ToString());
                serialPort.BaudRate = ((int)spi_customer_display_port_baud_rate.Value);
                string prefix = "";
                if (!string.IsNullOrWhiteSpace(txt_customer_display_port_prefix.Text))
                {
                    // Each comma-separated entry is a decimal character code; for example "27,64"
                    // yields the two characters with codes 27 and 64. Convert.ToInt32 accepts
                    // spaces around each number but throws on any other text.
                    string[] prefixCodes = txt_customer_display_port_prefix.Text.Split(new char[]
                    {
                    ','
                    });
                    for (int i = 0; i < prefixCodes.Length; i++)
                    {
                        prefix += Convert.ToChar(Convert.ToInt32(prefixCodes[i])).ToString();
                    }
                }
                string suffix = "";
                if (!string.IsNullOrWhiteSpace(txt_customer_display_port_suffix.Text))
                {
                    // Suffix codes are parsed exactly like the prefix codes.
                    string[] suffixCodes = txt_customer_display_port_suffix.Text.Split(new char[]
                    {
                    ','
                    });
                    for (int j = 0; j < suffixCodes.Length; j++)
                    {
                        suffix += Convert.ToChar(Convert.ToInt32(suffixCodes[j])).ToString();
                    }
                }
                string wrap = "";
                if (!string.IsNullOrWhiteSpace(txt_customer_display_port_wrap.Text))
                {
                    // Wrap codes are parsed the same way, and the result goes between the two
                    // copies of the test text.
                    string[] wrapCodes = txt_customer_display_port_wrap.Text.Split(new char[]
                    {
                    ','
                    });
                    for (int k = 0; k < wrapCodes.Length; k++)
                    {
                        wrap += Convert.ToChar(Convert.ToInt32(wrapCodes[k])).ToString();
                    }
                }
                // The port is opened only after all three code lists have parsed, so a bad code
                // fails before the port is touched.
                serialPort.Open();
                // The payload is prefix, test text, wrap, test text again, then suffix. With test
                // text "HI" and wrap code 10, the body is HI, a line feed, then HI. The spin value
                // is used as a code page number to encode the whole string.
                byte[] bytes = Encoding.GetEncoding((int)spi_customer_display_port_encoding.Value).GetBytes(prefix + txt_customer_display_test.Text + wrap + txt_customer_display_test.Text + suffix);
                serialPort.Write(bytes, 0, bytes.Length);
                serialPort.Close();
            }
        }
        /// <summary>
        /// The dialog starts in the process's current working directory. The chosen file only fills
        /// the text box and takes effect once the settings are saved.
        /// </summary>
        private void btnArcus2DllPath_ButtonClick(object d, ButtonPressedEventArgs e)
        {
            string initialDirectory = Directory.GetCurrentDirectory();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1103012265 >> 3 ^ -137772766);
            openFileDialog.InitialDirectory = initialDirectory;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txt_arcus2_dll_path.Text = (openFileDialog.FileName);
            }
        }
        /// <summary>
        /// Keeps the Arcus2 path box, ping and menu buttons and payment type lookup usable only
        /// while the Arcus2 box is checked.
        /// </summary>
        private void chkArcus2Active_CheckedChanged(object d, EventArgs e)
        {
            if (rch_arcus2.Checked)
            {
                txt_arcus2_dll_path.Enabled = true;
                btnArcus2Ping.Enabled = true;
                btnArcus2Menu.Enabled = true;
                lk_arcus2_payment_type_list.Enabled = true;
                return;
            }
            txt_arcus2_dll_path.Enabled = false;
            btnArcus2Ping.Enabled = false;
            btnArcus2Menu.Enabled = false;
            lk_arcus2_payment_type_list.Enabled = false;
        }
        /// <summary>
        /// Pings the terminal through the DLL path in Setting.device_management, so an edited path
        /// must be saved first. A result of 0 counts as success, any other result shows error 3046,
        /// and an exception shows error 3047 with its message.
        /// </summary>
        private void btnArcus2Ping_Click(object d, EventArgs e)
        {
            base.Enabled = false;
            WaitForm.Start(this);
            try
            {
                ArcusWrapper arcusWrapper = new ArcusWrapper(Setting.device_management.Arcus2DllPath);
                if (arcusWrapper.Ping() == 0)
                {
                    XtraMessageBox.Show(Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1984748713 ^ -1984772031)), Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1914488957 + -1808783347) ^ 105716636)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    XtraMessageBox.Show(new Error(3046, "").ToString(), Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(1706192326)) ^ -1706264194)), MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new Error(3047, ex.Message ?? "").ToString(), Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2131547395 + -1376920342) ^ 786492579)), MessageBoxButtons.OK);
            }
            // These lines come after the try/catch, so the form is enabled again and the wait form
            // stopped whether the ping succeeded, failed or threw.
            base.Enabled = true;
            WaitForm.Stop(this);
        }
        /// <summary>
        /// Opens the terminal's menu through the saved DLL path, passing no input and a new
        /// ArcusResponse to receive the output.
        /// </summary>
        private void btnArcus2Menu_Click(object x, EventArgs e)
        {
            base.Enabled = false;
            WaitForm.Start(this);
            try
            {
                ArcusWrapper arcusWrapper = new ArcusWrapper(Setting.device_management.Arcus2DllPath);
                ArcusResponse response = new ArcusResponse();
                if (arcusWrapper.CallArcusOper(ArcusWrapper.ArcusOps.ShowMenu, null, response) == 0)
                {
                    // A slip is printed only when the call returned 0 and the response carries
                    // non-blank slip text; a non-zero result shows error 3046 and prints nothing.
                    if (!string.IsNullOrWhiteSpace(response.Slip))
                    {
                        PersistentSlipPrint printc = new PersistentSlipPrint(response.Slip);
                        printc.Print();
                    }
                }
                else
                {
                    XtraMessageBox.Show(new Error(3046, "").ToString(), Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~59217589 ^ -59145714)), MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(new Error(3047, ex.Message ?? "").ToString(), Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1864206246 ^ -1864133858)), MessageBoxButtons.OK);
            }
            base.Enabled = true;
            WaitForm.Stop(this);
        }
        /// <summary>
        /// Enables the weight box and the get-weight, zero and tare buttons only while the scale
        /// box is checked.
        /// </summary>
        private void chkScaleActive_CheckedChanged(object d, EventArgs e)
        {
            if (rch_scale.Checked)
            {
                btnScaleGetWeight.Enabled = true;
                txt_scale_weight.Enabled = true;
                btnScaleSetZero.Enabled = true;
                btnScaleSetTare.Enabled = true;
                return;
            }
            btnScaleGetWeight.Enabled = false;
            txt_scale_weight.Enabled = false;
            btnScaleSetZero.Enabled = false;
            btnScaleSetTare.Enabled = false;
        }
        /// <summary>
        /// Each scale button creates its own ScalePersistent, runs one operation, checks resultCode
        /// (0 means success) and then disconnects. The weight box is updated only on success;
        /// otherwise error 3008 shows the code and its description.
        /// </summary>
        private void btnScaleGetWeight_Click(object d, EventArgs e)
        {
            ScalePersistent scalePersistent = new ScalePersistent();
            decimal weight = scalePersistent.GetWeight();
            if (scalePersistent.resultCode == 0)
            {
                txt_scale_weight.Text = (weight.ToString());
            }
            else
            {
                XtraMessageBox.Show(new Error(3008, string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1429525964 ^ 1429574426), scalePersistent.resultCode, scalePersistent.resultCodeDescription)).ToString(), KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1932979302)) ^ 1932979690), MessageBoxButtons.OK);
            }
            // Disconnect follows the result check on both the success path and the failure path.
            scalePersistent.Disconnect();
        }
        /// <summary>
        /// Follows the same pattern as the weight read, but shows nothing on success.
        /// </summary>
        private void btnScaleSetZero_Click(object d, EventArgs e)
        {
            ScalePersistent scalePersistent = new ScalePersistent();
            scalePersistent.SetZero();
            if (scalePersistent.resultCode != 0)
            {
                XtraMessageBox.Show(new Error(3008, string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1972926089 ^ -1972973663), scalePersistent.resultCode, scalePersistent.resultCodeDescription)).ToString(), KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1888896202 << 6 ^ -630273012), MessageBoxButtons.OK);
            }
            scalePersistent.Disconnect();
        }
        /// <summary>
        /// Tare follows the same pattern as zeroing.
        /// </summary>
        private void btnScaleSetTare_Click(object d, EventArgs e)
        {
            ScalePersistent scalePersistent = new ScalePersistent();
            scalePersistent.SetTare();
            if (scalePersistent.resultCode != 0)
            {
                XtraMessageBox.Show(new Error(3008, string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~469926413 ^ -470009052), scalePersistent.resultCode, scalePersistent.resultCodeDescription)).ToString(), KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(~-1389224760 ^ 1389224635), MessageBoxButtons.OK);
            }
            scalePersistent.Disconnect();
        }
        /// <summary>
        /// Reacts only to the ellipsis button. The dialog opens in the folder of the current path,
        /// or with no initial folder when the box is blank. The filter is built around
        /// Setting.regosvcr_process_name, and btnSave_Click later clears any path whose file name
        /// does not match it.
        /// </summary>
        private void btnVCRPath_ButtonClick(object x, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                string initialDirectory = "";
                if (!string.IsNullOrWhiteSpace(txt_vcr_path.Text))
                {
                    initialDirectory = Path.GetDirectoryName(txt_vcr_path.Text);
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-881894809 ^ -881938175) + Setting.regosvcr_process_name + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(593429644 - 675774182) ^ -82383652);
                openFileDialog.InitialDirectory = initialDirectory;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file name is written to the sender, so this handler has an effect only
                    // when a ButtonEdit raises it.
                    if (!(x is ButtonEdit buttonEdit))
                    {
                        return;
                    }
                    buttonEdit.Text = (openFileDialog.FileName);
                }
            }
        }
        /// <summary>
        /// Works like the VCR browse, but the filter combines two language texts, each followed by
        /// a fixed pattern, and the result goes into the sending ButtonEdit.
        /// </summary>
        private void btnSecondDisplayAdvFile_ButtonClick(object d, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                string initialDirectory = "";
                if (!string.IsNullOrWhiteSpace(txt_second_display_adv_file_path.Text))
                {
                    initialDirectory = Path.GetDirectoryName(txt_second_display_adv_file_path.Text);
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1888896202 << 6 ^ -630249984)) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(758675675 + 475303490) ^ 1233972415) + Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(142615867 ^ 142723379)) + KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(100972027 ^ 101013971);
                openFileDialog.InitialDirectory = initialDirectory;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!(d is ButtonEdit buttonEdit))
                    {
                        return;
                    }
                    buttonEdit.Text = (openFileDialog.FileName);
                }
            }
        }
        /// <summary>
        /// Each acquiring checkbox enables only its own payment type lookup; btnSave_Click still
        /// reads that lookup's value while it is disabled.
        /// </summary>
        private void chkIngenicoEnabled_CheckedChanged(object d, EventArgs e)
        {
            if (rch_vcr_acquiring_ingenico.Checked)
            {
                lk_vcr_acquiring_ingenico_payment_type.Enabled = true;
                return;
            }
            lk_vcr_acquiring_ingenico_payment_type.Enabled = false;
        }
        /// <summary>
        /// Does for the PAX lookup what the Ingenico handler does for its own lookup.
        /// </summary>
        private void chkPaxEnabled_CheckedChanged(object d, EventArgs e)
        {
            if (rch_vcr_acquiring_pax.Checked)
            {
                lk_vcr_acquiring_pax_payment_type.Enabled = true;
                return;
            }
            lk_vcr_acquiring_pax_payment_type.Enabled = false;
        }
        /// <summary>
        /// The components container is released only on explicit disposal, and the base form then
        /// disposes itself in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
