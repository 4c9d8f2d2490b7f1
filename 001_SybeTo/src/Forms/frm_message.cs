/*
 * Shows a modal message box with a caption, an image, the message in a read-only memo and an OK
 * button. The constructor itself builds the form and shows it, so creating an instance blocks the
 * caller until OK closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SybeTo.Forms
{
    public class frm_message : XtraForm
    {
        private IContainer components;
        private PictureBox pictureBox;
        private SimpleButton btn_ok;
        private MemoEdit memoEdit;
        private PanelControl panelControl;
        private LabelControl lbl_caption;

        /// <summary>
        /// A null, empty or whitespace-only message returns before InitializeComponent, so nothing
        /// is shown. ShowDialog uses frm as owner, and any exception it throws is discarded.
        /// </summary>
        public frm_message(object msg, XtraForm frm)
        {
            if (msg == null) return;
            
            string msgText = msg.ToString();
            if (string.IsNullOrWhiteSpace(msgText)) return;
            
            InitializeComponent();
            memoEdit.Text = msgText;
            btn_ok.Focus();
            
            try
            {
                ShowDialog(frm);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// The cast to object selects the other overload; without it this call would resolve to
        /// itself.
        /// </summary>
        public frm_message(string message, XtraForm owner) : this((object)message, owner) { }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_message));
            pictureBox = new PictureBox();
            btn_ok = new SimpleButton();
            memoEdit = new MemoEdit();
            panelControl = new PanelControl();
            lbl_caption = new LabelControl();
            ((ISupportInitialize)pictureBox).BeginInit();
            ((ISupportInitialize)memoEdit.Properties).BeginInit();
            ((ISupportInitialize)panelControl).BeginInit();
            panelControl.SuspendLayout();
            SuspendLayout();

            pictureBox.Image = (Image)resources.GetObject("pictureBox.Image");
            pictureBox.Location = new Point(12, 51);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(100, 100);
            pictureBox.TabIndex = 11;
            pictureBox.TabStop = false;

            btn_ok.Appearance.Font = new Font("Tahoma", 18f, FontStyle.Bold, GraphicsUnit.Point, 204);
            btn_ok.Appearance.Options.UseFont = true;
            btn_ok.ButtonStyle = BorderStyles.HotFlat;
            btn_ok.Location = new Point(191, 8);
            btn_ok.Name = "btn_ok";
            btn_ok.ShowToolTips = false;
            btn_ok.Size = new Size(130, 44);
            btn_ok.TabIndex = 0;
            btn_ok.Text = "OK";
            btn_ok.Click += btn_ok_Click;

            memoEdit.EditValue = "";
            memoEdit.Location = new Point(127, 51);
            memoEdit.Name = "memoEdit";
            memoEdit.Properties.Appearance.BackColor = Color.FromArgb(246, 246, 246);
            memoEdit.Properties.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            memoEdit.Properties.Appearance.Options.UseBackColor = true;
            memoEdit.Properties.Appearance.Options.UseFont = true;
            memoEdit.Properties.ReadOnly = true;
            memoEdit.Size = new Size(389, 100);
            memoEdit.TabIndex = 1;

            panelControl.Controls.Add(btn_ok);
            panelControl.Location = new Point(13, 171);
            panelControl.Name = "panelControl";
            panelControl.Size = new Size(503, 59);
            panelControl.TabIndex = 0;

            lbl_caption.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            lbl_caption.Appearance.Font = new Font("Tahoma", 14f, FontStyle.Bold);
            lbl_caption.Appearance.Options.UseFont = true;
            lbl_caption.Appearance.Options.UseTextOptions = true;
            lbl_caption.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lbl_caption.AutoSizeMode = LabelAutoSizeMode.None;
            lbl_caption.LineLocation = LineLocation.Center;
            lbl_caption.Location = new Point(12, 12);
            lbl_caption.Name = "lbl_caption";
            lbl_caption.ShowLineShadow = false;
            lbl_caption.Size = new Size(504, 30);
            lbl_caption.TabIndex = 12;
            lbl_caption.Text = "Message";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(530, 240);
            ControlBox = false;
            Controls.Add(lbl_caption);
            Controls.Add(panelControl);
            Controls.Add(memoEdit);
            Controls.Add(pictureBox);
            FormBorderEffect = FormBorderEffect.Shadow;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_message";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Message";
            ((ISupportInitialize)pictureBox).EndInit();
            ((ISupportInitialize)memoEdit.Properties).EndInit();
            ((ISupportInitialize)panelControl).EndInit();
            panelControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
