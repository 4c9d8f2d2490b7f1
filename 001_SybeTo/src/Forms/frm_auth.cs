/*
 * A touch-screen login dialog. Ten keypad buttons append their captions to whichever editor has
 * focus, and a backspace key trims the last character. Login passes the typed login and password
 * to PersistentRetail.CheckUser, then stores the user's id, name and language code in
 * SybeTo.Global.Branch and loads translations for that language. The dialog reports OK only when
 * both steps succeed. Exit and power actions each ask for a yes/no confirmation first.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    /// <summary>
    /// Borderless, TopMost and hidden from the taskbar, so the dialog stays in front until it is
    /// dismissed.
    /// </summary>
    public class frm_auth : XtraForm
    {
        public string language_code { get; private set; }
        /// <summary>
        /// One instance serves both the user check and the translation load; its ErrorNo and
        /// ErrorDescription are read right after each call.
        /// </summary>
        private PersistentRetail ps_retail;

        public frm_auth()
        {
            KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
            InitializeComponent();
            // All ten keypad buttons share one handler, and each button's Text is what it types,
            // so relabelling a key changes its input.
            btn_key_r4c1.Click += newButtonClicked;
            btn_key_r3c1.Click += newButtonClicked;
            btn_key_r3c2.Click += newButtonClicked;
            btn_key_r3c3.Click += newButtonClicked;
            btn_key_r2c1.Click += newButtonClicked;
            btn_key_r2c2.Click += newButtonClicked;
            btn_key_r2c3.Click += newButtonClicked;
            btn_key_r1c1.Click += newButtonClicked;
            btn_key_r1c2.Click += newButtonClicked;
            btn_key_r1c3.Click += newButtonClicked;
            ps_retail = new PersistentRetail();
            // Preset to Cancel, so any close other than a successful login reports Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;
            lbl_error.Visible = false;
        }

        private void frm_auth_Load(object d, EventArgs e)
        {
            // In Shell startup mode the exit button is disabled, leaving no way to quit the
            // program from this dialog.
            if (SybeTo.Global.Settings.Setting.cash_settings.startup_type == StartupType.Shell)
            {
                btn_exit.Enabled = false;
            }
            else
            {
                btn_exit.Enabled = true;
            }
            txt_password.Properties.PasswordChar = '●';
        }

        private void newButtonClicked(object d, EventArgs e)
        {
            // The keypad buttons have AllowFocus false, so focus stays in the editor and the
            // character lands at its end regardless of caret position; for example "12" plus key
            // "3" gives "123".
            SimpleButton button = (SimpleButton)d;
            ActiveControl.Text = ActiveControl.Text + button.Text;
        }

        private void btn_backspace_Click(object d, EventArgs e)
        {
            // The guard matters because Remove(-1) on an empty string would throw.
            if (ActiveControl.Text.Length > 0)
            {
                ActiveControl.Text = ActiveControl.Text.Remove(ActiveControl.Text.Length - 1);
            }
        }

        private void txt_login_ButtonClick(object d, ButtonPressedEventArgs e)
        {
            // The editor's side button pulls focus into its own field so that the keypad types
            // into it.
            ActiveControl = txt_login;
            txt_login.Focus();
        }

        private void txt_password_ButtonClick(object d, ButtonPressedEventArgs e)
        {
            ActiveControl = txt_password;
            txt_password.Focus();
        }

        private void btn_login_Click(object d, EventArgs e)
        {
            lbl_error.Visible = false;

            UserAuth user = ps_retail.CheckUser(txt_login.Text, txt_password.Text);

            // Errors are checked before the null test; a null user with no error returns without
            // showing any message.
            if (ps_retail.ErrorNo > 0)
            {
                lbl_error.Text = string.Format(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1081455996 ^ 1081406378), ps_retail.ErrorNo, ps_retail.ErrorDescription);
                lbl_error.Visible = true;
                return;
            }

            if (user == null)
            {
                return;
            }

            SybeTo.Global.Branch.SetUserId(user.id);
            SybeTo.Global.Branch.SetFullName(user.name);
            // Upper-cased before storing, for example "en" becomes "EN"; a null language_code
            // would throw here.
            SybeTo.Global.Branch.SetLanguageCode(user.language_code.ToUpper());

            //Get Translation
            ps_retail.GetTranslation(SybeTo.Global.Branch.GetLanguageCode());
            // A translation failure ends the whole application rather than letting the user retry.
            if (ps_retail.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(ps_retail.ErrorNo, ps_retail.ErrorDescription).ToString(), KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-284048812 ^ -284048424), MessageBoxButtons.OK);
                System.Windows.Forms.Application.Exit();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_exit_Click(object d, EventArgs e)
        {
            var message_yes_no_frm = new frm_message_yes_no(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1502567410 ^ -1502431458)));
            // The answer is read as soon as the form is constructed, so it must already be set
            // when the constructor returns.
            if (message_yes_no_frm.DialogResult == DialogResult.Yes)
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        private void btn_power_Click(object d, EventArgs e)
        {
            var message_yes_no_frm = new frm_message_yes_no(SybeTo.Global.Languages.GetValue(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(2087913007)) ^ -2087785901)));
            if (message_yes_no_frm.DialogResult == DialogResult.Yes)
            {
                // Runs only after a Yes answer and starts the process with no window and no shell
                // execute.
                System.Diagnostics.Process.Start(new ProcessStartInfo(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(32974299)) ^ -32972875), KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603475762))
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Hidden
                });
            }
        }

        private void frm_auth_KeyUp(object d, KeyEventArgs e)
        {
        }

        private void txt_login_Enter(object d, EventArgs e)
        {
            txt_login.SelectAll();
        }

        private void txt_password_Enter(object d, EventArgs e)
        {
            txt_password.SelectAll();
        }

        private void txt_password_KeyPress(object d, KeyPressEventArgs e)
        {
            // Enter (char 13) in the password field triggers the same login path; the null sender
            // and args are never read there.
            if (e.KeyChar == 13)
            {
                btn_login_Click(null, null);
            }
        }

        private void frm_auth_FormClosing(object d, FormClosingEventArgs e)
        {
            // Cancels a close while Alt is the only modifier held, which blocks Alt+F4; the Close
            // call after a successful login is not affected.
            if (ModifierKeys == Keys.Alt || ModifierKeys == Keys.F4)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keypad keys sit on a grid at x 376/445/514 and y 12/81/150; r4c1 sits at y 219 beside
        /// backspace.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_auth));
            EditorButtonImageOptions buttonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject appearance1 = new SerializableAppearanceObject();
            SerializableAppearanceObject appearance2 = new SerializableAppearanceObject();
            SerializableAppearanceObject appearance3 = new SerializableAppearanceObject();
            SerializableAppearanceObject appearance4 = new SerializableAppearanceObject();
            EditorButtonImageOptions buttonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject appearance5 = new SerializableAppearanceObject();
            SerializableAppearanceObject appearance6 = new SerializableAppearanceObject();
            SerializableAppearanceObject appearance7 = new SerializableAppearanceObject();
            SerializableAppearanceObject appearance8 = new SerializableAppearanceObject();
            btn_backspace = new SimpleButton();
            btn_login = new SimpleButton();
            btn_key_r4c1 = new SimpleButton();
            btn_key_r1c3 = new SimpleButton();
            btn_key_r1c2 = new SimpleButton();
            btn_key_r1c1 = new SimpleButton();
            btn_key_r2c3 = new SimpleButton();
            btn_key_r2c2 = new SimpleButton();
            btn_key_r2c1 = new SimpleButton();
            btn_key_r3c3 = new SimpleButton();
            btn_key_r3c2 = new SimpleButton();
            btn_key_r3c1 = new SimpleButton();
            image_collection = new ImageCollection(components);
            btn_power = new SimpleButton();
            btn_exit = new SimpleButton();
            pic_logo = new PictureBox();
            lbl_error = new LabelControl();
            lbl_info = new LabelControl();
            txt_login = new ButtonEdit();
            txt_password = new ButtonEdit();
            ((ISupportInitialize)(image_collection)).BeginInit();
            ((ISupportInitialize)(pic_logo)).BeginInit();
            ((ISupportInitialize)(txt_login.Properties)).BeginInit();
            ((ISupportInitialize)(txt_password.Properties)).BeginInit();
            SuspendLayout();
            // 
            // btn_backspace
            // 
            btn_backspace.AllowFocus = false;
            btn_backspace.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_backspace.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2008220175 ^ -2008181815), 36F, System.Drawing.FontStyle.Bold);
            btn_backspace.Appearance.Options.UseFont = true;
            btn_backspace.ButtonStyle = BorderStyles.HotFlat;
            btn_backspace.Location = new System.Drawing.Point(446, 219);
            btn_backspace.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395782619 ^ -1395915943);
            btn_backspace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_backspace.Size = new System.Drawing.Size(132, 64);
            btn_backspace.TabIndex = 3;
            btn_backspace.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(393205975 >> 5 ^ 12251594);
            btn_backspace.Click += btn_backspace_Click;
            // 
            // btn_login
            // 
            btn_login.AllowFocus = false;
            btn_login.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_login.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1966508442 ^ 1966598050), 18F, System.Drawing.FontStyle.Bold);
            btn_login.Appearance.Options.UseFont = true;
            btn_login.ButtonStyle = BorderStyles.HotFlat;
            btn_login.Location = new System.Drawing.Point(376, 289);
            btn_login.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159398489);
            btn_login.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_login.Size = new System.Drawing.Size(202, 64);
            btn_login.TabIndex = 2;
            btn_login.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(1706192326)) ^ -1706287698);
            btn_login.Click += btn_login_Click;
            // 
            // btn_key_r4c1
            // 
            btn_key_r4c1.AllowFocus = false;
            btn_key_r4c1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r4c1.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2093098034 ^ -2093173258), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r4c1.Appearance.Options.UseFont = true;
            btn_key_r4c1.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r4c1.Location = new System.Drawing.Point(376, 219);
            btn_key_r4c1.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1310155177 ^ 1310125675);
            btn_key_r4c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r4c1.Size = new System.Drawing.Size(64, 64);
            btn_key_r4c1.TabIndex = 5;
            btn_key_r4c1.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-881894809 ^ -881894615);
            // 
            // btn_key_r1c3
            // 
            btn_key_r1c3.AllowFocus = false;
            btn_key_r1c3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r1c3.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(2070739586 ^ 2070779066), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r1c3.Appearance.Options.UseFont = true;
            btn_key_r1c3.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r1c3.Location = new System.Drawing.Point(514, 12);
            btn_key_r1c3.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1658215619 ^ -1658311483);
            btn_key_r1c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r1c3.Size = new System.Drawing.Size(64, 64);
            btn_key_r1c3.TabIndex = 12;
            btn_key_r1c3.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1395926524 ^ -1396028918);
            // 
            // btn_key_r1c2
            // 
            btn_key_r1c2.AllowFocus = false;
            btn_key_r1c2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r1c2.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1444036794)) ^ 1444097666), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r1c2.Appearance.Options.UseFont = true;
            btn_key_r1c2.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r1c2.Location = new System.Drawing.Point(445, 12);
            btn_key_r1c2.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(880379174 ^ 880284978);
            btn_key_r1c2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r1c2.Size = new System.Drawing.Size(64, 64);
            btn_key_r1c2.TabIndex = 13;
            btn_key_r1c2.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(72358723 ^ 72452969);
            // 
            // btn_key_r1c1
            // 
            btn_key_r1c1.AllowFocus = false;
            btn_key_r1c1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r1c1.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-479217182 - -1657644000) ^ 1178350586), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r1c1.Appearance.Options.UseFont = true;
            btn_key_r1c1.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r1c1.Location = new System.Drawing.Point(376, 12);
            btn_key_r1c1.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-469803165)) ^ 469840045);
            btn_key_r1c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r1c1.Size = new System.Drawing.Size(64, 64);
            btn_key_r1c1.TabIndex = 14;
            btn_key_r1c1.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(9775188 ^ 9746450);
            // 
            // btn_key_r2c3
            // 
            btn_key_r2c3.AllowFocus = false;
            btn_key_r2c3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r2c3.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-837549632 ^ -837455880), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r2c3.Appearance.Options.UseFont = true;
            btn_key_r2c3.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r2c3.Location = new System.Drawing.Point(514, 81);
            btn_key_r2c3.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(2087913007)) ^ -2087884387);
            btn_key_r2c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r2c3.Size = new System.Drawing.Size(64, 64);
            btn_key_r2c3.TabIndex = 9;
            btn_key_r2c3.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1914488957 + -1808783347) ^ 105734376);
            // 
            // btn_key_r2c2
            // 
            btn_key_r2c2.AllowFocus = false;
            btn_key_r2c2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r2c2.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1961322644 ^ -1961232044), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r2c2.Appearance.Options.UseFont = true;
            btn_key_r2c2.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r2c2.Location = new System.Drawing.Point(445, 81);
            btn_key_r2c2.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(394984853 ^ 395013629);
            btn_key_r2c2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r2c2.Size = new System.Drawing.Size(64, 64);
            btn_key_r2c2.TabIndex = 10;
            btn_key_r2c2.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2035014935 ^ -2034912617);
            // 
            // btn_key_r2c1
            // 
            btn_key_r2c1.AllowFocus = false;
            btn_key_r2c1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r2c1.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1429525964 ^ 1429584884), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r2c1.Appearance.Options.UseFont = true;
            btn_key_r2c1.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r2c1.Location = new System.Drawing.Point(376, 81);
            btn_key_r2c1.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1185347791 ^ -1185376331);
            btn_key_r2c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r2c1.Size = new System.Drawing.Size(64, 64);
            btn_key_r2c1.TabIndex = 11;
            btn_key_r2c1.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1864206246 ^ -1864167636);
            // 
            // btn_key_r3c3
            // 
            btn_key_r3c3.AllowFocus = false;
            btn_key_r3c3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r3c3.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(365469699 ^ -909175447 ^ -603530414), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r3c3.Appearance.Options.UseFont = true;
            btn_key_r3c3.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r3c3.Location = new System.Drawing.Point(514, 150);
            btn_key_r3c3.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(72358723 ^ 72453081);
            btn_key_r3c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r3c3.Size = new System.Drawing.Size(64, 64);
            btn_key_r3c3.TabIndex = 6;
            btn_key_r3c3.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159240071);
            // 
            // btn_key_r3c2
            // 
            btn_key_r3c2.AllowFocus = false;
            btn_key_r3c2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r3c2.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(854026682 + 681307975) ^ 1535260473), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r3c2.Appearance.Options.UseFont = true;
            btn_key_r3c2.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r3c2.Location = new System.Drawing.Point(445, 150);
            btn_key_r3c2.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-2093098034 ^ -2093200514);
            btn_key_r3c2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r3c2.Size = new System.Drawing.Size(64, 64);
            btn_key_r3c2.TabIndex = 7;
            btn_key_r3c2.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-2131547395 + -1376920342) ^ 786467339);
            // 
            // btn_key_r3c1
            // 
            btn_key_r3c1.AllowFocus = false;
            btn_key_r3c1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_key_r3c1.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1888896202 << 6 ^ -630217800), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_key_r3c1.Appearance.Options.UseFont = true;
            btn_key_r3c1.ButtonStyle = BorderStyles.HotFlat;
            btn_key_r3c1.Location = new System.Drawing.Point(376, 150);
            btn_key_r3c1.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1306808263 ^ -1306910465);
            btn_key_r3c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_key_r3c1.Size = new System.Drawing.Size(64, 64);
            btn_key_r3c1.TabIndex = 8;
            btn_key_r3c1.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-700161702 ^ -700162030);
            // 
            // image_collection
            // 
            image_collection.ImageSize = new System.Drawing.Size(24, 24);
            image_collection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(854026682 + 681307975) ^ 1535333647))));
            image_collection.Images.SetKeyName(0, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1159272377 ^ -1159273459));
            image_collection.Images.SetKeyName(1, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(1568150702 - 2100543571) ^ -532391877));
            image_collection.Images.SetKeyName(2, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-248802700 ^ -248799730));
            image_collection.Images.SetKeyName(3, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(175369804 << 5 ^ 1316864348));
            // 
            // btn_power
            // 
            btn_power.AllowFocus = false;
            btn_power.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_power.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1864206246 ^ -1864204294), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_power.Appearance.Options.UseFont = true;
            btn_power.Appearance.Options.UseTextOptions = true;
            btn_power.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            btn_power.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btn_power.AppearanceHovered.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(800262398 ^ 800264030), 12F, System.Drawing.FontStyle.Underline);
            btn_power.AppearanceHovered.Options.UseFont = true;
            btn_power.AppearanceHovered.Options.UseTextOptions = true;
            btn_power.AppearanceHovered.TextOptions.HAlignment = HorzAlignment.Near;
            btn_power.AppearancePressed.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-480822819 ^ -819324049 ^ 746398994), 12F, System.Drawing.FontStyle.Underline);
            btn_power.AppearancePressed.Options.UseFont = true;
            btn_power.AppearancePressed.Options.UseTextOptions = true;
            btn_power.AppearancePressed.TextOptions.HAlignment = HorzAlignment.Near;
            btn_power.ButtonStyle = BorderStyles.NoBorder;
            btn_power.ImageOptions.ImageIndex = 1;
            btn_power.ImageOptions.ImageList = image_collection;
            btn_power.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btn_power.ImageOptions.ImageToTextIndent = 6;
            btn_power.Location = new System.Drawing.Point(25, 317);
            btn_power.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-847822244 ^ 1402007060 ^ -1628986546);
            btn_power.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_power.Size = new System.Drawing.Size(129, 37);
            btn_power.TabIndex = 15;
            btn_power.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(758675675 + 475303490) ^ 1234113305);
            btn_power.Click += btn_power_Click;
            // 
            // btn_exit
            // 
            btn_exit.AllowFocus = false;
            btn_exit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_exit.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1277299663 + -877014821) ^ 2140652204), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(204));
            btn_exit.Appearance.Options.UseFont = true;
            btn_exit.Appearance.Options.UseTextOptions = true;
            btn_exit.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            btn_exit.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btn_exit.AppearanceHovered.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(142615867 ^ 142615195), 12F, System.Drawing.FontStyle.Underline);
            btn_exit.AppearanceHovered.Options.UseFont = true;
            btn_exit.AppearanceHovered.Options.UseTextOptions = true;
            btn_exit.AppearanceHovered.TextOptions.HAlignment = HorzAlignment.Near;
            btn_exit.AppearancePressed.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-(-1444036794)) ^ 1444038426), 12F, System.Drawing.FontStyle.Underline);
            btn_exit.AppearancePressed.Options.UseFont = true;
            btn_exit.AppearancePressed.Options.UseTextOptions = true;
            btn_exit.AppearancePressed.TextOptions.HAlignment = HorzAlignment.Near;
            btn_exit.ButtonStyle = BorderStyles.NoBorder;
            btn_exit.ImageOptions.ImageIndex = 3;
            btn_exit.ImageOptions.ImageList = image_collection;
            btn_exit.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            btn_exit.ImageOptions.ImageToTextIndent = 6;
            btn_exit.Location = new System.Drawing.Point(231, 321);
            btn_exit.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1260037456 - -309276540) ^ -950763222);
            btn_exit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            btn_exit.Size = new System.Drawing.Size(120, 30);
            btn_exit.TabIndex = 4;
            btn_exit.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1770599143 ^ 1770727161);
            btn_exit.Click += btn_exit_Click;
            // 
            // pic_logo
            // 
            pic_logo.Image = ((System.Drawing.Image)(resources.GetObject(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-130326928 ^ -1535296536 ^ 1547989426))));
            pic_logo.Location = new System.Drawing.Point(25, 22);
            pic_logo.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-190242972 ^ -190117076);
            pic_logo.Size = new System.Drawing.Size(327, 104);
            pic_logo.SizeMode = PictureBoxSizeMode.CenterImage;
            pic_logo.TabIndex = 18;
            pic_logo.TabStop = false;
            // 
            // lbl_error
            // 
            lbl_error.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-240990299 + -1910788260) ^ 2143187105), 10F, System.Drawing.FontStyle.Bold);
            lbl_error.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            lbl_error.Appearance.Options.UseFont = true;
            lbl_error.Appearance.Options.UseForeColor = true;
            lbl_error.Appearance.Options.UseTextOptions = true;
            lbl_error.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lbl_error.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            lbl_error.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            lbl_error.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbl_error.Location = new System.Drawing.Point(25, 128);
            lbl_error.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-1658215619 ^ -1658079385);
            lbl_error.Size = new System.Drawing.Size(326, 45);
            lbl_error.TabIndex = 16;
            lbl_error.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1400534611 ^ 1400398375);
            // 
            // lbl_info
            // 
            lbl_info.Appearance.Options.UseTextOptions = true;
            lbl_info.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            lbl_info.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbl_info.Location = new System.Drawing.Point(25, 271);
            lbl_info.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1355775761 ^ 1355639713);
            lbl_info.Size = new System.Drawing.Size(327, 33);
            lbl_info.TabIndex = 17;
            lbl_info.Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(995282391 ^ 995154179);
            lbl_info.Visible = false;
            // 
            // txt_login
            // 
            txt_login.EditValue = "";
            txt_login.EnterMoveNextControl = true;
            txt_login.Location = new System.Drawing.Point(25, 176);
            txt_login.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1355775761 ^ 1355639371);
            txt_login.Properties.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-871550948 ^ -871548996), 18F);
            txt_login.Properties.Appearance.Options.UseFont = true;
            appearance1.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(unchecked(-1260037456 - -309276540) ^ -950760052), 10F);
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.Options.UseFont = true;
            appearance1.Options.UseForeColor = true;
            txt_login.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1455472782 ^ 1455609340), 70, true, true, true, buttonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), appearance1, appearance2, appearance3, appearance4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            txt_login.Properties.ButtonsStyle = BorderStyles.NoBorder;
            txt_login.Properties.MaxLength = 50;
            txt_login.Size = new System.Drawing.Size(327, 38);
            txt_login.TabIndex = 0;
            txt_login.ButtonClick += txt_login_ButtonClick;
            txt_login.Enter += txt_login_Enter;
            // 
            // txt_password
            // 
            txt_password.EditValue = "";
            txt_password.Location = new System.Drawing.Point(25, 229);
            txt_password.Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-837549632 ^ -837413824);
            txt_password.Properties.Appearance.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(1310155177 ^ 1310156297), 18F);
            txt_password.Properties.Appearance.Options.UseFont = true;
            appearance5.Font = new System.Drawing.Font(KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(196146255 >> 2 ^ 49035955), 10F);
            appearance5.ForeColor = System.Drawing.Color.Black;
            appearance5.Options.UseFont = true;
            appearance5.Options.UseForeColor = true;
            txt_password.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(175369804 << 5 ^ 1316868190), 70, true, true, true, buttonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), appearance5, appearance6, appearance7, appearance8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            txt_password.Properties.ButtonsStyle = BorderStyles.NoBorder;
            txt_password.Properties.MaxLength = 50;
            txt_password.Properties.PasswordChar = '●';
            txt_password.Properties.ButtonClick += txt_password_ButtonClick;
            txt_password.Size = new System.Drawing.Size(327, 38);
            txt_password.TabIndex = 1;
            txt_password.Enter += txt_password_Enter;
            txt_password.KeyPress += txt_password_KeyPress;
            // 
            // frm_auth
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(594, 366);
            Controls.Add(lbl_error);
            Controls.Add(pic_logo);
            Controls.Add(btn_exit);
            Controls.Add(lbl_info);
            Controls.Add(btn_power);
            Controls.Add(txt_password);
            Controls.Add(btn_backspace);
            Controls.Add(btn_login);
            Controls.Add(btn_key_r4c1);
            Controls.Add(btn_key_r1c3);
            Controls.Add(btn_key_r1c2);
            Controls.Add(btn_key_r1c1);
            Controls.Add(btn_key_r2c3);
            Controls.Add(btn_key_r2c2);
            Controls.Add(btn_key_r2c1);
            Controls.Add(btn_key_r3c3);
            Controls.Add(btn_key_r3c2);
            Controls.Add(btn_key_r3c1);
            Controls.Add(txt_login);
            FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            FormBorderStyle = FormBorderStyle.None;
            IconOptions.ShowIcon = false;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-475197244 ^ -475069102);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.IOvjMKAYsD0(-94800373 ^ -94674015);
            TopMost = true;
            FormClosing += frm_auth_FormClosing;
            Load += frm_auth_Load;
            KeyUp += frm_auth_KeyUp;
            ((ISupportInitialize)(image_collection)).EndInit();
            ((ISupportInitialize)(pic_logo)).EndInit();
            ((ISupportInitialize)(txt_login.Properties)).EndInit();
            ((ISupportInitialize)(txt_password.Properties)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Owns image_collection and is released in Dispose.
        /// </summary>
        private IContainer components;
        private SimpleButton btn_backspace;
        private SimpleButton btn_login;
        private SimpleButton btn_key_r4c1;
        private SimpleButton btn_key_r1c3;
        private SimpleButton btn_key_r1c2;
        private SimpleButton btn_key_r1c1;
        private SimpleButton btn_key_r2c3;
        private SimpleButton btn_key_r2c2;
        private SimpleButton btn_key_r2c1;
        private SimpleButton btn_key_r3c3;
        private SimpleButton btn_key_r3c2;
        private SimpleButton btn_key_r3c1;
        private ImageCollection image_collection;
        private SimpleButton btn_power;
        private SimpleButton btn_exit;
        private PictureBox pic_logo;
        private LabelControl lbl_error;
        private LabelControl lbl_info;
        /// <summary>
        /// EnterMoveNextControl sends Enter from the login field on to the password field, which is
        /// next at tab index 1.
        /// </summary>
        private ButtonEdit txt_login;
        private ButtonEdit txt_password;
    }
}
