namespace SybeTo.Forms
{
    public partial class frm_message_yes_no
    {
        private System.Windows.Forms.PictureBox pic_icon;
        private DevExpress.XtraEditors.SimpleButton btn_yes;
        private DevExpress.XtraEditors.MemoEdit mmo_message;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lbl_message;
        private DevExpress.XtraEditors.SimpleButton btn_no;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_message_yes_no));
            this.pic_icon = new System.Windows.Forms.PictureBox();
            this.btn_yes = new DevExpress.XtraEditors.SimpleButton();
            this.mmo_message = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_no = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_message = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmo_message.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_icon
            // 
            this.pic_icon.Image = ((System.Drawing.Image)(resources.GetObject("pic_icon.Image")));
            this.pic_icon.Location = new System.Drawing.Point(12, 51);
            this.pic_icon.Name = "pic_icon";
            this.pic_icon.Size = new System.Drawing.Size(100, 100);
            this.pic_icon.TabIndex = 11;
            this.pic_icon.TabStop = false;
            // 
            // btn_yes
            // 
            this.btn_yes.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_yes.Appearance.Options.UseFont = true;
            this.btn_yes.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_yes.Location = new System.Drawing.Point(204, 8);
            this.btn_yes.Name = "btn_yes";
            this.btn_yes.ShowToolTips = false;
            this.btn_yes.Size = new System.Drawing.Size(131, 44);
            this.btn_yes.TabIndex = 0;
            this.btn_yes.Text = "ใช่";
            this.btn_yes.Click += new System.EventHandler(this.btn_yes_Click);
            // 
            // mmo_message
            // 
            this.mmo_message.EditValue = "";
            this.mmo_message.Location = new System.Drawing.Point(127, 51);
            this.mmo_message.Name = "mmo_message";
            this.mmo_message.Properties.AllowFocused = false;
            this.mmo_message.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mmo_message.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.mmo_message.Properties.Appearance.Options.UseBackColor = true;
            this.mmo_message.Properties.Appearance.Options.UseFont = true;
            this.mmo_message.Properties.ReadOnly = true;
            this.mmo_message.Size = new System.Drawing.Size(389, 100);
            this.mmo_message.TabIndex = 2;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Controls.Add(this.btn_no);
            this.panelControl1.Controls.Add(this.btn_yes);
            this.panelControl1.Location = new System.Drawing.Point(13, 171);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(503, 59);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Location = new System.Drawing.Point(341, 8);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(12, 44);
            this.panelControl2.TabIndex = 2;
            this.panelControl2.Visible = false;
            // 
            // btn_no
            // 
            this.btn_no.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_no.Appearance.Options.UseFont = true;
            this.btn_no.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_no.Location = new System.Drawing.Point(359, 8);
            this.btn_no.Name = "btn_no";
            this.btn_no.ShowToolTips = false;
            this.btn_no.Size = new System.Drawing.Size(131, 44);
            this.btn_no.TabIndex = 1;
            this.btn_no.Text = "ไม่ใช่";
            this.btn_no.Click += new System.EventHandler(this.btn_no_Click);
            // 
            // lbl_message
            // 
            this.lbl_message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_message.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lbl_message.Appearance.Options.UseFont = true;
            this.lbl_message.Appearance.Options.UseTextOptions = true;
            this.lbl_message.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbl_message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_message.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            this.lbl_message.Location = new System.Drawing.Point(12, 12);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.ShowLineShadow = false;
            this.lbl_message.Size = new System.Drawing.Size(504, 30);
            this.lbl_message.TabIndex = 1;
            this.lbl_message.Text = "ท่านต้องการพิมพ์ใบสรุปการขายหรือไม่ ?";
            // 
            // frm_message_yes_no
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 240);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.mmo_message);
            this.Controls.Add(this.pic_icon);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_message_yes_no";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frm_message_yes_no_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_message_yes_no_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pic_icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmo_message.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
