/*
 * Loads the sale form behind an overlay splash. It first restores the saved grid layout, then
 * checks the open-shift state and may place a second-screen form on a configured monitor. It then
 * rearranges or hides buttons according to the scale setting and reloads the session for the
 * current uuid. If the grid has no focused row key, it shows zero totals and disables buttons. The
 * overlay is closed in finally, and only then does the grid take focus.
 */
using DevExpress.XtraSplashScreen;
using SybeTo.Forms.rmk;
using SybeTo.Global;
using SybeTo.Global.Settings;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : DevExpress.XtraEditors.XtraForm
    {
        void frm_rmk_Load(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can reach the handle.
            IOverlaySplashScreenHandle s1 = null;
            try
            {
                s1 = DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(this);

                if (File.Exists(gridLayoutPath))
                {
                    // Any restore error is swallowed so a bad layout file cannot stop the form
                    // from loading; the grid keeps its existing layout.
                    try
                    {
                        //กู้ layout
                        gridViewSale.RestoreLayoutFromXml(gridLayoutPath);
                    }
                    catch (Exception) { }

                }

                {

                    CheckIsHaveToShowOpenShift();


                    if (Setting.device_management.IsSecondDisplayActive)
                    {
                        System.Windows.Forms.Screen _secondDisplayScreen = null;
                        // DeviceName must match the configured name exactly and the first match
                        // wins; with no match, second_screen is not assigned here.
                        foreach (var screen in Screen.AllScreens)
                        {
                            if (screen.DeviceName == Setting.device_management.SecondDisplaySystemName)
                            {
                                _secondDisplayScreen = screen;
                                break;
                            }
                        }

                        if (_secondDisplayScreen != null)
                        {
                            second_screen = new frm_rmk_second_screen();

                            second_screen.Left = _secondDisplayScreen.Bounds.Left;
                            second_screen.Top = _secondDisplayScreen.Bounds.Top;
                            // Manual placement makes the form honour the Left and Top just set
                            // instead of choosing its own position.
                            second_screen.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            second_screen.Show(this);
                        }
                    }


                    if (Setting.device_management.IsScaleActive == false)
                    {
                        HJZOIYN5xY.Visible = false;
                        HJZOIYN5xY.Enabled = false;
                    }
                    else
                    {
                        //สลับที่ กระเป๋าเงิน  หน้าหลัก ตรวจน้ำหนัก
                        var temp_point = virOSvYF2Q.Location;
                        var temp_point1 = k3TOEjxM7s.Location;
                        var temp_point2 = HJZOIYN5xY.Location;

                        // The three controls rotate: virOSvYF2Q moves to k3TOEjxM7s's spot,
                        // k3TOEjxM7s to HJZOIYN5xY's, and HJZOIYN5xY to virOSvYF2Q's original
                        // spot.
                        virOSvYF2Q.Location = temp_point1;
                        k3TOEjxM7s.Location = temp_point2;
                        HJZOIYN5xY.Location = temp_point;
                    }

                    ReloadSession(JSPos.datas.uuid);
                    btnReturn.Enabled = JSPos.datas.is_return;


                    // Runs after ReloadSession, so it reads the grid as that call left it.
                    if (gridViewSale.GetFocusedRowCellValue(colRowKey) == null)
                    {
                        if (JSPos.datas.retail_card_id > 0)
                        {
                            k3TOEjxM7s.Enabled = true;
                            TM4wFjI2AN.Enabled = true;
                        }
                        else
                        {
                            k3TOEjxM7s.Enabled = false;
                            TM4wFjI2AN.Enabled = false;
                            virOSvYF2Q.Enabled = false;
                            uKbwiKATj1.Enabled = false;
                        }
                        // The format is "N" plus the configured digit count, e.g. a setting of 2
                        // gives "N2" and the text "0.00".
                        lblTotal.Text = 0.ToString("N" + Setting.config.decimal_point_format_qty);
                        LY4rDGtmB4.Text = 0.ToString("N" + Setting.config.decimal_point_format_amt);
                        UW2r2ucpBS.Text = 0.ToString("N" + Setting.config.decimal_point_format_sum_amt);

                        if (second_screen != null)
                        {
                            // Sends the same zero strings to the second screen, in the order
                            // LY4rDGtmB4, UW2r2ucpBS, lblTotal.
                            second_screen.SetTotalData(LY4rDGtmB4.Text, UW2r2ucpBS.Text, lblTotal.Text);
                        }

                        lblInfo.Text = Languages.GetValue("รับเงิน");
                        BZ6wOWoqeL.Text = "";
                    }


                    CheckWControl();
                    CheckInnerFocus();
                }
            }
            finally
            {
                // Runs even if a step above throws, so the overlay is not left over the form.
                DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(s1);
            }
            gridViewSale.Focus();
        }

    }
}
