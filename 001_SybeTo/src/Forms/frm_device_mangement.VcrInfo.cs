/*
 * Tests the VCR link on button click: if CheckPort passes and settings mark the VCR active, it
 * sends Sys_GetInfo and shows the error description or the returned version in TXT_ERROR.
 */
using DevExpress.XtraEditors;
using SybeTo.Global.Settings;
using SybeTo.Models.VCR;
using SybeTo.Persistents.VCR;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_device_mangement : XtraForm
    {
        private async void BTN_TEST_Click(object sender, EventArgs e)
        {
            if (CheckPort() && Setting.device_management.IsVCRActive)
            {
                VCRPersistent persistent = new VCRPersistent();
                BaseResponseModel responseModel = await persistent.SendCommandAsync(null, MethodsEnum.Sys_GetInfo);
                if (persistent.ErrorNo > 0)
                {
                    TXT_ERROR.Text = persistent.ErrorDescription;
                }

                // This runs after the error check, so a non-null response replaces any error text.
                if (responseModel != null)
                {
                    TXT_ERROR.Text = $"Version:{responseModel.result}";
                }
            }
        }
    }
}
