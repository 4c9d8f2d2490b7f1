namespace SybeTo.Forms.Main {
    partial class frm_about {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_about));
            this.lbl_copy = new DevExpress.XtraEditors.LabelControl();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_serial = new DevExpress.XtraEditors.LabelControl();
            this.lnk_more = new System.Windows.Forms.LinkLabel();
            this.btn_copy = new DevExpress.XtraEditors.LabelControl();
            this.lbl_web = new DevExpress.XtraEditors.LabelControl();
            this.tlp_version = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_title = new DevExpress.XtraEditors.LabelControl();
            this.lbl_version = new DevExpress.XtraEditors.LabelControl();
            this.logo_picture = new System.Windows.Forms.PictureBox();
            this.tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_btn = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_version.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo_picture)).BeginInit();
            this.tlp_main.SuspendLayout();
            this.tlp_btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_copy
            // 
            this.lbl_copy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_copy.Appearance.Options.UseFont = true;
            this.lbl_copy.Appearance.Options.UseTextOptions = true;
            this.lbl_copy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_copy.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_copy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_copy.Location = new System.Drawing.Point(158, 3);
            this.lbl_copy.Name = "lbl_copy";
            this.lbl_copy.Size = new System.Drawing.Size(45, 21);
            this.lbl_copy.TabIndex = 1;
            this.lbl_copy.Text = "2020";
            // 
            // btn_close
            // 
            this.btn_close.AllowFocus = false;
            this.btn_close.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_close.Location = new System.Drawing.Point(214, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(131, 44);
            this.btn_close.TabIndex = 0;
            this.btn_close.Text = "Image #000008.png";
            this.btn_close.Click += new System.EventHandler(this.Btn_close_Click);
            // 
            // lbl_serial
            // 
            this.lbl_serial.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_serial.Appearance.Options.UseFont = true;
            this.lbl_serial.Appearance.Options.UseTextOptions = true;
            this.lbl_serial.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_serial.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_serial.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_serial.Location = new System.Drawing.Point(158, 43);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lbl_serial.Size = new System.Drawing.Size(335, 24);
            this.lbl_serial.TabIndex = 3;
            this.lbl_serial.Text = "DEMO-SERIAL-0000";
            // 
            // lnk_more
            // 
            this.lnk_more.AutoSize = true;
            this.lnk_more.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lnk_more.Location = new System.Drawing.Point(158, 80);
            this.lnk_more.Name = "lnk_more";
            this.lnk_more.Size = new System.Drawing.Size(107, 21);
            this.lnk_more.TabIndex = 6;
            this.lnk_more.TabStop = true;
            this.lnk_more.Text = "www.vendor.example";
            this.lnk_more.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Lnk_more_LinkClicked);
            // 
            // btn_copy
            // 
            this.btn_copy.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_copy.Appearance.Options.UseFont = true;
            this.btn_copy.Appearance.Options.UseTextOptions = true;
            this.btn_copy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btn_copy.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btn_copy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btn_copy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_copy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_copy.ImageOptions.Image")));
            this.btn_copy.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.btn_copy.Location = new System.Drawing.Point(499, 43);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(24, 24);
            this.btn_copy.TabIndex = 4;
            this.btn_copy.Click += new System.EventHandler(this.Btn_copy_Click);
            // 
            // lbl_web
            // 
            this.lbl_web.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_web.Appearance.Options.UseFont = true;
            this.lbl_web.Appearance.Options.UseTextOptions = true;
            this.lbl_web.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_web.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_web.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_web.Location = new System.Drawing.Point(3, 83);
            this.lbl_web.Name = "lbl_web";
            this.lbl_web.Size = new System.Drawing.Size(149, 21);
            this.lbl_web.TabIndex = 5;
            this.lbl_web.Text = "Website Bashorati";
            // 
            // tlp_version
            // 
            this.tlp_version.ColumnCount = 3;
            this.tlp_version.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_version.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_version.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlp_version.Controls.Add(this.lbl_title, 0, 0);
            this.tlp_version.Controls.Add(this.btn_copy, 2, 1);
            this.tlp_version.Controls.Add(this.lbl_version, 0, 1);
            this.tlp_version.Controls.Add(this.lbl_web, 0, 2);
            this.tlp_version.Controls.Add(this.lbl_copy, 1, 0);
            this.tlp_version.Controls.Add(this.lbl_serial, 1, 1);
            this.tlp_version.Controls.Add(this.lnk_more, 1, 2);
            this.tlp_version.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_version.Location = new System.Drawing.Point(10, 120);
            this.tlp_version.Name = "tlp_version";
            this.tlp_version.RowCount = 3;
            this.tlp_version.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_version.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_version.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_version.Size = new System.Drawing.Size(560, 125);
            this.tlp_version.TabIndex = 1;
            // 
            // lbl_title
            // 
            this.lbl_title.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_title.Appearance.Options.UseFont = true;
            this.lbl_title.Appearance.Options.UseTextOptions = true;
            this.lbl_title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_title.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_title.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_title.Location = new System.Drawing.Point(3, 3);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(60, 21);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "2.0.1-8.1";
            // 
            // lbl_version
            // 
            this.lbl_version.AccessibleDescription = "";
            this.lbl_version.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbl_version.Appearance.Options.UseFont = true;
            this.lbl_version.Appearance.Options.UseTextOptions = true;
            this.lbl_version.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_version.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbl_version.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lbl_version.Location = new System.Drawing.Point(3, 43);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lbl_version.Size = new System.Drawing.Size(70, 24);
            this.lbl_version.TabIndex = 2;
            this.lbl_version.Text = "Seriya raqam";
            // 
            // logo_picture
            // 
            this.logo_picture.Image = ((System.Drawing.Image)(resources.GetObject("logo_picture.Image")));
            this.logo_picture.Location = new System.Drawing.Point(129, 3);
            this.logo_picture.Name = "logo_picture";
            this.logo_picture.Size = new System.Drawing.Size(300, 94);
            this.logo_picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logo_picture.TabIndex = 11;
            this.logo_picture.TabStop = false;
            // 
            // tlp_main
            // 
            this.tlp_main.ColumnCount = 3;
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tlp_main.Controls.Add(this.logo_picture, 1, 0);
            this.tlp_main.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_main.Location = new System.Drawing.Point(10, 5);
            this.tlp_main.Name = "tlp_main";
            this.tlp_main.RowCount = 1;
            this.tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_main.Size = new System.Drawing.Size(560, 115);
            this.tlp_main.TabIndex = 0;
            // 
            // tlp_btn
            // 
            this.tlp_btn.ColumnCount = 3;
            this.tlp_btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlp_btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tlp_btn.Controls.Add(this.btn_close, 1, 0);
            this.tlp_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlp_btn.Location = new System.Drawing.Point(10, 245);
            this.tlp_btn.Name = "tlp_btn";
            this.tlp_btn.RowCount = 1;
            this.tlp_btn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_btn.Size = new System.Drawing.Size(560, 50);
            this.tlp_btn.TabIndex = 2;
            // 
            // frm_about
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 300);
            this.ControlBox = false;
            this.Controls.Add(this.tlp_version);
            this.Controls.Add(this.tlp_btn);
            this.Controls.Add(this.tlp_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_about";
            this.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Welvobex";
            this.Load += new System.EventHandler(this.Frm_about_Load);
            this.Shown += new System.EventHandler(this.Frm_about_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_about_KeyUp);
            this.tlp_version.ResumeLayout(false);
            this.tlp_version.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo_picture)).EndInit();
            this.tlp_main.ResumeLayout(false);
            this.tlp_btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_copy;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        private System.Windows.Forms.PictureBox logo_picture;
        private DevExpress.XtraEditors.LabelControl lbl_serial;
        private System.Windows.Forms.LinkLabel lnk_more;
        private DevExpress.XtraEditors.LabelControl btn_copy;
        private DevExpress.XtraEditors.LabelControl lbl_web;
        private System.Windows.Forms.TableLayoutPanel tlp_version;
        private DevExpress.XtraEditors.LabelControl lbl_title;
        private DevExpress.XtraEditors.LabelControl lbl_version;
        private System.Windows.Forms.TableLayoutPanel tlp_main;
        private System.Windows.Forms.TableLayoutPanel tlp_btn;
    }
}
