/*
 * Holds the settings for the point-of-sale devices: the receipt printer and its cheque template
 * files, the serial customer display and its line templates, the scale, the fiscal register and
 * its card-acquiring options, a second display and Arcus2. It is a plain property bag. Every
 * default is set by a field initializer when an instance is built, and no setter validates or
 * clamps what it is given. HasValue is its only logic. It reports whether the printer name and the
 * four main cheque paths are filled in.
 */
namespace SybeTo.Models.Retail
{
    using System;

    public class DeviceManagementModel
    {
        private bool _IsPrinterActive;

        public bool IsPrinterActive
        {
            get { return _IsPrinterActive; }
            set { _IsPrinterActive = value; }
        }

        private string _PrinterName = string.Empty;

        public string PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }


        /// <summary>
        /// Each cheque path is built once per instance from the 32-bit Program Files folder plus a
        /// fixed relative file name. GetFolderPath returns an empty string when that folder is
        /// unavailable, which leaves only the backslash-rooted tail. Such a path is still
        /// non-blank, so it passes HasValue.
        /// </summary>
        private string _SaleChequePath =
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\SybeTo\pos_cheques\sale_cheque.txt";

        public string SaleChequePath
        {
            get { return _SaleChequePath; }
            set { _SaleChequePath = value; }
        }

        private string _CashInOutChequePath =
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\SybeTo\pos_cheques\cash_inout_cheque.txt";

        public string CashInOutChequePath
        {
            get { return _CashInOutChequePath; }
            set { _CashInOutChequePath = value; }
        }

        private string _OpenSessionReportChequePath =
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\SybeTo\pos_cheques\open_session_report_cheque.txt";

        public string OpenSessionReportChequePath
        {
            get { return _OpenSessionReportChequePath; }
            set { _OpenSessionReportChequePath = value; }
        }

        private string _CloseSessionReportChequePath =
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\SybeTo\pos_cheques\close_session_report_cheque.txt";

        public string CloseSessionReportChequePath
        {
            get { return _CloseSessionReportChequePath; }
            set { _CloseSessionReportChequePath = value; }
        }

        /// <summary>
        /// Built the same way as the other cheque paths, but HasValue does not look at this path.
        /// </summary>
        private string _DocOrderDeliveryInfo_ChequePath =
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\SybeTo\pos_cheques\doc_order_delivery_cheque.txt";

        public string DocOrderDeliveryInfo_ChequePath
        {
            get { return _DocOrderDeliveryInfo_ChequePath; }
            set { _DocOrderDeliveryInfo_ChequePath = value; }
        }

        private bool _IsCustomerDisplayActive;

        public bool IsCustomerDisplayActive
        {
            get { return _IsCustomerDisplayActive; }
            set { _IsCustomerDisplayActive = value; }
        }

        /// <summary>
        /// Serial link for the customer display. The port name starts empty and the baud rate
        /// starts at 2400.
        /// </summary>
        private string _CustomerDisplayComPortName = string.Empty;

        public string CustomerDisplayComPortName
        {
            get { return _CustomerDisplayComPortName; }
            set { _CustomerDisplayComPortName = value; }
        }

        private int _CustomerDisplayBaudRate = 2400;

        public int CustomerDisplayBaudRate
        {
            get { return _CustomerDisplayBaudRate; }
            set { _CustomerDisplayBaudRate = value; }
        }

        /// <summary>
        /// Default 19. Nothing here trims or pads text to this length.
        /// </summary>
        private int _CustomerDisplayStringLength = 19;

        public int CustomerDisplayStringLength
        {
            get { return _CustomerDisplayStringLength; }
            set { _CustomerDisplayStringLength = value; }
        }

        /// <summary>
        /// Prefix, suffix and wrap start as empty strings rather than null, so they can be
        /// concatenated without null checks.
        /// </summary>
        private string _CustomerDisplayPrefix = string.Empty;

        public string CustomerDisplayPrefix
        {
            get { return _CustomerDisplayPrefix; }
            set { _CustomerDisplayPrefix = value; }
        }

        private string _CustomerDisplaySuffix = string.Empty;

        public string CustomerDisplaySuffix
        {
            get { return _CustomerDisplaySuffix; }
            set { _CustomerDisplaySuffix = value; }
        }

        private string _CustomerDisplayWrap = string.Empty;

        public string CustomerDisplayWrap
        {
            get { return _CustomerDisplayWrap; }
            set { _CustomerDisplayWrap = value; }
        }

        /// <summary>
        /// Stored as an integer code rather than an Encoding object; default 866.
        /// </summary>
        private int _CustomerDisplayEncoding = 866;

        public int CustomerDisplayEncoding
        {
            get { return _CustomerDisplayEncoding; }
            set { _CustomerDisplayEncoding = value; }
        }
                
        /// <summary>
        /// Line templates come in pairs: two welcome lines, two sale lines and two payment lines.
        /// Each starts empty.
        /// </summary>
        private string _CustomerDisplayWellcomeString1 = string.Empty;

        public string CustomerDisplayWellcomeString1
        {
            get { return _CustomerDisplayWellcomeString1; }
            set { _CustomerDisplayWellcomeString1 = value; }
        }

        private string _CustomerDisplayWellcomeString2 = string.Empty;

        public string CustomerDisplayWellcomeString2
        {
            get { return _CustomerDisplayWellcomeString2; }
            set { _CustomerDisplayWellcomeString2 = value; }
        }

        private string _CustomerDisplaySaleString1 = string.Empty;

        public string CustomerDisplaySaleString1
        {
            get { return _CustomerDisplaySaleString1; }
            set { _CustomerDisplaySaleString1 = value; }
        }

        private string _CustomerDisplaySaleString2 = string.Empty;

        public string CustomerDisplaySaleString2
        {
            get { return _CustomerDisplaySaleString2; }
            set { _CustomerDisplaySaleString2 = value; }
        }

        private string _CustomerDisplayPaymentString1 = string.Empty;

        public string CustomerDisplayPaymentString1
        {
            get { return _CustomerDisplayPaymentString1; }
            set { _CustomerDisplayPaymentString1 = value; }
        }

        private string _CustomerDisplayPaymentString2 = string.Empty;

        public string CustomerDisplayPaymentString2
        {
            get { return _CustomerDisplayPaymentString2; }
            set { _CustomerDisplayPaymentString2 = value; }
        }

        /// <summary>
        /// Empty by default. An empty string passed to decimal.ToString gives the general "G"
        /// format.
        /// </summary>
        private string _CustomerDisplayMask = string.Empty;

        public string CustomerDisplayMask
        {
            get { return _CustomerDisplayMask; }
            set { _CustomerDisplayMask = value; }
        }


        private bool _IsScaleActive;

        public bool IsScaleActive
        {
            get { return _IsScaleActive; }
            set { _IsScaleActive = value; }
        }

        private string _ScaleComPortName = string.Empty;

        public string ScaleComPortName
        {
            get { return _ScaleComPortName; }
            set { _ScaleComPortName = value; }
        }

        private int _ScaleBaudRate = 2;

        public int ScaleBaudRate
        {
            get { return _ScaleBaudRate; }
            set { _ScaleBaudRate = value; }
        }

        private string _ScalePassword = string.Empty;

        public string ScalePassword
        {
            get { return _ScalePassword; }
            set { _ScalePassword = value; }
        }

        /// <summary>
        /// Nullable, but it starts at 0, so it is null only after null is assigned.
        /// </summary>
        private int? _ScaleModel = 0;

        public int? ScaleModel
        {
            get { return _ScaleModel; }
            set { _ScaleModel = value; }
        }

        private bool _IsVCRActive;

        public bool IsVCRActive
        {
            get { return _IsVCRActive; }
            set { _IsVCRActive = value; }
        }

        /// <summary>
        /// The only flag in this class that starts as true; every other bool starts as false.
        /// </summary>
        private bool _IsSessionOpenCloseZReport = true;

        public bool IsSessionOpenCloseZReport
        {
            get { return _IsSessionOpenCloseZReport; }
            set { _IsSessionOpenCloseZReport = value; }
        }

        /// <summary>
        /// Base address (scheme, host and port) of the fiscal register service; defaults to port 8877 on
        /// this machine.
        /// </summary>
        private string _VCREndpoint = "http://localhost:8877";

        public string VCREndpoint
        {
            get { return _VCREndpoint; }
            set { _VCREndpoint = value; }
        }


        /// <summary>
        /// Login and password have no initializer, so they start as null. Every other string here
        /// starts empty or with a built path.
        /// </summary>
        private string _VCRLogin;

        public string VCRLogin
        {
            get { return _VCRLogin; }
            set { _VCRLogin = value; }
        }

        private string _VCRPassword;

        public string VCRPassword
        {
            get { return _VCRPassword; }
            set { _VCRPassword = value; }
        }

        private int _VCRTest = 0;

        public int VCRTest
        {
            get { return _VCRTest; }
            set { _VCRTest = value; }
        }



        /// <summary>
        /// Default 10. No code in this class reads it.
        /// </summary>
        private int _ZReportRemainingQuantityWarning = 10;

        public int ZReportRemainingQuantityWarning
        {
            get { return _ZReportRemainingQuantityWarning; }
            set { _ZReportRemainingQuantityWarning = value; }
        }

        /// <summary>
        /// Unlike the cheque paths, this names a folder and ends with a backslash. It is built from
        /// the same Program Files lookup when the instance is created.
        /// </summary>
        private string _VCRPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\MSAir\BPOS2\";

        public string VCRPath
        {
            get { return _VCRPath; }
            set { _VCRPath = value; }
        }

        /// <summary>
        /// Each acquiring terminal has an enable flag and a payment type id. The ids start at 0,
        /// and nothing here ties a flag to its id.
        /// </summary>
        private bool _VCRAcquiringIngenicoEnabled;

        public bool VCRAcquiringIngenicoEnabled
        {
            get { return _VCRAcquiringIngenicoEnabled; }
            set { _VCRAcquiringIngenicoEnabled = value; }
        }

        private bool _VCRAcquiringPAXEnabled;

        public bool VCRAcquiringPAXEnabled
        {
            get { return _VCRAcquiringPAXEnabled; }
            set { _VCRAcquiringPAXEnabled = value; }
        }

        private long _VCRAcquiringIngenicoPaymentTypeId = 0;

        public long VCRAcquiringIngenicoPaymentTypeId
        {
            get { return _VCRAcquiringIngenicoPaymentTypeId; }
            set { _VCRAcquiringIngenicoPaymentTypeId = value; }
        }

        private long _VCRAcquiringPAXPaymentTypeId = 0;

        public long VCRAcquiringPAXPaymentTypeId
        {
            get { return _VCRAcquiringPAXPaymentTypeId; }
            set { _VCRAcquiringPAXPaymentTypeId = value; }
        }



        /// <summary>
        /// Second display settings. The advert width starts at 60 and is not limited to the 0–100
        /// range. The advert file path starts empty.
        /// </summary>
        private bool _IsSecondDisplayActive;

        public bool IsSecondDisplayActive
        {
            get { return _IsSecondDisplayActive; }
            set { _IsSecondDisplayActive = value; }
        }

        private string _SecondDisplaySystemName = string.Empty;

        public string SecondDisplaySystemName
        {
            get { return _SecondDisplaySystemName; }
            set { _SecondDisplaySystemName = value; }
        }

        private int _SecondDisplayAdvWidthInPercent = 60;

        public int SecondDisplayAdvWidthInPercent
        {
            get { return _SecondDisplayAdvWidthInPercent; }
            set { _SecondDisplayAdvWidthInPercent = value; }
        }

        private string _SecondDisplayAdvFilePath = string.Empty;

        public string SecondDisplayAdvFilePath
        {
            get { return _SecondDisplayAdvFilePath; }
            set { _SecondDisplayAdvFilePath = value; }
        }



        /// <summary>
        /// Arcus2 starts disabled, with an empty library path and payment type id 0.
        /// </summary>
        private bool _IsArcus2Active;

        public bool IsArcus2Active
        {
            get { return _IsArcus2Active; }
            set { _IsArcus2Active = value; }
        }

        private string _Arcus2DllPath = string.Empty;

        public string Arcus2DllPath
        {
            get { return _Arcus2DllPath; }
            set { _Arcus2DllPath = value; }
        }

        private long _Arcus2PaymentTypeId = 0;

        public long Arcus2PaymentTypeId
        {
            get { return _Arcus2PaymentTypeId; }
            set { _Arcus2PaymentTypeId = value; }
        }

        /// <summary>
        /// Returns false at the first required value that is blank. A fresh instance therefore
        /// fails on PrinterName, which starts empty, even though the default cheque paths are
        /// filled in. Customer display, scale, fiscal register, second display and Arcus2 settings
        /// do not affect the result.
        /// </summary>
        public bool HasValue()
        {
            // IsNullOrWhiteSpace treats a name of only spaces, such as "  ", the same as a missing
            // one.
            if (string.IsNullOrWhiteSpace(PrinterName))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SaleChequePath))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(CashInOutChequePath))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(OpenSessionReportChequePath))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(CloseSessionReportChequePath))
            {
                return false;
            }

            return true;
        }

    }
}
