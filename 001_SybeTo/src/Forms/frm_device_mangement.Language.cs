/*
 * Fills in the visible text of the device-management form's labels, buttons, tab page and combo
 * box from the language table, so the screen shows the chosen language. A single method reads each
 * string with Languages.GetValue and writes it straight onto a control, with no other state read
 * or changed. Labels get a full-width colon appended, and several rich-text captions get a
 * pointing-hand emoji in front.
 */
using DevExpress.XtraEditors;
using System.Data;
using System.Management;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using System.Net.Http;
using Newtonsoft.Json;
using FirebirdSql.Data.FirebirdClient;
using DevExpress.XtraTab;
using SybeTo.Global;
using DevExpress.XtraEditors.Controls;

namespace SybeTo.Forms
{
    public partial class frm_device_mangement : XtraForm
    {
        /// <summary>
        /// Each control's text is built as the looked-up string, plus an optional emoji prefix or
        /// full-width colon suffix. The caption is replaced outright, so running this again resets
        /// the captions without stacking them.
        /// </summary>
        private void InitializeLanguage()
        {
            Fp8x39vYFc.Text = Languages.GetValue("v1b6a3f940d6248ac") + "：";
            rSQxZ3TqQW.Text = Languages.GetValue("aeb6951da93d4d37");
            jy3xn6hKMO.Text = Languages.GetValue("9f0f1c62e7824b43") + "：";
            // The emoji prefix and the same key come back on rch_arcus2, rch_scale and, with a
            // colon instead, rch_session_open_close_z_report, so all of these share one base
            // wording.
            rch_customer_display.Text = "👉" + Languages.GetValue("5894885534eb419c");
            N4v0WlU12h.Text = Languages.GetValue("a21dbc8482ca47b4") + "：";
            vwY0UVg7xY.Text = Languages.GetValue("c494ccda68b142a6") + "：";
            qvD0g4gZVn.Text = Languages.GetValue("bc8fcf2ab1814e1a") + "：";
            vTI0Fk4cfy.Text = Languages.GetValue("c8f672ede668447d") + "：";
            JQHx0STXb2.Text = Languages.GetValue("967d1f5a2c5b4728") + "：";
            Cwj0203n0a.Text = Languages.GetValue("5be1f76841bb4eea") + "：";
            LMtxsNVI1I.Text = Languages.GetValue("feda45aa25cb45be") + "：";
            Laf0X3nuot.Text = Languages.GetValue("36c358fe9d6641a5") + "：";
            kXpxIVlXj1.Text = Languages.GetValue("f832068c4ace4ec3") + "：";
            // This key is used again for ddyxvHLIKA just below, so one translation entry changes
            // both labels.
            qv70bTRkcG.Text = Languages.GetValue("4f2758dbf2bd4020") + "：";
            cNJ05KCJ4Z.Text = Languages.GetValue("d073646b269246a8");
            ddyxvHLIKA.Text = Languages.GetValue("4f2758dbf2bd4020") + "：";
            a840qOUbr0.Text = Languages.GetValue("65e3a890dd3e44b5") + "：";
            SH10dtbOGi.Text = Languages.GetValue("c320d52f3a78479d") + "：";
            lFO0Tv9fR4.Text = Languages.GetValue("5c168f29705d449a") + "：";
            y9A0AA0a7X.Text = Languages.GetValue("f34e838764b84ac7") + "：";
            cghxPh7jAY.Text = Languages.GetValue("73f422cdda504679");
            KFxxH0MuPd.Text = Languages.GetValue("4885a9bf5940429a");
            W6nxS8HXFU.Text = Languages.GetValue("aeb6951da93d4d37");
            ItXxwTbAfC.Text = Languages.GetValue("ef5c0c7145204168");
            // Laf0X3nuot uses this key with a colon and this control uses it without, so both
            // change together when the entry is edited.
            MrE0txagGv.Text = Languages.GetValue("36c358fe9d6641a5");
            gCVhbs36tJ.Text = Languages.GetValue("9d66bacccf3146f5");
            MPA0EQYdvj.Text = Languages.GetValue("2ac70130148c4341");
            // This caption is looked up in the language table like the others, so it follows the
            // chosen language.
            Avt0ypiO2f.Text = Languages.GetValue("f34e838764b84ac7");
            rch_arcus2.Text = "👉" + Languages.GetValue("5894885534eb419c");
            R1q0CieZMI.Text = Languages.GetValue("4f27338dde7949b9") + "：";
            vEd0vIokSx.Text = Languages.GetValue("5e60f163164e4d5c") + "：";
            eru0QjY6NT.Text = Languages.GetValue("8e944c48f0c94a18") + "：";
            Y6Y08SnBus.Text = Languages.GetValue("967d1f5a2c5b4728") + "：";
            rch_scale.Text = "👉" + Languages.GetValue("5894885534eb419c");
            // The vcr and vck controls for each terminal share one key, for example
            // 4fa93f1e5807441b for both Ingenico labels, so their wording stays identical.
            rch_vcr_acquiring_ingenico.Text = Languages.GetValue("4fa93f1e5807441b") + "：";
            rch_vcr_acquiring_pax.Text = Languages.GetValue("1ba1861dcc5a421d") + "：";
            lb_vck_acquiring_ingenico.Text = Languages.GetValue("4fa93f1e5807441b") + "：";
            lb_vck_acquiring_pax.Text = Languages.GetValue("1ba1861dcc5a421d") + "：";
            // Items.Add appends, so the three entries appear in this order. Calling the method a
            // second time on the same form would list each one twice, unlike the Text assignments,
            // which simply overwrite.
            cb_vcr_test.Properties.Items.Add(Languages.GetValue("17881f446203480c"));
            cb_vcr_test.Properties.Items.Add(Languages.GetValue("20d71f56f7d44fb8"));
            cb_vcr_test.Properties.Items.Add(Languages.GetValue("69c66b01d8b942d0"));
            HoT00nejDE.Text = Languages.GetValue("10e425f714b84915");
            rch_session_open_close_z_report.Text = Languages.GetValue("5894885534eb419c") + "：";
            xXghja8oSu.Text = Languages.GetValue("fce95ec03eee4d74");
            // Some keys are plain identifiers like lblVersion rather than hex-style ids. GetValue
            // is called the same way for both.
            C8VhtyGGsO.Text = Languages.GetValue("lblVersion") + "：";
            qQpxQOo0Zi.Text = Languages.GetValue("simpleButton1");
            rch_printer.Text = "👉" + Languages.GetValue("6f88c8bfe0b5407a");
            rch_vcr.Text = Languages.GetValue("9c9617c8033d422f") + "：";
            BOi0eup9T6.Text = Languages.GetValue("1e2b690347834216") + "：";
            JouxrTZOce.Text = Languages.GetValue("644baf221c394861") + "：";
            // The ?? "" turns a null lookup into an empty caption for these buttons only. The
            // other assignments pass the result through unchanged, apart from the colon or emoji
            // added around it.
            btnArcus2Ping.Text = Languages.GetValue("43c49e6fdc6c4a08") ?? "";
            btnArcus2Menu.Text = Languages.GetValue("58cf96ec97074dfa") ?? "";
            SJT07KiMfR.Text = Languages.GetValue("bb73bbf502764ffa");
            rch_second_display.Text = "👉" + Languages.GetValue("1255274129cb4efb");
            AFBxKMBQsn.Text = Languages.GetValue("3ccf043e6533460a");
            // Like the caption set above, this is looked up in the language table, so it follows
            // the chosen language.
            j7h0mj6iFm.Text = Languages.GetValue("9ff9767a975d40aa");
            aglxFJmdaD.Text = Languages.GetValue("labelControl11") + "：";
            koSx80J17m.Text = Languages.GetValue("labelControl9") + "：";
            wXsx7RaHxY.Text = Languages.GetValue("labelControl10") + "：";
            HW4hM97vwN.Text = Languages.GetValue("xtraTabPage31");
            A1J0zYGTEe.Text = Languages.GetValue("labelControl127") ?? "";
            wkihReJTGX.Text = Languages.GetValue("lblSystemTime") + "：";
            // This is the same null-to-empty fallback used for the Arcus2 buttons and A1J0zYGTEe,
            // here applied to the scale weight button.
            btnScaleGetWeight.Text = Languages.GetValue("simpleButton8") ?? "";
        }
    }
}
