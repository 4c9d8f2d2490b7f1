namespace SybeTo.Forms
{
    partial class frm_payment_systems
    {

        #region "Windows Form Designer generated code "


        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lbl_request_for_qr;
        private DevExpress.XtraEditors.TextEdit txt_qr_code;
        private System.Windows.Forms.Timer timer_blink;
        private DevExpress.XtraEditors.LabelControl lbl_request_for_qr_error;
        private System.Windows.Forms.Timer timer_close;
        private System.Windows.Forms.Timer timer_reset;
        private System.Windows.Forms.PictureBox pb_img;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_payment_systems));
			lbl_request_for_qr = new DevExpress.XtraEditors.LabelControl();
			txt_qr_code = new DevExpress.XtraEditors.TextEdit();
			timer_blink = new System.Windows.Forms.Timer(components);
			lbl_request_for_qr_error = new DevExpress.XtraEditors.LabelControl();
			timer_close = new System.Windows.Forms.Timer(components);
			timer_reset = new System.Windows.Forms.Timer(components);
			pb_img = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)panel_bottom).BeginInit();
			((DevExpress.Utils.Layout.XtraLayoutPanelBase)panel_bottom).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)panel_content).BeginInit();
			panel_content.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txt_qr_code.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)pb_img).BeginInit();
			SuspendLayout();
			// 
			// btn_ok
			// 
			btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
			btn_ok.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
			btn_ok.Appearance.ForeColor = System.Drawing.Color.White;
			btn_ok.Appearance.Options.UseBackColor = true;
			btn_ok.Appearance.Options.UseFont = true;
			btn_ok.Appearance.Options.UseForeColor = true;
			btn_ok.AppearanceDisabled.BackColor = System.Drawing.Color.ForestGreen;
			btn_ok.AppearanceDisabled.Options.UseBackColor = true;
			btn_ok.AppearanceHovered.BackColor = System.Drawing.Color.ForestGreen;
			btn_ok.AppearanceHovered.Options.UseBackColor = true;
			btn_ok.AppearancePressed.BackColor = System.Drawing.Color.ForestGreen;
			btn_ok.AppearancePressed.Options.UseBackColor = true;
			btn_ok.Location = new System.Drawing.Point(276, 10);
			// 
			// page_name
			// 
			page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
			page_name.Appearance.Options.UseFont = true;
			page_name.Size = new System.Drawing.Size(584, 50);
			// 
			// panel_bottom
			// 
			panel_bottom.Location = new System.Drawing.Point(0, 288);
			panel_bottom.Size = new System.Drawing.Size(594, 68);
			// 
			// btn_cancel
			// 
			btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
			btn_cancel.Appearance.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
			btn_cancel.Appearance.Options.UseBackColor = true;
			btn_cancel.Appearance.Options.UseFont = true;
			btn_cancel.Appearance.Options.UseForeColor = true;
			btn_cancel.Location = new System.Drawing.Point(440, 10);
			btn_cancel.Click += btn_cancel_Click;
			// 
			// panel_content
			// 
			panel_content.Controls.Add(pb_img);
			panel_content.Controls.Add(lbl_request_for_qr_error);
			panel_content.Controls.Add(txt_qr_code);
			panel_content.Controls.Add(lbl_request_for_qr);
			panel_content.Size = new System.Drawing.Size(594, 238);
			// 
			// lbl_request_for_qr
			// 
			lbl_request_for_qr.Appearance.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			lbl_request_for_qr.Appearance.Options.UseFont = true;
			lbl_request_for_qr.Appearance.Options.UseTextOptions = true;
			lbl_request_for_qr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lbl_request_for_qr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			lbl_request_for_qr.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
			lbl_request_for_qr.Location = new System.Drawing.Point(6, 124);
			lbl_request_for_qr.Name = "lbl_request_for_qr";
			lbl_request_for_qr.ShowLineShadow = false;
			lbl_request_for_qr.Size = new System.Drawing.Size(580, 37);
			lbl_request_for_qr.TabIndex = 3;
			lbl_request_for_qr.Text = "Загрузка";
			// 
			// txt_qr_code
			// 
			txt_qr_code.EditValue = "";
			txt_qr_code.Location = new System.Drawing.Point(96, 86);
			txt_qr_code.Name = "txt_qr_code";
			txt_qr_code.Properties.Appearance.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			txt_qr_code.Properties.Appearance.Options.UseFont = true;
			txt_qr_code.Properties.Appearance.Options.UseTextOptions = true;
			txt_qr_code.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			txt_qr_code.Properties.EditValueChangedDelay = 700;
			txt_qr_code.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			txt_qr_code.Size = new System.Drawing.Size(400, 32);
			txt_qr_code.TabIndex = 0;
			txt_qr_code.EditValueChanged += txt_qr_code_EditValueChanged;
			txt_qr_code.KeyPress += txt_qr_code_KeyPress;
			// 
			// timer_blink
			// 
			timer_blink.Interval = 500;
			timer_blink.Tick += timer_blink_Tick;
			// 
			// lbl_request_for_qr_error
			// 
			lbl_request_for_qr_error.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			lbl_request_for_qr_error.Appearance.Options.UseFont = true;
			lbl_request_for_qr_error.Appearance.Options.UseTextOptions = true;
			lbl_request_for_qr_error.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lbl_request_for_qr_error.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			lbl_request_for_qr_error.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			lbl_request_for_qr_error.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lbl_request_for_qr_error.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
			lbl_request_for_qr_error.Location = new System.Drawing.Point(6, 167);
			lbl_request_for_qr_error.Name = "lbl_request_for_qr_error";
			lbl_request_for_qr_error.ShowLineShadow = false;
			lbl_request_for_qr_error.Size = new System.Drawing.Size(580, 68);
			lbl_request_for_qr_error.TabIndex = 7;
			lbl_request_for_qr_error.Text = "lbl_request_for_qr_error";
			// 
			// timer_close
			// 
			timer_close.Interval = 1;
			timer_close.Tick += timer_close_Tick;
			// 
			// timer_reset
			// 
			timer_reset.Interval = 5000;
			// 
			// pb_img
			// 
			pb_img.Image = (System.Drawing.Image)resources.GetObject("FnXqQkgO4u.Image");
			pb_img.Location = new System.Drawing.Point(96, 4);
			pb_img.Name = "pb_img";
			pb_img.Size = new System.Drawing.Size(400, 75);
			pb_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			pb_img.TabIndex = 9;
			pb_img.TabStop = false;
			// 
			// frm_payment_systems
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(594, 356);
			FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			IconOptions.ShowIcon = false;
			Name = "frm_payment_systems";
			Text = "frm_payment_systems";
			FormClosing += frm_payment_systems_FormClosing;
			Load += frm_payment_systems_Load;
			((System.ComponentModel.ISupportInitialize)panel_bottom).EndInit();
			((DevExpress.Utils.Layout.XtraLayoutPanelBase)panel_bottom).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)panel_content).EndInit();
			panel_content.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)txt_qr_code.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)pb_img).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
