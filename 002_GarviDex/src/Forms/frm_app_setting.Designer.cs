namespace GarviDex.Forms
{
    partial class frm_app_setting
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
            this.label_edit_cash_server_id = new DevExpress.XtraEditors.LabelControl();
            this.edit_cash_server_id = new DevExpress.XtraEditors.SpinEdit();
            this.label_edit_tcp_host = new DevExpress.XtraEditors.LabelControl();
            this.edit_tcp_host = new DevExpress.XtraEditors.TextEdit();
            this.label_edit_tcp_port = new DevExpress.XtraEditors.LabelControl();
            this.edit_tcp_port = new DevExpress.XtraEditors.SpinEdit();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_edit_cash_server_id
            // 
            this.label_edit_cash_server_id.Location = new System.Drawing.Point(12, 18);
            this.label_edit_cash_server_id.Name = "label_edit_cash_server_id";
            this.label_edit_cash_server_id.Size = new System.Drawing.Size(150, 13);
            this.label_edit_cash_server_id.TabIndex = 0;
            this.label_edit_cash_server_id.Text = "Код сервера";
            // 
            // edit_cash_server_id
            // 
            this.edit_cash_server_id.Location = new System.Drawing.Point(170, 15);
            this.edit_cash_server_id.Name = "edit_cash_server_id";
            this.edit_cash_server_id.Size = new System.Drawing.Size(242, 20);
            this.edit_cash_server_id.TabIndex = 1;
            this.edit_cash_server_id.Properties.IsFloatValue = false;
            this.edit_cash_server_id.Properties.MaxValue = new decimal(new int[] { 999999999, 0, 0, 0 });
            // 
            // label_edit_tcp_host
            // 
            this.label_edit_tcp_host.Location = new System.Drawing.Point(12, 48);
            this.label_edit_tcp_host.Name = "label_edit_tcp_host";
            this.label_edit_tcp_host.Size = new System.Drawing.Size(150, 13);
            this.label_edit_tcp_host.TabIndex = 2;
            this.label_edit_tcp_host.Text = "TCP хост";
            // 
            // edit_tcp_host
            // 
            this.edit_tcp_host.Location = new System.Drawing.Point(170, 45);
            this.edit_tcp_host.Name = "edit_tcp_host";
            this.edit_tcp_host.Size = new System.Drawing.Size(242, 20);
            this.edit_tcp_host.TabIndex = 3;
            // 
            // label_edit_tcp_port
            // 
            this.label_edit_tcp_port.Location = new System.Drawing.Point(12, 78);
            this.label_edit_tcp_port.Name = "label_edit_tcp_port";
            this.label_edit_tcp_port.Size = new System.Drawing.Size(150, 13);
            this.label_edit_tcp_port.TabIndex = 4;
            this.label_edit_tcp_port.Text = "TCP порт";
            // 
            // edit_tcp_port
            // 
            this.edit_tcp_port.Location = new System.Drawing.Point(170, 75);
            this.edit_tcp_port.Name = "edit_tcp_port";
            this.edit_tcp_port.Size = new System.Drawing.Size(242, 20);
            this.edit_tcp_port.TabIndex = 5;
            this.edit_tcp_port.Properties.IsFloatValue = false;
            this.edit_tcp_port.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.edit_tcp_port.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(226, 115);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 28);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "Сохранить";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(322, 115);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(90, 28);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "Отмена";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // frm_app_setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 155);
            this.Controls.Add(this.label_edit_cash_server_id);
            this.Controls.Add(this.edit_cash_server_id);
            this.Controls.Add(this.label_edit_tcp_host);
            this.Controls.Add(this.edit_tcp_host);
            this.Controls.Add(this.label_edit_tcp_port);
            this.Controls.Add(this.edit_tcp_port);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_app_setting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки программы";
            this.Load += new System.EventHandler(this.frm_app_setting_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl label_edit_cash_server_id;
        private DevExpress.XtraEditors.SpinEdit edit_cash_server_id;
        private DevExpress.XtraEditors.LabelControl label_edit_tcp_host;
        private DevExpress.XtraEditors.TextEdit edit_tcp_host;
        private DevExpress.XtraEditors.LabelControl label_edit_tcp_port;
        private DevExpress.XtraEditors.SpinEdit edit_tcp_port;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
