/*
 * Drives the payment dialog for one sale document. It shows the amount due, lets the cashier type
 * or tap a tendered amount, works out the change, and can move the sale to delayed payment. On
 * load it fills the payment-type tiles and reads the temporary payments already recorded for
 * docSale.uuid, summing their total_amount into _total_allreadypaid. The balance in dsvAmount and
 * the change in calcChange both come from PaymentAmount minus that sum. After each call to iOCP
 * that it checks, an ErrorNo above zero shows the error and stops that step. Denomination buttons
 * feed dtxtPay by sending keystrokes rather than by setting its value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using Newtonsoft.Json;
using SybeTo.Global.Settings;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Models.Promo;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using DevExpress.XtraSplashScreen;

namespace SybeTo.Forms
{
    public partial class frm_payment : XtraForm
    {
        /// <summary>
        /// Handle of an overlay from ShowLoadForm; CloseLoadForm does nothing when given a null
        /// handle.
        /// </summary>
        private IOverlaySplashScreenHandle ovfrm;
        private bool _SaleStatusDelayed_is_Allowed = false;
        private SignalRClient iSignalRClient;
        private PersistentRetail iOCP;
        private DocSale docSale { get; set; }
        private StockOperation[] stockOprTmps { get; set; }
        private DocPaymentTMP[] docPaymentTMPs { get; set; }
        private PromoCardSetting2[] promoCardSetting2s { get; set; }

        private bool okClick = false;
        /// <summary>
        /// Amount still owed when the form opens. The balance and the change are both computed as
        /// PaymentAmount minus _total_allreadypaid.
        /// </summary>
        public decimal PaymentAmount { get; set; } = 0;
        /// <summary>
        /// Sum of total_amount over the temporary payments last loaded by QueryDocPayment. It is
        /// reset to zero before each sum, so repeated queries do not double-count.
        /// </summary>
        private decimal _total_allreadypaid = 0;
        /// <summary>
        /// Set to true only after DelayPayment succeeds, at the same time as DialogResult.OK.
        /// </summary>
        private bool PaymentOutAmountNotEnough { get; set; } = false;
        private bool IsPayment = false;
        private bool IsCancel = false;
        /// <summary>
        /// Same error convention as iOCP: ErrorNo above zero means failure, and ClearErrorInfo
        /// resets it to 0 with an empty description.
        /// </summary>
        public int ErrorNo { get; protected set; } = 0;
        public string ErrorDescription { get; protected set; }

        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        private GridControl gridControlDocPayment;
        private GridView gridViewDocPayment;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn tile_payment_name;
        private GridColumn tile_payment_desc;
        private ImageList imageList1;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private GridControl gridControl1;
        private TileView tileView1;
        private TileViewColumn tileViewColumn1;
        private TileViewColumn tileViewColumn2;
        private TileViewColumn tileViewColumn3;
        private TileViewColumn tileViewColumn4;
        private LabelControl lblPay;
        private LabelControl lblChange;
        private SimpleButton smpP;
        private SimpleButton smpD;
        private SimpleButton btnOK;
        private SimpleButton smpMoney1;
        private SimpleButton smpMoney50;
        private SimpleButton smpEqual;
        private SimpleButton smpMoney10;
        private SimpleButton smpMoney5;
        private SimpleButton smpMoney2;
        private SimpleButton smpMoney20;
        private SimpleButton smpMoney10000;
        private SimpleButton smpMoney5000;
        private SimpleButton smpMoney1000;
        private SimpleButton smpMoney500;
        private SimpleButton smpMoney100;
        private PanelControl panelControl5;
        private LabelControl lblTotalVAT;
        private LabelControl lblCash;
        private SimpleButton btnDelayPaymentAndPrint;
        private SimpleButton btnCancel;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private PanelControl panelControl6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private TileViewColumn tileViewColumn5;
        private PanelControl panelControl7;
        private SimpleButton btnPay;
        private SimpleButton btn_multiple_payment;
        private SimpleButton btnPrePrintBill;
        private PanelControl panelControl8;
        private PanelControl panelControl9;
        private TableLayoutPanel tableLayoutPanel1;
        private SpinEdit dtxtPay;
        private CalcEdit calcReceived;
        private CalcEdit dsvAmount;
        private CalcEdit calcChange;
        private CheckEdit chkOpenVCR;
        private PanelControl panelControl10;
        private LabelControl lblPaid;
        private LabelControl lblDebt;
        private LabelControl lblTotalAmount;
        private LabelControl lblTotal;
        private SimpleButton btnCashDrawer;

        protected void ClearErrorInfo()
        {
            ErrorNo = 0;
            ErrorDescription = "";
        }
        /// <summary>
        /// Stores the shared persistence and SignalR objects and the sale, and shows the amount
        /// due. Payment types and temporary payments are not loaded here but in frm_payment_Load,
        /// when the form is first shown.
        /// </summary>
        public frm_payment(ref PersistentRetail _OCP, ref SignalRClient _SignalRClient, decimal paymentAmount, StockOperation[] _stockOprTmps, DocSale _docSale)
        {
            InitializeComponent();

            // All denomination, equals, D and P buttons share Smp_Click, which acts on each
            // button's caption, so captions must match the cases handled there.
            smpMoney50.Click += Smp_Click;
            smpMoney100.Click += Smp_Click;
            smpMoney500.Click += Smp_Click;
            smpMoney1000.Click += Smp_Click;
            smpMoney5000.Click += Smp_Click;
            smpMoney10000.Click += Smp_Click;
            smpMoney20.Click += Smp_Click;
            smpMoney2.Click += Smp_Click;
            smpMoney5.Click += Smp_Click;
            smpMoney10.Click += Smp_Click;
            smpMoney1.Click += Smp_Click;
            smpEqual.Click += Smp_Click;
            smpD.Click += Smp_Click;
            smpP.Click += Smp_Click;

            iOCP = _OCP;
            iSignalRClient = _SignalRClient;
            docSale = _docSale;
            stockOprTmps = _stockOprTmps;

            PaymentAmount = paymentAmount;

            lblTotalVAT.Text = PaymentAmount.ToString("N2");

            // When the VCR setting is active the checkbox starts checked. VCRTest 0 hides it while
            // it stays checked, 2 shows it unchecked, and any other value leaves its designer
            // visibility with the box checked.
            if (Setting.device_management.IsVCRActive)
            {
                chkOpenVCR.Checked = true;

                if (Setting.device_management.VCRTest == 0)
                {
                    chkOpenVCR.Visible = false;
                }
                else if (Setting.device_management.VCRTest == 2)
                {
                    chkOpenVCR.Visible = true;
                    chkOpenVCR.Checked = false;
                }
            }
        }

        /// <summary>
        /// Looks up each caption by its Thai key in Global.Languages. It runs from Load, so
        /// designer captions show until then.
        /// </summary>
        private void SetLanguages()
        {
            tile_payment_name.Caption = Global.Languages.GetValue("ชื่อช่องทางชำระ");
            tile_payment_desc.Caption = Global.Languages.GetValue("ตัวย่อ");

            lblTotal.Text = Global.Languages.GetValue("ยอดสุทธิ") + "   ";
            lblDebt.Text = Global.Languages.GetValue("ยอดค้างชำระ") + "    ";
            lblCash.Text = Global.Languages.GetValue("เงินสดรับ") + "       ";
            lblChange.Text = Global.Languages.GetValue("เงินทอน") + "     ";
            lblPay.Text = Global.Languages.GetValue("ยอดชำระ") + "   ";

            btn_multiple_payment.ToolTip = Global.Languages.GetValue("ชำระหลายรายการ") + " (F2)";
            btnPay.ToolTip = Global.Languages.GetValue("ชำระเงิน") + " (F7)";
            btnPrePrintBill.ToolTip = Global.Languages.GetValue("พิมพ์ใบเสร็จ") + " (F6)";
            btnCashDrawer.ToolTip = Global.Languages.GetValue("เปิดลิ้นชัก") + " (F5)";
            btnOK.Text = Global.Languages.GetValue("ยืนยัน") + " (F8)";
            btnCancel.ToolTip = Global.Languages.GetValue("ยกเลิก");
            btnDelayPaymentAndPrint.ToolTip = Global.Languages.GetValue("ค้างชำระ") + " (F9)";
        }
        private void frm_payment_Load(object sender, EventArgs e)
        {
            SetLanguages();

            QueryAPaymentType();
            QueryDocPayment();

            // Promo settings are fetched only for sales tied to a card promo program, using that
            // program's id.
            if (docSale.retail_card_promo_program != null)
            {
                promoCardSetting2s = iOCP.GetPromoCardSettings2(null, new long[] { docSale.retail_card_promo_program.id }, null, true);

                // On an error, or when no settings come back, Load returns before dtxtPay,
                // calcReceived and lblPaid are reset, so they keep their designer values.
                if (iOCP.ErrorNo > 0)
                {
                    XtraMessageBox.Show(new Error(iOCP.ErrorNo, iOCP.ErrorDescription).ToString());
                    return;
                }

                if (!promoCardSetting2s.NotNullAndHasLength()) return;
            }

            dtxtPay.Value = 0;
            calcReceived.Value = 0;
            lblPaid.Text = 0.ToString("N2");
        }
        /// <summary>
        /// Builds the two customer-display lines from template strings in the device settings,
        /// filling them from the on-screen labels and dsvAmount rather than from stored fields.
        /// </summary>
        private void SendDataToCustomerDisplay(string payment_name = "", decimal _pay_value = 0)
        {
            string payment_str1 = Setting.device_management.CustomerDisplayPaymentString1;
            string payment_str2 = Setting.device_management.CustomerDisplayPaymentString2;
            string _total_str = lblTotalVAT.Text.Trim();
            // Parses with the current culture, which matches the N2 formatting used when lblPaid
            // is written; a failed parse leaves _paid_dec at 0.
            decimal.TryParse(lblPaid.Text, out decimal _paid_dec);
            CustomerDisplayPaymentString paymentString = new CustomerDisplayPaymentString()
            {
                payment_name = payment_name,
                total_str = _total_str,
                debit_dec = dsvAmount.Value,
                paid_dec = _paid_dec,
                pay_value_dec = _pay_value,
            };
            payment_str1 = ReplaceCustomerDisplayPaymentString(payment_str1, paymentString);
            payment_str2 = ReplaceCustomerDisplayPaymentString(payment_str2, paymentString);

            iOCP.SendDataToCustomerDisplay(payment_str1, payment_str2);
        }
        /// <summary>
        /// Plain text substitution of five placeholders; any placeholder missing from the template
        /// is simply skipped. The debt placeholder is filled from debit_str.
        /// </summary>
        private string ReplaceCustomerDisplayPaymentString(string payment_str, CustomerDisplayPaymentString paymentString)
        {
            payment_str = payment_str.Replace("{{payment_name}}", paymentString.payment_name);
            payment_str = payment_str.Replace("{{pay_value_str}}", paymentString.pay_value_str);
            payment_str = payment_str.Replace("{{total_str}}", paymentString.total_str);
            payment_str = payment_str.Replace("{{paid_str}}", paymentString.paid_str);
            payment_str = payment_str.Replace("{{debt_str}}", paymentString.debit_str);
            return payment_str;
        }
        private void Smp_Click(object sender, EventArgs e)
        {
            // Focus moves to dtxtPay first because SendKeys delivers keys to whichever control is
            // active.
            dtxtPay.Focus();
            ActiveControl = dtxtPay;

            SimpleButton smp = (SimpleButton)sender;
            // Equals selects the whole entry and cuts it with Ctrl+X, which clears the field. The
            // button captioned แต้ม sends the Pause key. Any other caption is typed as it stands,
            // so tapping 50 then 100 yields 50100, not 150. SendKeys reads +, ^, %, ~ and braces
            // in a caption as key codes rather than as text.
            if (smp.Text == "=")
            {
                dtxtPay.SelectAll();
                SendKeys.Send("^x");
            }
            else if (smp.Text == "แต้ม")
            {
                SendKeys.Send("{PAUSE}");
            }
            else
            {
                SendKeys.Send(smp.Text);
            }
        }
        /// <summary>
        /// The optional filter is passed straight to GetPaymentTypes. The result becomes the tile
        /// grid's data source inside BeginUpdate/EndUpdate, so the grid redraws once.
        /// </summary>
        private void QueryAPaymentType(bool? is_same_payment_code = null)
        {
            PaymentType[] result = iOCP.GetPaymentTypes(is_same_payment_code);
            if (iOCP.ErrorNo > 0)
            {
                new frm_message(new Error(iOCP.ErrorNo, iOCP.ErrorDescription), this);
                return;
            }

            gridControl1.BeginUpdate();
            gridControl1.DataSource = result;
            gridControl1.EndUpdate();
        }
        /// <summary>
        /// Reloads the sale's temporary payments and refreshes the totals. When a uuid is given and
        /// more than one payment exists, the labels switch to that single payment's amount.
        /// </summary>
        private void QueryDocPayment(string doc_payment_tmp_uuid = null)
        {
            DocPaymentTMP[] result_docPaymentTMPs = iOCP.GetDocPayment_TMP(docSale.uuid);
            if (iOCP.ErrorNo > 0)
            {
                new frm_message(new Error(iOCP.ErrorNo, iOCP.ErrorDescription), this);
                return;
            }

            // Field writes and control updates run in a delegate, invoked on the form's thread
            // when called from another thread, because controls may only be touched from the
            // thread that created them.
            Action action = delegate
            {
                docPaymentTMPs = result_docPaymentTMPs;

                _total_allreadypaid = 0;
                foreach (DocPaymentTMP docPaymentTMP in result_docPaymentTMPs)
                {
                    _total_allreadypaid += docPaymentTMP.total_amount;
                }

                // Example: PaymentAmount 300 with temporary payments of 100 and 50 gives
                // _total_allreadypaid 150, dsvAmount 300 and lblTotal 450.
                if (doc_payment_tmp_uuid == null || result_docPaymentTMPs.Length == 1)
                {
                    lblTotalVAT.Text = PaymentAmount.ToString("N2");
                    dsvAmount.Value = PaymentAmount; // เอายอดค้างคงเหลือใส้

                    lblTotal.Text = (PaymentAmount + _total_allreadypaid).ToString("N2");
                }
                else
                {
                    // Array.Find returns the first temporary payment whose uuid matches the one
                    // passed in.
                    DocPaymentTMP result_docPaymentTMP = Array.Find(result_docPaymentTMPs, x => x.uuid == doc_payment_tmp_uuid);

                    lblTotalVAT.Text = result_docPaymentTMP.total_amount.ToString("N2");
                    dsvAmount.Value = result_docPaymentTMP.total_amount;

                    lblTotal.Text = PaymentAmount.ToString("N2");
                }
            };

            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private IOverlaySplashScreenHandle ShowLoadForm()
        {
            return SplashScreenManager.ShowOverlayForm(this);
        }

        /// <summary>
        /// Setting handle to null only clears this method's copy; a stored handle such as ovfrm
        /// keeps its value.
        /// </summary>
        private void CloseLoadForm(IOverlaySplashScreenHandle handle)
        {
            if (handle != null)
            {
                SplashScreenManager.CloseOverlayForm(handle);
                handle = null;
            }
        }

        /// <summary>
        /// Change is the amount tendered beyond the open balance. Example: PaymentAmount 350,
        /// _total_allreadypaid 100 and a pay of 500 give a balance of 250 and change of 250; a pay
        /// of 200 gives 0.
        /// </summary>
        private void dtxtPay_EditValueChanged(object sender, EventArgs e)
        {
            decimal _pay_value = dtxtPay.Value;
            if (_pay_value > PaymentAmount - _total_allreadypaid)
                calcChange.Value = Math.Abs(PaymentAmount - _total_allreadypaid - _pay_value);
            else
                calcChange.Value = 0;
        }

        /// <summary>
        /// Overwrites whatever was entered with PaymentAmount minus _total_allreadypaid, so the
        /// field shows the computed balance. A balance of zero or less moves focus to btnOK.
        /// </summary>
        private void dsvAmount_EditValueChanged(object sender, EventArgs e)
        {
            decimal _stillPayValue = PaymentAmount - _total_allreadypaid;
            dsvAmount.Value = _stillPayValue;
            lblTotalVAT.Text = _stillPayValue.ToString("N2");

            if (_stillPayValue <= 0)
            {
                btnOK.Focus();
                ActiveControl = btnOK;
            }
        }

        /// <summary>
        /// Sends a cancel request for the response uuid, then polls its status once a second.
        /// Returns true only when a poll reports completion, and false if the request, a poll, or
        /// the reported status fails. The await frees the UI thread between polls.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> PayCancel(string _pay_response_uuid)
        {
            OECPayment oECPayment = new OECPayment(iOCP);
            if (!oECPayment.PayCancel(_pay_response_uuid))
            {
                return false;
            }

            while (true)
            {
                if (!oECPayment.PayCancelRespond(_pay_response_uuid, out bool is_complete, out bool is_error))
                {
                    return false;
                }
                else
                {
                    if (is_error)
                    {
                        return false;
                    }
                    else if (is_complete)
                    {
                        return true;
                    }
                    else
                    {
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                }
            }
        }

        private void Enable_PayBTN()
        {
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Requires the delay-payment permission, then marks the sale as delayed. Only a true
        /// result closes the form with DialogResult.OK; a false result with no error leaves the
        /// form open.
        /// </summary>
        private void btnDelayPaymentAndPrint_Click(object sender, EventArgs e)
        {
            if (iOCP.CheckPermission(PersistentRetail.PermissionEnum.doc_sale_status_delay_payment) == false)
            {
                // When the permission check fails, the error shown is whatever iOCP recorded for
                // that check.
                new frm_message(new Error(iOCP.ErrorNo, iOCP.ErrorDescription), this);
                return;
            }

            bool result = iOCP.DelayPayment(docSale.uuid);
            if (iOCP.ErrorNo > 0)
            {
                new frm_message(new Error(iOCP.ErrorNo, iOCP.ErrorDescription), this);
                return;
            }

            if (result)
            {
                base.DialogResult = DialogResult.OK;
                PaymentOutAmountNotEnough = true;
                base.Close();
            }
        }
    }
}
