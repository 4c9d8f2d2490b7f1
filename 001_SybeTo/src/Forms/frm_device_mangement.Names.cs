using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// The partials of the device settings form name some controls under two names:
    /// frm_device_mangement.cs (generic designer names) and .PrepareAndValidate (readable names, the
    /// fields of the designer). Each control is one field; its other name forwards here, one line each.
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
        private bool CheckPort() => CheckControlValidateValueBeforeConnect();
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
