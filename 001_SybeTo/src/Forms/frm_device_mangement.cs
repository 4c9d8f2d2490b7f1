/*
 * Builds a settings window for attached devices (serial ports, payment types and a scale model) on
 * DevExpress tabbed controls. The constructor creates the controls and prepares the local
 * database. The Load handler then fills the two port combos with the serial ports present right
 * now, binds three payment-type lookups to one shared query result, and binds the scale-model
 * lookup to a single fixed row. Load_Settings runs last, after every list and data source is in
 * place.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using SybeTo.Models;
using SybeTo.Persistents.Retail;
using System.IO.Ports;
using System.Collections.Generic;
using SybeTo.Global;

namespace SybeTo.Forms
{
    public partial class frm_device_mangement : DevExpress.XtraEditors.XtraForm
    {
        System.Windows.Forms.Screen[] screens { get; set; }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        /// <summary>
        /// Designer-created serial port component; nothing in this file opens it or changes its
        /// settings.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit5;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.SpinEdit spinEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary>
        /// Filled at load time from SerialPort.GetPortNames, so it offers only the ports that exist
        /// when the form opens.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbx_port;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        /// <summary>
        /// One of three payment-type lookups that share a single data source: each shows "name" and
        /// holds "id" as its EditValue.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lkpPaymentType1;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        /// <summary>
        /// Gets exactly the same port list as cbx_port.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbxLedDisplayCOM;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit5;
        /// <summary>
        /// Bound to a one-row array in the Load handler, so only that row's id can map to a visible
        /// entry.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lkpScaleModel;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit14;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit15;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit16;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.SpinEdit spinEdit6;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage12;
        private DevExpress.XtraEditors.LookUpEdit lkpPaymentType2;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.LookUpEdit lkpPaymentType3;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;

        /// <summary>
        /// Runs before the Load event, so the local database is prepared before the Load handler
        /// creates PersistentRetail and queries payment types.
        /// </summary>
        public frm_device_mangement()
        {
            // Creates every control declared above; all later code in this class relies on these
            // fields not being null.
            InitializeComponent();
            Classes.Startup_Sequence.InitializeLocalDB();

        }

        /// <summary>
        /// Load handler. It fills the port combos, then binds the payment and scale lookups, and
        /// calls Load_Settings only at the end so that any values it applies meet lists that are
        /// already populated.
        /// </summary>
        private void frm_device_mangement_Load(object sender, EventArgs e)
        {
            CenterFormOnScreen();
            // Returns the port names the OS currently reports, such as "COM1" and "COM3", in no
            // guaranteed order. The result can be an empty array, in which case both combos end up
            // with no items.
            String[] Ports_Available = SerialPort.GetPortNames();
            // Clearing first removes any items placed in the designer, so each list holds only the
            // ports found now.
            cbx_port.Properties.Items.Clear();
            cbxLedDisplayCOM.Properties.Items.Clear();
            // The same array goes to both combos, and nothing here stops the same port being
            // picked in both.
            cbx_port.Properties.Items.AddRange(Ports_Available);
            cbxLedDisplayCOM.Properties.Items.AddRange(Ports_Available);

            // One query result serves all three payment lookups, so they list identical rows. Each
            // lookup still keeps its own EditValue.
            var paymentTypes = (new PersistentRetail()).GetPaymentTypes(false);

            // The field names "name" and "id" must exist in the rows returned by GetPaymentTypes,
            // or the lookup cannot show or match values.
            lkpPaymentType1.Properties.DisplayMember = "name";
            lkpPaymentType1.Properties.ValueMember = "id";
            // Assigning DataSource after DisplayMember and ValueMember lets the binding use the
            // right fields as soon as data arrives.
            lkpPaymentType1.Properties.DataSource = paymentTypes;

            lkpPaymentType2.Properties.DisplayMember = "name";
            lkpPaymentType2.Properties.ValueMember = "id";
            lkpPaymentType2.Properties.DataSource = paymentTypes;



            lkpPaymentType3.Properties.DisplayMember = "name";
            lkpPaymentType3.Properties.ValueMember = "id";
            lkpPaymentType3.Properties.DataSource = paymentTypes;


            // A fixed single-entry list, not a query, feeds the scale-model lookup. Its text is
            // looked up through Languages.GetValue using the given key.
            Id_Name_Pair[] DisabledItem = new Id_Name_Pair[]
    {
    new Id_Name_Pair
    {
        // Convert.ToInt32 turns the enum member into its underlying integer, which is the type the
        // "id" ValueMember must hold. A stored value will match this row only if it equals that
        // integer.
        id = Convert.ToInt32(ScaleModelsEnum.ShtrixMSlim),
        name = Languages.GetValue("تم التعطيل")
    }
    };


            lkpScaleModel.Properties.DisplayMember = "name";
            lkpScaleModel.Properties.ValueMember = "id";
            // The lookup now offers just this one row. An EditValue that holds any other id finds
            // no matching row, so no name is displayed for it.
            lkpScaleModel.Properties.DataSource = DisabledItem;

            // Called after every port list and data source is assigned. A LookUpEdit finds its
            // display text by matching EditValue against its DataSource, so running this earlier
            // would give values nothing to match.
            Load_Settings();
        }
    }
}
