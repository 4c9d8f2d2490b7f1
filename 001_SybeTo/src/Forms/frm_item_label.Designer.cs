namespace SybeTo.Forms
{
    partial class frm_item_label
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_item_label));
            this.label_info = new DevExpress.XtraEditors.LabelControl();
            this.edit_token = new DevExpress.XtraEditors.TextEdit();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label_desc = new DevExpress.XtraEditors.LabelControl();
            this.Timer_confirm = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_token.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_ok.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Appearance.Options.UseBackColor = true;
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Appearance.Options.UseForeColor = true;
            this.btn_ok.AppearanceDisabled.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_ok.AppearanceHovered.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearanceHovered.Options.UseBackColor = true;
            this.btn_ok.AppearancePressed.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.AppearancePressed.Options.UseBackColor = true;
            this.btn_ok.Location = new System.Drawing.Point(276, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(584, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 288);
            this.panel_bottom.Size = new System.Drawing.Size(594, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(440, 10);
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.label_info);
            this.panel_content.Controls.Add(this.edit_token);
            this.panel_content.Controls.Add(this.pictureBox1);
            this.panel_content.Controls.Add(this.label_desc);
            this.panel_content.Size = new System.Drawing.Size(594, 238);
            // 
            // label_info
            // 
            this.label_info.Appearance.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_info.Appearance.Options.UseFont = true;
            this.label_info.Appearance.Options.UseTextOptions = true;
            this.label_info.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.label_info.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.label_info.Location = new System.Drawing.Point(6, 124);
            this.label_info.Name = "label_info";
            this.label_info.ShowLineShadow = false;
            this.label_info.Size = new System.Drawing.Size(580, 37);
            this.label_info.TabIndex = 3;
            this.label_info.Text = "label_info";
            // 
            // edit_token
            // 
            this.edit_token.EditValue = "";
            this.edit_token.Location = new System.Drawing.Point(96, 86);
            this.edit_token.Name = "edit_token";
            this.edit_token.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edit_token.Properties.Appearance.Options.UseFont = true;
            this.edit_token.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_token.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.edit_token.Properties.EditValueChangedDelay = 700;
            this.edit_token.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.edit_token.Size = new System.Drawing.Size(400, 32);
            this.edit_token.TabIndex = 0;
            this.edit_token.EditValueChanged += new System.EventHandler(this.edit_token_EditValueChanged);
            this.edit_token.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edit_token_KeyPress);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label_desc
            // 
            this.label_desc.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_desc.Appearance.Options.UseFont = true;
            this.label_desc.Appearance.Options.UseTextOptions = true;
            this.label_desc.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label_desc.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.label_desc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.label_desc.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.label_desc.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.label_desc.Location = new System.Drawing.Point(6, 167);
            this.label_desc.Name = "label_desc";
            this.label_desc.ShowLineShadow = false;
            this.label_desc.Size = new System.Drawing.Size(580, 68);
            this.label_desc.TabIndex = 7;
            this.label_desc.Text = "label_desc";
            // 
            // Timer_confirm
            // 
            this.Timer_confirm.Interval = 1;
            this.Timer_confirm.Tick += new System.EventHandler(this.Timer_confirm_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(96, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // frm_item_label
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 356);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_item_label";
            this.Text = "frm_item_label";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_item_label_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_item_label_FormClosed);
            this.Load += new System.EventHandler(this.frm_item_label_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edit_token.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl label_info;
        public DevExpress.XtraEditors.TextEdit edit_token;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl label_desc;
        private System.Windows.Forms.Timer Timer_confirm;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
