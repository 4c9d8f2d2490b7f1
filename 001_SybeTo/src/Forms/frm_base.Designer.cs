namespace SybeTo.Forms
{
    partial class frm_base
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.page_name = new DevExpress.XtraEditors.LabelControl();
            this.panel_content = new DevExpress.XtraEditors.PanelControl();
            this.panel_bottom = new DevExpress.Utils.Layout.StackPanel();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Appearance.Options.UseTextOptions = true;
            this.page_name.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.page_name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.page_name.Dock = System.Windows.Forms.DockStyle.Top;
            this.page_name.Location = new System.Drawing.Point(0, 0);
            this.page_name.Name = "page_name";
            this.page_name.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.page_name.Size = new System.Drawing.Size(600, 50);
            this.page_name.TabIndex = 0;
            // 
            // panel_content
            // 
            this.panel_content.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_content.Location = new System.Drawing.Point(0, 50);
            this.panel_content.Name = "panel_content";
            this.panel_content.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.panel_content.Size = new System.Drawing.Size(600, 282);
            this.panel_content.TabIndex = 1;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btn_cancel);
            this.panel_bottom.Controls.Add(this.btn_ok);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.RightToLeft;
            this.panel_bottom.Location = new System.Drawing.Point(0, 332);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(600, 68);
            this.panel_bottom.TabIndex = 2;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AllowFocus = false;
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_cancel.Location = new System.Drawing.Point(446, 10);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(10);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.ShowToolTips = false;
            this.btn_cancel.Size = new System.Drawing.Size(144, 48);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "CANCEL";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.AllowFocus = false;
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.ForestGreen;
            this.btn_ok.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_ok.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Appearance.Options.UseBackColor = true;
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Appearance.Options.UseForeColor = true;
            this.btn_ok.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_ok.Location = new System.Drawing.Point(282, 10);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(10);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.ShowToolTips = false;
            this.btn_ok.Size = new System.Drawing.Size(144, 48);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            // 
            // frm_base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.page_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_base";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm_base";
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraEditors.LabelControl page_name;
        protected DevExpress.XtraEditors.PanelControl panel_content;
        protected DevExpress.Utils.Layout.StackPanel panel_bottom;
        protected DevExpress.XtraEditors.SimpleButton btn_cancel;
        protected DevExpress.XtraEditors.SimpleButton btn_ok;
    }
}
