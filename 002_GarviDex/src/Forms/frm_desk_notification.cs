/*
 * A borderless modal window that shows a status error and offers exit, about and update actions.
 * The constructor fills the label from an Error built from the status code and shows itself
 * modally over the given form, unless the code is 0. On load it asks the update server for the
 * latest application version, then compares the local and web database versions; either check can
 * reveal the update button. Closing is always cancelled, so the exit button, which ends the whole
 * process, is the only way out. Updating asks for confirmation, makes sure the updater executable
 * is present (downloading it if absent) and then launches it.
 */
using DevExpress.XtraEditors;
using GarviDex.Models;
using GarviDex.Models.SYS;
using GarviDex.Persistents.DB;
using GarviDex.Persistents.DbUpdater;
using GarviDex.Global.Settings;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarviDex.Forms
{
    public class frm_desk_notification : XtraForm
    {
        private IContainer components;
        private LabelControl label_version;
        private SimpleButton btn_update;
        private SimpleButton btn_cancel;
        private PictureBox pictureBox1;
        private ImageList imageList1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private SimpleButton btn_about;

        /// <summary>
        /// ShowDialog runs inside the constructor, so the code that creates this form blocks while
        /// the dialog is open. A status of 0 builds the form but never shows it.
        /// </summary>
        public frm_desk_notification(int _desk_status_error, Form frm)
        {
            InitializeComponent();
            if (_desk_status_error == 0)
                return;

            label_version.Text = new Error(_desk_status_error, "").ToString();
            // Load later assigns btn_update.Visible outright in CheckForUpdates, so a button shown
            // here for 4004 can be hidden again when the server version is not newer. CheckDbVer
            // can then only turn it back on.
            btn_update.Visible = _desk_status_error == 4004;
            ShowDialog(frm);
        }

        /// <summary>
        /// CheckDbVer starts only after the update check finishes. CheckForUpdates catches its own
        /// exceptions, so the database check still runs when the download fails.
        /// </summary>
        private async void frm_desk_notification_Load(object sender, EventArgs e)
        {
            try
            {
                await CheckForUpdates();
                CheckDbVer();
            }
            catch { }
        }

        private void frm_desk_notification_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private async Task CheckForUpdates()
        {
            try
            {
                WebClient webClient = new WebClient();
                string url = $"https://updates.example/api2/downloads/GarviDexUpdate.json";
                string jsonRes = await webClient.DownloadStringTaskAsync(Setting.UpdateServerUrl(url));
                // An empty response returns early and leaves the button as it was.
                if (string.IsNullOrWhiteSpace(jsonRes))
                    return;
                WelvobexUpdate welvobexUpdate = Newtonsoft.Json.JsonConvert.DeserializeObject<WelvobexUpdate>(jsonRes);

                var updateTime = false;
                Version currentVersion = new Version(Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                if (welvobexUpdate.ver_.version > currentVersion)
                {
                    updateTime = true;
                }
                btn_update.Visible = updateTime;
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Either persistence error returns false without touching the button. The last entry of
        /// the web list is taken as the newest. For example, local 5 and web [3, 5, 7] give 7 &gt;
        /// 5, so the button appears. Load ignores the returned bool.
        /// </summary>
        private bool CheckDbVer()
        {
            LocalDbPersistent localDbPersistent = new LocalDbPersistent();
            int currentVer = localDbPersistent.GetLocalDbCurrentVersion();
            if (localDbPersistent.ErrorNo > 0)
            {
                Error error = new Error(localDbPersistent.ErrorNo, localDbPersistent.ErrorDescription);
                return false;
            }

            PersistentWeb webDbPersistent = new PersistentWeb();
            int[] verIDs = webDbPersistent.TryGetWebVersion(3);
            if (webDbPersistent.ErrorNo > 0)
            {
                Error error = new Error(webDbPersistent.ErrorNo, webDbPersistent.ErrorDescription);
                return false;
            }
            if (verIDs.Length==0)
                return false;
            var lastVer = verIDs[verIDs.Length - 1];
            if (lastVer > currentVer)
            {
                btn_update.Visible = true;
                return true;
            }
            return false;
        }

        private void button_update_Click(object sender, EventArgs e)
        {
            // Answering No stops here, before any updater lookup or download.
            if (XtraMessageBox.Show("Dasturni yangilash tilga olindi. Ayni damda barcha Welvobex dasturlari yopildi. Vaqt o'tishi bilan kiber va bosh kompyuter o'zlari qaytadan ishga tushadi. Davom etilsinmi?", "Yangilash haqida...", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            string zenvalin_path = "/ZenvaLin.exe";
            // A missing updater that cannot be downloaded has already shown its error, so nothing
            // is launched.
            if (!CheckAndGetUpdater(zenvalin_path))
                return;
            try
            {
                string processName = Assembly.GetExecutingAssembly().GetName().Name;
                Process p = new Process();
                p.StartInfo.FileName = Environment.CurrentDirectory + zenvalin_path;
                p.StartInfo.Arguments = "2 " + processName; // the updater takes <projectId> <processName>; 2 is this cash server
                p.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// An existing file returns true at once. Otherwise the file is downloaded synchronously
        /// into the current directory, which blocks the UI thread. Any failure shows the message
        /// and returns false.
        /// </summary>
        private bool CheckAndGetUpdater(string zenvalin_path)
        {
            bool hasUpdater = System.IO.File.Exists(Environment.CurrentDirectory + "/" + zenvalin_path);
            if (hasUpdater)
                return true;
            try
            {
                System.Net.WebClient webClient = new System.Net.WebClient();
                string url = $"https://updates.example/api/get_file?filename=" + zenvalin_path+ "&company_GUID={company_guid}";
                webClient.DownloadFile(Setting.UpdateServerUrl(url), Environment.CurrentDirectory + zenvalin_path);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message);
                return false;
            }
        }

        private void btn_about_Click(object sender, EventArgs e)
        {
            new frm_about(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The update button and all three pictures start hidden. The Load and FormClosing handlers
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_desk_notification));
            this.label_version = new LabelControl();
            this.btn_update = new SimpleButton();
            this.btn_cancel = new SimpleButton();
            this.imageList1 = new ImageList(this.components);
            this.btn_about = new SimpleButton();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // label_version
            // 
            this.label_version.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.label_version.Appearance.Options.UseFont = true;
            this.label_version.Appearance.Options.UseTextOptions = true;
            this.label_version.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_version.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.label_version.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.label_version.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_version.Location = new Point(12, 112);
            this.label_version.Name = "label_version";
            this.label_version.Size = new Size(476, 240);
            this.label_version.TabIndex = 0;
            this.label_version.Text = "label_version";
            // 
            // btn_update
            // 
            this.btn_update.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_update.Appearance.Font = new Font("Tahoma", 10F);
            this.btn_update.Appearance.Options.UseFont = true;
            this.btn_update.Location = new Point(12, 358);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new Size(90, 30);
            this.btn_update.TabIndex = 3;
            this.btn_update.Text = "Yangilash";
            this.btn_update.Visible = false;
            this.btn_update.Click += new EventHandler(this.button_update_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_cancel.Appearance.Font = new Font("Tahoma", 10F);
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Location = new Point(398, 358);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(90, 30);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "Chiqish";
            this.btn_cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image_0");
            this.imageList1.Images.SetKeyName(1, "image_1");
            this.imageList1.Images.SetKeyName(2, "image_2");
            this.imageList1.Images.SetKeyName(3, "image_3");
            // 
            // btn_about
            // 
            this.btn_about.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_about.Appearance.Font = new Font("Tahoma", 10F);
            this.btn_about.Appearance.Options.UseFont = true;
            this.btn_about.Location = new Point(292, 358);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new Size(100, 30);
            this.btn_about.TabIndex = 2;
            this.btn_about.Text = "Dastur haqida";
            this.btn_about.Click += new EventHandler(this.btn_about_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(301, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(100, 96);
            this.pictureBox3.TabIndex = 14;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(89, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(100, 96);
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(195, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 96);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // frm_desk_notification
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 400);
            this.Controls.Add(this.btn_about);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.label_version);
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_desk_notification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frm_desk_notification";
            this.FormClosing += new FormClosingEventHandler(this.frm_desk_notification_FormClosing);
            this.Load += new EventHandler(this.frm_desk_notification_Load);
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
