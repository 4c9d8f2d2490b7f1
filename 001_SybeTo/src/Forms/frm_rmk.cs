/*
 * Holds the state of a DevExpress XtraForm and sets it up: the constructor builds the designer
 * controls, applies localized texts, starts a fresh DocSale tagged with the uuid the caller passes
 * in, and keeps the SignalRClient it is given. The twelve buttons btnKeypad1 to btnKeypad12 all go
 * to one click handler, and the three keypad action buttons go to another, so each handler gets
 * the pressed button as its sender. Running totals, entry mode, flags and cached purchase, promo
 * and stock arrays live in instance fields that start at zero, false or empty. InitKeyboardLayout
 * is a separate step that switches the active input language to US English when the cash settings
 * ask for it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SybeTo.Forms.rmk;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models;
using SybeTo.Models.Retail;
using SybeTo.Persistents;
using SybeTo.Persistents.SignalRServer;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// Set once in the constructor from its parameter. The field holds the object reference as
        /// it was at that moment, so if the caller later reassigns its own variable, this field
        /// does not follow.
        /// </summary>
        private SignalRClient _SignalRClient;
        /// <summary>
        /// Replaced in the constructor by a new DocSale whose only preset value is the uuid passed
        /// in, so every form instance starts from its own empty document.
        /// </summary>
        private DocSale current_docsale { get; set; }
        /// <summary>
        /// Starts as an empty array rather than null, so Length checks and foreach loops work
        /// before any purchases are loaded.
        /// </summary>
        Models.RetailCustomers.RetailCustomer_ItemPurchases[] itemPurchases = { };
        /// <summary>
        /// Empty array by default, for the same reason: code that reads it needs no null check.
        /// </summary>
        Models.Promo.PromoCardSetting2[] cardAlgoritms = { };

        /// <summary>
        /// Also starts empty instead of null.
        /// </summary>
        StockOperation[] so_vps = { };

        /// <summary>
        /// Both totals start at zero for a new form.
        /// </summary>
        decimal currentSum = 0;
        decimal currentQuantity = 0;

        /// <summary>
        /// Entry mode starts as Equivalente each time a form is created.
        /// </summary>
        EnteringDataType EnteringDataType = EnteringDataType.Equivalente;
        /// <summary>
        /// Both flags start false; nothing in the constructor changes them.
        /// </summary>
        bool allow_del = false;
        bool ShiftExistsMsgBox = false;

        /// <summary>
        /// A long counter that starts at zero, so even a very large number of increments will not
        /// wrap.
        /// </summary>
        long beepNoSearchItemCounter = 0;

        /// <summary>
        /// Field initializers run before the constructor body, so this captures the process working
        /// directory at the moment the form is created. Adding the trailing backslash lets later
        /// code append a file name directly, for example a working directory of "D:\\Work" becomes
        /// "D:\\Work\\". If the process changes its working directory later, this value does not
        /// change.
        /// </summary>
        readonly string current_directory_b2b = Environment.CurrentDirectory + "\\";


        System.Windows.Forms.InputLanguage st_lang;
        frm_rmk_second_screen scnd_screen;
        /// <summary>
        /// Set to the construction time in the constructor, so it holds a valid timestamp from the
        /// start instead of DateTime.MinValue.
        /// </summary>
        DateTime UpdateTimeBalance;

        /// <summary>
        /// Designer-created container and controls. They stay null until InitializeComponent runs,
        /// which is why the constructor calls it before anything touches them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private PanelControl panelControl1;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private SimpleButton btnKeypad1;
        private SimpleButton btnKeypad2;
        private SimpleButton btnKeypad3;
        private SimpleButton btnKeypad4;
        private SimpleButton btnKeypad5;
        private SimpleButton btnKeypad6;
        private SimpleButton btnKeypad7;
        private SimpleButton btnKeypad8;
        private SimpleButton btnKeypad9;
        private SimpleButton btnKeypad10;
        private SimpleButton btnKeypad11;
        private SimpleButton btnKeypad12;
        private SimpleButton btnKeypadAction1;
        private PanelControl panelControl2;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private LabelControl labelControl11;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SimpleButton btnKeypadAction2;
        private SimpleButton btnKeypadAction3;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton7;
        private SimpleButton simpleButton8;
        private SimpleButton simpleButton9;
        private System.Windows.Forms.ImageList imageList1;
        private SimpleButton simpleButton10;
        private SimpleButton simpleButton11;
        private SimpleButton simpleButton12;
        private SimpleButton simpleButton13;
        private SimpleButton simpleButton14;
        private SimpleButton simpleButton15;
        private SimpleButton simpleButton16;
        private SimpleButton simpleButton17;
        private System.Windows.Forms.ImageList imageList2;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private TextEdit textEdit1;
        private SimpleButton simpleButton18;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.PopupMenu popupMenu4;
        private DevExpress.XtraBars.PopupMenu popupMenu5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.PopupMenu popupMenu6;
        private DevExpress.XtraBars.PopupMenu popupMenu7;
        private SimpleButton simpleButton19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private GridColumn gridColumn28;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private LabelControl labelControl12;
        private System.Windows.Forms.PictureBox pictureBox4;
        private PictureEdit pictureEdit1;
        private System.Windows.Forms.Timer timer2;
        private SimpleButton btnDiagnostics;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private SimpleButton btnSuborderToOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private SimpleButton simpleButton20;
        private SimpleButton simpleButton21;
        private PanelControl panelControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PanelControl panelControl6;
        private PanelControl panelControl7;
        private DevExpress.XtraBars.Bar bar2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private LabelControl labelControl13;
        private GridColumn gridColumn33;
        private PanelControl panelControl8;
        private LabelControl labelControl14;
        private LabelControl labelControl15;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private LabelControl labelControl18;
        private System.Windows.Forms.PictureBox pictureBox5;
        private LabelControl labelControl19;
        private LabelControl labelControl20;
        private PanelControl panelControl9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private PanelControl panelControl10;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private PanelControl panelControl11;
        private PanelControl panelControl12;
        private LabelControl labelControl21;
        private PanelControl panelControl13;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private GridColumn gridColumn39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private GridColumn gridColumn40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private GridColumn gridColumn41;
        private SimpleButton simpleButton22;
        private SimpleButton simpleButton23;
        private SimpleButton simpleButton24;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private SimpleButton simpleButton25;
        private SimpleButton simpleButton26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;

        /// <summary>
        /// The ref modifier lets the parameter alias the caller's variable, but only its current
        /// value is copied into the field. The parameter has the same name as the field, which is
        /// why the assignment uses "this.".
        /// </summary>
        public frm_rmk(ref SignalRClient _SignalRClient, string _current_doc_sale)
        {
            // Must come first: the ApplyLocalization call and every event subscription below
            // dereference controls that this call creates.
            InitializeComponent();
            // Runs after the controls exist and before anything else, so the form's texts are set
            // during construction.
            ApplyLocalization();
            UpdateTimeBalance = DateTime.Now;

            // Created before the uuid is assigned further down. Setting uuid on the default-valued
            // property first would fail with a null reference.
            current_docsale = new DocSale();

            // привязка событий

            btnKeypad11.Click += btnKeypad_Click;
            // Each button is subscribed exactly once here. Adding another subscription elsewhere
            // would make the shared handler run twice per click.
            btnKeypad1.Click += btnKeypad_Click;
            btnKeypad2.Click += btnKeypad_Click;
            btnKeypad9.Click += btnKeypad_Click;
            btnKeypad8.Click += btnKeypad_Click;
            btnKeypad7.Click += btnKeypad_Click;
            btnKeypad6.Click += btnKeypad_Click;
            btnKeypad5.Click += btnKeypad_Click;
            btnKeypad4.Click += btnKeypad_Click;
            btnKeypad3.Click += btnKeypad_Click;
            btnKeypad10.Click += btnKeypad_Click;
            btnKeypad12.Click += btnKeypad_Click;
            // The three action buttons share a separate handler from the twelve keypad buttons
            // above.
            btnKeypadAction3.Click += btnKeypadAction_Click;
            btnKeypadAction2.Click += btnKeypadAction_Click;
            btnKeypadAction1.Click += btnKeypadAction_Click;


            // Stored after the event wiring. No click can arrive while the constructor is still
            // running, so the handlers see the client by the time a button is pressed.
            this._SignalRClient = _SignalRClient;
            // The caller's uuid is the only value copied into the new document.
            current_docsale.uuid = _current_doc_sale;



            // Read once, at construction. A later change to AllowGetOrderDeliveries does not
            // re-enable or disable the button until a new form is created.
            btnDiagnostics.Enabled = Setting.cash_settings.AllowGetOrderDeliveries;
            // Always starts disabled. The constructor gives no path that enables it.
            btnSuborderToOrder.Enabled = false;
        }


        /// <summary>
        /// Does nothing unless SwitchKeyboardLayout is set in the cash settings. It is not called
        /// from the constructor, so it only takes effect where it is explicitly invoked.
        /// </summary>
        private void InitKeyboardLayout()
        {

            if (!Setting.cash_settings.SwitchKeyboardLayout) return;

            // Looks up the input language tied to the en-US culture.
            InputLanguage en = InputLanguage.FromCulture(CultureInfo.GetCultureInfo("en-US"));
            // Assigning an input language that is not installed makes CurrentInputLanguage throw
            // ArgumentException, so the switch happens only when the layout is in the installed
            // list. Otherwise the current layout is silently left as it is.
            if (InputLanguage.InstalledInputLanguages.IndexOf(en) > -1)
                InputLanguage.CurrentInputLanguage = en;

        }

    }
}
