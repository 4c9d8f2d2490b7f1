namespace GarviDex.Forms
{
    partial class frm_setting_select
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
            this.btn_app_setting = new DevExpress.XtraEditors.SimpleButton();
            this.btn_conn_setting = new DevExpress.XtraEditors.SimpleButton();
            this.btn_backup_setting = new DevExpress.XtraEditors.SimpleButton();
            this.btn_about = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btn_app_setting
            // 
            this.btn_app_setting.Location = new System.Drawing.Point(12, 15);
            this.btn_app_setting.Name = "btn_app_setting";
            this.btn_app_setting.Size = new System.Drawing.Size(276, 20);
            this.btn_app_setting.TabIndex = 0;
            this.btn_app_setting.Tag = "1";
            this.btn_app_setting.Text = "Настройки программы";
            this.btn_app_setting.Click += new System.EventHandler(this.choose);
            // 
            // btn_conn_setting
            // 
            this.btn_conn_setting.Location = new System.Drawing.Point(12, 45);
            this.btn_conn_setting.Name = "btn_conn_setting";
            this.btn_conn_setting.Size = new System.Drawing.Size(276, 20);
            this.btn_conn_setting.TabIndex = 1;
            this.btn_conn_setting.Tag = "2";
            this.btn_conn_setting.Text = "Настройки подключения";
            this.btn_conn_setting.Click += new System.EventHandler(this.choose);
            // 
            // btn_backup_setting
            // 
            this.btn_backup_setting.Location = new System.Drawing.Point(12, 75);
            this.btn_backup_setting.Name = "btn_backup_setting";
            this.btn_backup_setting.Size = new System.Drawing.Size(276, 20);
            this.btn_backup_setting.TabIndex = 2;
            this.btn_backup_setting.Tag = "3";
            this.btn_backup_setting.Text = "Резервное копирование";
            this.btn_backup_setting.Click += new System.EventHandler(this.choose);
            // 
            // btn_about
            // 
            this.btn_about.Location = new System.Drawing.Point(12, 105);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new System.Drawing.Size(276, 20);
            this.btn_about.TabIndex = 3;
            this.btn_about.Tag = "4";
            this.btn_about.Text = "О программе";
            this.btn_about.Click += new System.EventHandler(this.choose);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(198, 145);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 28);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "Закрыть";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frm_setting_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 185);
            this.Controls.Add(this.btn_app_setting);
            this.Controls.Add(this.btn_conn_setting);
            this.Controls.Add(this.btn_backup_setting);
            this.Controls.Add(this.btn_about);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_setting_select";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btn_app_setting;
        private DevExpress.XtraEditors.SimpleButton btn_conn_setting;
        private DevExpress.XtraEditors.SimpleButton btn_backup_setting;
        private DevExpress.XtraEditors.SimpleButton btn_about;
        private DevExpress.XtraEditors.SimpleButton btn_close;
    }
}
