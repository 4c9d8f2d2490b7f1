using SybeTo.Models.Retail;

namespace SybeTo.Persistents.Cheques
{
    /// <summary>
    /// The sale cheque printer (ChequePrinter) under the name and member names PersistentRetail
    /// uses.
    /// </summary>
    internal class PersistentCheque : PRILANIX_Kiosk_Kino.Components.Printing.ChequePrinter
    {
        public StockOperation[] Positions { get => operations; set => operations = value; }
        public DocPaymentTMP[] Payments { get => payments; set => payments = value; }
        public string ChequePath { get => path; set => path = value; }
    }

    /// <summary>
    /// The cash in/out cheque printer (CashInOutChequePrinter) under the name PersistentRetail
    /// uses.
    /// </summary>
    internal class PersistentCashInOutCheque : CashInOutPrinting.CashInOutChequePrinter
    {
        public long operation_type_id { get => deviceType; set => deviceType = value; }
        public string ChequePath { get => fileName; set => fileName = value; }
        public bool Print() => printReceiptNonFiscal();
    }

    /// <summary>
    /// The session opening cheque printer (OpenSessionChequePrinter) under the name
    /// PersistentRetail uses.
    /// </summary>
    internal class PersistentOpenSessionReportCheque : SessionPrinting.OpenSessionChequePrinter
    {
        public CashSessionCurrent session { get => cashSessionCurrent; set => cashSessionCurrent = value; }
        public string ChequePath { get => fileName; set => fileName = value; }
        public bool Print() => printReceiptNonFiscal();
    }
}
