namespace GarviDex.Forms
{
    partial class frm_backup_settings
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
            this.label_edit_path = new DevExpress.XtraEditors.LabelControl();
            this.edit_path = new DevExpress.XtraEditors.ButtonEdit();
            this.label_edit_timespan_interval = new DevExpress.XtraEditors.LabelControl();
            this.edit_timespan_interval = new DevExpress.XtraEditors.TimeSpanEdit();
            this.label_toggle_auto_backup = new DevExpress.XtraEditors.LabelControl();
            this.toggle_auto_backup = new DevExpress.XtraEditors.ToggleSwitch();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_edit_path
            // 
            this.label_edit_path.Location = new System.Drawing.Point(12, 18);
            this.label_edit_path.Name = "label_edit_path";
            this.label_edit_path.Size = new System.Drawing.Size(150, 13);
            this.label_edit_path.TabIndex = 0;
            this.label_edit_path.Text = "Папка";
            // 
            // edit_path
            // 
            this.edit_path.Location = new System.Drawing.Point(170, 15);
            this.edit_path.Name = "edit_path";
            this.edit_path.Size = new System.Drawing.Size(242, 20);
            this.edit_path.TabIndex = 1;
            this.edit_path.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.edit_path.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_path_ButtonClick);
            // 
            // label_edit_timespan_interval
            // 
            this.label_edit_timespan_interval.Location = new System.Drawing.Point(12, 48);
            this.label_edit_timespan_interval.Name = "label_edit_timespan_interval";
            this.label_edit_timespan_interval.Size = new System.Drawing.Size(150, 13);
            this.label_edit_timespan_interval.TabIndex = 2;
            this.label_edit_timespan_interval.Text = "Интервал";
            // 
            // edit_timespan_interval
            // 
            this.edit_timespan_interval.Location = new System.Drawing.Point(170, 45);
            this.edit_timespan_interval.Name = "edit_timespan_interval";
            this.edit_timespan_interval.Size = new System.Drawing.Size(242, 20);
            this.edit_timespan_interval.TabIndex = 3;
            // 
            // label_toggle_auto_backup
            // 
            this.label_toggle_auto_backup.Location = new System.Drawing.Point(12, 78);
            this.label_toggle_auto_backup.Name = "label_toggle_auto_backup";
            this.label_toggle_auto_backup.Size = new System.Drawing.Size(150, 13);
            this.label_toggle_auto_backup.TabIndex = 4;
            this.label_toggle_auto_backup.Text = "Автоматически";
            // 
            // toggle_auto_backup
            // 
            this.toggle_auto_backup.Location = new System.Drawing.Point(170, 75);
            this.toggle_auto_backup.Name = "toggle_auto_backup";
            this.toggle_auto_backup.Size = new System.Drawing.Size(242, 20);
            this.toggle_auto_backup.TabIndex = 5;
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
            // frm_backup_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 155);
            this.Controls.Add(this.label_edit_path);
            this.Controls.Add(this.edit_path);
            this.Controls.Add(this.label_edit_timespan_interval);
            this.Controls.Add(this.edit_timespan_interval);
            this.Controls.Add(this.label_toggle_auto_backup);
            this.Controls.Add(this.toggle_auto_backup);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_backup_settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Резервное копирование";
            this.Load += new System.EventHandler(this.frm_backup_settings_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl label_edit_path;
        private DevExpress.XtraEditors.ButtonEdit edit_path;
        private DevExpress.XtraEditors.LabelControl label_edit_timespan_interval;
        private DevExpress.XtraEditors.TimeSpanEdit edit_timespan_interval;
        private DevExpress.XtraEditors.LabelControl label_toggle_auto_backup;
        private DevExpress.XtraEditors.ToggleSwitch toggle_auto_backup;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
    }
}
