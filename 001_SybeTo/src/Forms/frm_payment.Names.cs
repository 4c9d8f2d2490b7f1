using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using SybeTo.Models.Promo;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// The partials of the payment form name its controls, fields and some methods under several
    /// names. Each is one field (declared in frm_payment.cs or the designer) or one method; every
    /// other name of the same thing forwards to it here, one line each.
    /// </summary>
    public partial class frm_payment : XtraForm
    {
        // The retail persistence the caller passed in.
        private ref PersistentRetail persistentRetail => ref iOCP;
        private ref PersistentRetail persistent_retail => ref iOCP;
        private ref PersistentRetail documentPayment => ref iOCP;
        private ref PersistentRetail dc => ref iOCP;

        // The hub client.
        private ref SignalRClient apiClient => ref iSignalRClient;
        private ref SignalRClient apiConnection => ref iSignalRClient;
        private ref SignalRClient promoContext => ref iSignalRClient;

        // The sale being paid, its lines and its payments.
        private DocSale doc => docSale;
        private DocSale getActiveDocSale() => docSale;
        private DocSale CurrentDocument() => docSale;
        private frm_payment ucHead => this;
        private DocSale head => docSale;
        private DocPaymentTMP[] payments => docPaymentTMPs;
        private StockOperation[] GetStockOperations() => stockOprTmps;
        private DocPaymentTMP[] GetPayments() => docPaymentTMPs;
        private PromoCardSetting2[] GetRetailCardPromoSettings() => promoCardSetting2s;

        // The amount, received and change editors.
        private SpinEdit spinPaymentValue => dtxtPay;
        private SpinEdit spin_payment_value => dtxtPay;
        private CalcEdit spinChangeValue => calcChange;
        private CalcEdit cal_price_rest => calcChange;
        private CalcEdit txtReceivedCash => calcReceived;
        private CheckEdit chkIsVCREnabled => chkOpenVCR;

        // Buttons.
        private SimpleButton btnOk => btnOK;
        private SimpleButton btnComplete => btnOK;
        private SimpleButton simpleButton1 => btnCancel;

        // The payments grid, its view and columns.
        private GridView gridViewPayments => gridViewDocPayment;
        private GridView grid_view => gridViewDocPayment;
        private GridView dvPayments => gridViewDocPayment;
        private GridColumn vRDuiaZtdy => gridColumn2;
        private GridColumn nMou5NDEEs => gridColumn3;
        private GridColumn colPaymentUuid => gridColumn4;
        private GridColumn foguprdurN => gridColumn5;
        private GridColumn colPaymentTypeId => gridColumn6;

        // The loading overlay.
        private IOverlaySplashScreenHandle uCaBVgoa6t { get => ovfrm; set => ovfrm = value; }
        private IOverlaySplashScreenHandle overlayHandle => ovfrm;
        private IOverlaySplashScreenHandle ShowLoadingScreen() => ShowLoadForm();
        private IOverlaySplashScreenHandle ShowOverlay() => ShowLoadForm();
        private void close_overlay(IOverlaySplashScreenHandle handle) => CloseLoadForm(handle);
        private void CloseOverlay(IOverlaySplashScreenHandle handle) => CloseLoadForm(handle);

        // The sum already paid, the confirm button and the form's flags.
        private void qQMBqDhum4(decimal paymentsSum) => _total_allreadypaid = paymentsSum;
        private decimal GetPaidAmount() => _total_allreadypaid;
        private decimal CalcSumPayment() => _total_allreadypaid;
        private void BtnOkReturn() => Enable_PayBTN();
        private void CloseIsOK(bool value) => okClick = value;
        private void SetProcessing(bool value) => IsPayment = value;
        private bool IsProcessing() => IsPayment;

        /// <summary>Set while one payment attempt runs (and after a payment-system cancel failed), so a second one does not start.</summary>
        private bool paymentLocked;
        private void SetPaymentLock(bool value) => paymentLocked = value;
        private bool IsPaymentLocked() => paymentLocked;

        /// <summary>Escape closes the form without a payment.</summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
