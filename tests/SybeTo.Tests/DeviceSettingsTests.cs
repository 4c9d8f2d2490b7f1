/*
 * Drives the device settings form on the tests' shared UI thread. It shows the form, sets its
 * private controls by reflection, and calls its private save handler. It then reads the encrypted
 * settings file back and checks the saved model. The file is deleted before the run so the save
 * writes a new one, and deleted again in finally so no other test sees it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SybeTo.Forms;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using Xunit;

namespace SybeTo.Tests
{
    /// <summary>
    /// The device settings form (frm_device_mangement) saves what the user set into its
    /// encrypted file beside the program.
    /// </summary>
    [Collection(CashDeskDatabase.Collection)]
    public class DeviceSettingsTests
    {
        /// <summary>
        /// Only the database reset is needed, so the fixture is not kept.
        /// </summary>
        public DeviceSettingsTests(CashDeskDatabase db) { db.Reset(); }

        [Fact]
        public void Save_WithThePrinterSetAndNoPortPicked_WritesThePrinterToTheSettingsFile()
        {
            // The template paths are taken from the current settings and typed into the form's
            // path boxes. The save then carries the same cheque templates.
            var templates = Setting.device_management; // the shipped cheque templates
            File.Delete(Setting.path_device_manegement);
            try
            {
                // Any exception on the UI thread is caught inside the delegate and stored. It is
                // then asserted on the test thread, where xUnit reports it.
                Exception failed = null;
                ProgramThread.Instance.Do(() =>
                {
                    try
                    {
                        using (var form = new frm_device_mangement())
                        {
                            form.Show();
                            Field<DevExpress.XtraEditors.CheckEdit>(form, "rch_printer").Checked = true;
                            Field<DevExpress.XtraEditors.ComboBoxEdit>(form, "cb_printer").SelectedItem = "PDF";
                            Field<Control>(form, "txt_sale_cheque_path").Text = templates.SaleChequePath;
                            Field<Control>(form, "txt_cash_movement_cheque_path").Text = templates.CashInOutChequePath;
                            Field<Control>(form, "txt_open_session_cheque_path").Text = templates.OpenSessionReportChequePath;
                            Field<Control>(form, "txt_close_session_cheque_path").Text = templates.CloseSessionReportChequePath;
                            Field<Control>(form, "txt_delivery_cheque_path").Text = templates.SaleChequePath;
                            // Calls the private click handler directly with a null sender, as if
                            // the save button had been pressed.
                            typeof(frm_device_mangement).GetMethod("btn_save_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                    }
                    catch (Exception e) { failed = e; }
                });
                Assert.Null(failed);

                var saved = IOwithEncrypt<DeviceManagementModel>.Read(Setting.path_device_manegement, false);
                Assert.True(saved.IsPrinterActive);
                Assert.Equal("PDF", saved.PrinterName);
                // The form saves a port it was never given as an empty string, not null, for both
                // the display and the scale.
                Assert.Equal("", saved.CustomerDisplayComPortName);
                Assert.Equal("", saved.ScaleComPortName);
            }
            finally
            {
                File.Delete(Setting.path_device_manegement);
            }
        }

        /// <summary>
        /// Reads an instance field of any visibility on the object's runtime type. A name that does
        /// not exist makes GetField return null, and GetValue then throws NullReferenceException. A
        /// field of another type comes back as null because of the as cast.
        /// </summary>
        static T Field<T>(object owner, string name) where T : class =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner) as T;
    }
}
