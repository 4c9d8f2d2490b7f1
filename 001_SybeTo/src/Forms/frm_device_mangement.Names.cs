using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// The partials of the device settings form name its controls and some methods under several
    /// names: frm_device_mangement.cs (generic designer names), .PrepareAndValidate (readable names, the fields of
    /// the designer) and .Language/.SaveAndDeviceChecks (obfuscated names). Each control is one field; every other name of
    /// it forwards here, one line each. The .SaveAndDeviceChecks names are joined by the DeviceManagementModel
    /// property each one is saved to, which .PrepareAndValidate fills from the same property.
    /// </summary>
    public partial class frm_device_mangement : XtraForm
    {
        // Controls frm_device_mangement.cs declares under its own names.
        private ComboBoxEdit cb_scale_port => cbx_port;
        private ComboBoxEdit cb_customer_display_port_name => cbxLedDisplayCOM;
        private LookUpEdit cb_scale_model => lkpScaleModel;
        private LookUpEdit lk_arcus2_payment_type_list => lkpPaymentType1;
        private LookUpEdit lk_vcr_acquiring_ingenico_payment_type => lkpPaymentType2;
        private LookUpEdit lk_vcr_acquiring_pax_payment_type => lkpPaymentType3;

        // Printer.
        private CheckEdit uEDx2gFnSv => rch_printer;
        private ComboBoxEdit VUDxoLXguq => cb_printer;
        private ButtonEdit yhPxJosGKY => txt_sale_cheque_path;
        private ButtonEdit Ih7xhn5TSw => txt_cash_movement_cheque_path;
        private ButtonEdit uGyxxcBQ5o => txt_open_session_cheque_path;
        private ButtonEdit VD4x9N1cy7 => txt_close_session_cheque_path;
        private ButtonEdit QW50o8JDNC => txt_delivery_cheque_path;

        // Customer display.
        private CheckEdit NCHxDCuMoH => rch_customer_display;
        private ComboBoxEdit aF10YCRcRQ => cbxLedDisplayCOM;
        private SpinEdit b7axfTV5qR => spi_customer_display_port_baud_rate;
        private SpinEdit LOt0pupwpY => spi_customer_display_port_letter_length;
        private SpinEdit rRM0cATlKb => spi_customer_display_port_encoding;
        private TextEdit EeJxqky4up => txt_customer_display_port_prefix;
        private TextEdit kh5xlMamuf => txt_customer_display_port_suffix;
        private TextEdit ybt0MetxwR => txt_customer_display_port_wrap;
        private TextEdit L1H01R99RM => txt_customer_display_port_mask;
        private TextEdit ktH0joi9Lh => txt_customer_display_port_welcome_string_1;
        private TextEdit Y6FxzVvdib => txt_customer_display_port_welcome_string_2;
        private TextEdit gB00kSM0QS => txt_customer_display_port_sale_string_1;
        private TextEdit q490Reedox => txt_customer_display_port_sale_string_2;
        private TextEdit gE5xOhJuBV => txt_customer_display_port_payment_string_1;
        private TextEdit rnyx62si9G => txt_customer_display_port_payment_string_2;
        private TextEdit Vx8xBclwtg => txt_customer_display_test;

        // Scale: the three buttons and the weight box the scale switch enables.
        private CheckEdit SSM0hNTviu => rch_scale;
        private ComboBoxEdit tvB0V04qpQ => cbx_port;
        private ComboBoxEdit aYH0ueouZh => cb_scale_baud_rate;
        private TextEdit NHA0B6P6ne => txt_scale_password;
        private LookUpEdit bGo0H2ZKSH => lkpScaleModel;
        private SimpleButton Cwq0O0DLTX => btnScaleGetWeight;
        private SimpleButton y7t0wMO18G => btnScaleSetZero;
        private SimpleButton pr50n1Bi01 => btnScaleSetTare;
        private TextEdit l840rUQSru => txt_scale_weight;

        // Fiscal register (VCR) and its acquiring terminals.
        private CheckEdit P7q0PE2TCt => rch_vcr;
        private CheckEdit ciy0x0F5To => rch_session_open_close_z_report;
        private TextEdit i7c0NF59FP => txt_vcr_endpoint;
        private TextEdit YwU0Z1p5am => txt_vcr_login;
        private TextEdit QDq0Gqek1V => txt_vcr_password;
        private ComboBoxEdit VbD0DBrFCU => cb_vcr_test;
        private ButtonEdit xhLhdL5gu3 => txt_vcr_path;
        private CheckEdit NmDhXYf3eV => rch_vcr_acquiring_ingenico;
        private CheckEdit RFXh5b0UXA => rch_vcr_acquiring_pax;
        private LabelControl FschpIMLVE => lb_vck_acquiring_ingenico;
        private LabelControl y4xhinqTS0 => lb_vck_acquiring_pax;
        private LookUpEdit MQfhTeeFD2 => lkpPaymentType2;
        private LookUpEdit csrhcEIIOt => lkpPaymentType3;

        // Second screen.
        private CheckEdit hcM0aEgiHV => rch_second_display;
        private ComboBoxEdit zNU0fo6L5Q => cb_second_display_port;
        private SpinEdit l4DhAtdPZM => spi_second_display_adv_width;
        private ButtonEdit uTZhWOxmPG => txt_second_display_adv_file_path;

        // Card terminal (Arcus): the path, the two buttons and the payment type the switch enables.
        private CheckEdit aKk0lTQZQs => rch_arcus2;
        private ButtonEdit HIR0KBDUA3 => txt_arcus2_dll_path;
        private SimpleButton r5103qqZWE => btnArcus2Ping;
        private SimpleButton vYA0Jhm3hO => btnArcus2Menu;
        private LookUpEdit GW00IvJVgc => lkpPaymentType1;

        private System.ComponentModel.IContainer Omfx5AbYAp => components;

        // Captions InitializeLanguage (.Language) sets under names no other partial uses. Which control
        // each names is not known (their caption keys' texts are not in the repository) and
        // InitializeLanguage is called nowhere, so each is a label of its own, not placed on the form.
        private readonly LabelControl A1J0zYGTEe = new LabelControl(), AFBxKMBQsn = new LabelControl(), Avt0ypiO2f = new LabelControl(), BOi0eup9T6 = new LabelControl(), C8VhtyGGsO = new LabelControl(), Cwj0203n0a = new LabelControl();
        private readonly LabelControl Fp8x39vYFc = new LabelControl(), HW4hM97vwN = new LabelControl(), HoT00nejDE = new LabelControl(), ItXxwTbAfC = new LabelControl(), JQHx0STXb2 = new LabelControl(), JouxrTZOce = new LabelControl();
        private readonly LabelControl KFxxH0MuPd = new LabelControl(), LMtxsNVI1I = new LabelControl(), Laf0X3nuot = new LabelControl(), MPA0EQYdvj = new LabelControl(), MrE0txagGv = new LabelControl(), N4v0WlU12h = new LabelControl();
        private readonly LabelControl R1q0CieZMI = new LabelControl(), SH10dtbOGi = new LabelControl(), SJT07KiMfR = new LabelControl(), W6nxS8HXFU = new LabelControl(), Y6Y08SnBus = new LabelControl(), a840qOUbr0 = new LabelControl();
        private readonly LabelControl aglxFJmdaD = new LabelControl(), cNJ05KCJ4Z = new LabelControl(), cghxPh7jAY = new LabelControl(), ddyxvHLIKA = new LabelControl(), eru0QjY6NT = new LabelControl(), gCVhbs36tJ = new LabelControl();
        private readonly LabelControl j7h0mj6iFm = new LabelControl(), jy3xn6hKMO = new LabelControl(), kXpxIVlXj1 = new LabelControl(), koSx80J17m = new LabelControl(), lFO0Tv9fR4 = new LabelControl(), qQpxQOo0Zi = new LabelControl();
        private readonly LabelControl qv70bTRkcG = new LabelControl(), qvD0g4gZVn = new LabelControl(), rSQxZ3TqQW = new LabelControl(), vEd0vIokSx = new LabelControl(), vTI0Fk4cfy = new LabelControl(), vwY0UVg7xY = new LabelControl();
        private readonly LabelControl wXsx7RaHxY = new LabelControl(), wkihReJTGX = new LabelControl(), xXghja8oSu = new LabelControl(), y9A0AA0a7X = new LabelControl();

        // Methods under their other names.
        private void Load_Settings() => PreparePage();
        private void btn_save_Click(object sender, EventArgs e) => btnSave_Click(sender, e);
        private bool t3t3udNJAG() => CheckControlValidateValueBeforeSave();
        private bool orS3vdRQaN() => CheckControlValidatePath();
        private bool CheckPort() => CheckControlValidateValueBeforeConnect();
        private Screen[] eUXxp30T2P() => GetScreens();
        private void CenterFormOnScreen() => CenterToScreen();

        /// <summary>
        /// Keeps the attached screens for GetScreens and returns them.
        /// </summary>
        private Screen[] FindComportsByClassID(Screen[] all_screens)
        {
            screens = all_screens ?? new Screen[0];
            return screens;
        }

        /// <summary>
        /// The screens FindComportsByClassID kept, else the attached screens.
        /// </summary>
        private Screen[] GetScreens() => screens ?? Screen.AllScreens;
    }
}
