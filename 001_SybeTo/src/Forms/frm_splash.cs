using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;

namespace SybeTo.Forms
{
    public class frm_splash : SplashScreen
    {
        private IContainer components;
        private MarqueeProgressBarControl progressBar;
        private LabelControl labelCopyright;
        private LabelControl labelStatus;
        private PictureEdit pictureCompany;
        private PictureEdit pictureLogo;

        public frm_splash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes every command straight to the base class, so no command here changes labelStatus
        /// or the progress bar.
        /// </summary>
        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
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
        /// The controls' settings are applied between BeginInit and EndInit while layout is
        /// suspended, and both pictures are loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_splash));
            progressBar = new MarqueeProgressBarControl();
            labelCopyright = new LabelControl();
            labelStatus = new LabelControl();
            pictureLogo = new PictureEdit();
            pictureCompany = new PictureEdit();
            ((ISupportInitialize)progressBar.Properties).BeginInit();
            ((ISupportInitialize)pictureLogo.Properties).BeginInit();
            ((ISupportInitialize)pictureCompany.Properties).BeginInit();
            SuspendLayout();

            progressBar.EditValue = 0;
            progressBar.Location = new Point(23, 231);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(404, 12);
            progressBar.TabIndex = 5;

            labelCopyright.BorderStyle = BorderStyles.NoBorder;
            labelCopyright.Location = new Point(23, 286);
            labelCopyright.Name = "labelCopyright";
            labelCopyright.Size = new Size(115, 13);
            labelCopyright.TabIndex = 6;
            labelCopyright.Text = "Copyright";

            labelStatus.Location = new Point(23, 206);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(50, 13);
            labelStatus.TabIndex = 7;
            labelStatus.Text = "Starting...";

            pictureLogo.EditValue = resources.GetObject("pictureLogo.EditValue");
            pictureLogo.Location = new Point(12, 12);
            pictureLogo.Name = "pictureLogo";
            pictureLogo.Properties.AllowFocused = false;
            pictureLogo.Properties.Appearance.BackColor = Color.Transparent;
            pictureLogo.Properties.Appearance.Options.UseBackColor = true;
            pictureLogo.Properties.BorderStyle = BorderStyles.NoBorder;
            pictureLogo.Properties.ShowMenu = false;
            pictureLogo.Size = new Size(426, 180);
            pictureLogo.TabIndex = 9;

            pictureCompany.EditValue = resources.GetObject("pictureCompany.EditValue");
            pictureCompany.Location = new Point(278, 266);
            pictureCompany.Name = "pictureCompany";
            pictureCompany.Properties.AllowFocused = false;
            pictureCompany.Properties.Appearance.BackColor = Color.Transparent;
            pictureCompany.Properties.Appearance.Options.UseBackColor = true;
            pictureCompany.Properties.BorderStyle = BorderStyles.NoBorder;
            pictureCompany.Properties.ShowMenu = false;
            pictureCompany.Size = new Size(160, 48);
            pictureCompany.TabIndex = 8;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(450, 320);
            Controls.Add(pictureLogo);
            Controls.Add(pictureCompany);
            Controls.Add(labelStatus);
            Controls.Add(labelCopyright);
            Controls.Add(progressBar);
            Name = "frm_splash";
            Text = "SplashScreen";
            ((ISupportInitialize)progressBar.Properties).EndInit();
            ((ISupportInitialize)pictureLogo.Properties).EndInit();
            ((ISupportInitialize)pictureCompany.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
