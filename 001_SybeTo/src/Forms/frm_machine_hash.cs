/*
 * Shows a machine hash passed in by the caller, centered in a read-only text box on a borderless,
 * topmost dialog. Closing the dialog, whether by its button or any other way, exits the whole
 * application through the FormClosed handler.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;

namespace SybeTo.Forms
{
    public class frm_machine_hash : DevExpress.XtraEditors.XtraForm
    {
        public frm_machine_hash(string _machine_hash)
        {
            // Must run before the text is set, because it creates txt_machine_hash and fills it
            // with a placeholder value that the next lines replace.
            InitializeComponent();
            machine_hash = _machine_hash;
            txt_machine_hash.Text = machine_hash;
        }

        private void btn_close_Click(object sender, EventArgs e) { Close(); }

        private void frm_machine_hash_FormClosed(object sender, FormClosedEventArgs e) { Application.Exit(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_machine_hash));
            txt_machine_hash = new TextEdit();
            btn_close = new SimpleButton();
            lbl_title = new LabelControl();
            pic_logo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)txt_machine_hash.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_logo).BeginInit();
            SuspendLayout();
            // 
            // txt_machine_hash
            // 
            txt_machine_hash.EditValue = "EDIT_VALUE";
            txt_machine_hash.Location = new System.Drawing.Point(10, 135);
            txt_machine_hash.Name = "txt_machine_hash";
            txt_machine_hash.Properties.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 16f);
            txt_machine_hash.Properties.Appearance.Options.UseFont = true;
            txt_machine_hash.Properties.Appearance.Options.UseTextOptions = true;
            txt_machine_hash.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            txt_machine_hash.Properties.ReadOnly = true;
            txt_machine_hash.Size = new System.Drawing.Size(418, 32);
            txt_machine_hash.TabIndex = 0;
            // 
            // btn_close
            // 
            btn_close.AllowFocus = false;
            btn_close.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)204);
            btn_close.Appearance.Options.UseFont = true;
            btn_close.ButtonStyle = BorderStyles.HotFlat;
            btn_close.Location = new System.Drawing.Point(163, 184);
            btn_close.Name = "btn_close";
            btn_close.ShowFocusRectangle = DefaultBoolean.False;
            btn_close.Size = new System.Drawing.Size(113, 36);
            btn_close.TabIndex = 7;
            btn_close.Text = "BUTTON_TEXT";
            btn_close.Click += new EventHandler(btn_close_Click);
            // 
            // lbl_title
            // 
            lbl_title.Appearance.Font = new System.Drawing.Font("FONT_FAMILY", 12f, System.Drawing.FontStyle.Bold);
            lbl_title.Appearance.Options.UseFont = true;
            lbl_title.LineLocation = LineLocation.Bottom;
            lbl_title.Location = new System.Drawing.Point(159, 108);
            lbl_title.Name = "lbl_title";
            lbl_title.ShowLineShadow = false;
            lbl_title.Size = new System.Drawing.Size(121, 21);
            lbl_title.TabIndex = 8;
            lbl_title.Text = "LABEL_TEXT";
            // 
            // pic_logo
            // 
            pic_logo.BackColor = System.Drawing.Color.Transparent;
            pic_logo.BackgroundImageLayout = ImageLayout.Center;
            pic_logo.Image = (System.Drawing.Image)resources.GetObject("pic_logo.Image");
            pic_logo.Location = new System.Drawing.Point(59, -2);
            pic_logo.Name = "pic_logo";
            pic_logo.Size = new System.Drawing.Size(319, 106);
            pic_logo.SizeMode = PictureBoxSizeMode.CenterImage;
            pic_logo.TabIndex = 34;
            pic_logo.TabStop = false;
            // 
            // frm_machine_hash
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(441, 234);
            Controls.Add(pic_logo);
            Controls.Add(lbl_title);
            Controls.Add(btn_close);
            Controls.Add(txt_machine_hash);
            FormBorderEffect = FormBorderEffect.Glow;
            FormBorderStyle = FormBorderStyle.None;
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_machine_hash";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            FormClosed += new FormClosedEventHandler(frm_machine_hash_FormClosed);
            ((System.ComponentModel.ISupportInitialize)txt_machine_hash.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_logo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #region Declaration
        
        string machine_hash;

        private System.ComponentModel.IContainer components = null;
        private TextEdit txt_machine_hash;
        private SimpleButton btn_close;
        private LabelControl lbl_title;
        private PictureBox pic_logo;
        
        #endregion
    }
}
