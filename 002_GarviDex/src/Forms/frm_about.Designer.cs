namespace GarviDex.Forms
{
    partial class frm_about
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
            this.label_lbl_version = new DevExpress.XtraEditors.LabelControl();
            this.lbl_version = new DevExpress.XtraEditors.LabelControl();
            this.label_lbl_serial = new DevExpress.XtraEditors.LabelControl();
            this.lbl_serial = new DevExpress.XtraEditors.LabelControl();
            this.lbl_copy = new DevExpress.XtraEditors.LabelControl();
            this.btn_copy = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_lbl_version
            // 
            this.label_lbl_version.Location = new System.Drawing.Point(12, 18);
            this.label_lbl_version.Name = "label_lbl_version";
            this.label_lbl_version.Size = new System.Drawing.Size(150, 13);
            this.label_lbl_version.TabIndex = 0;
            this.label_lbl_version.Text = "Версия";
            // 
            // lbl_version
            // 
            this.lbl_version.Location = new System.Drawing.Point(170, 15);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(242, 20);
            this.lbl_version.TabIndex = 1;
            // 
            // label_lbl_serial
            // 
            this.label_lbl_serial.Location = new System.Drawing.Point(12, 48);
            this.label_lbl_serial.Name = "label_lbl_serial";
            this.label_lbl_serial.Size = new System.Drawing.Size(150, 13);
            this.label_lbl_serial.TabIndex = 2;
            this.label_lbl_serial.Text = "Серийный номер";
            // 
            // lbl_serial
            // 
            this.lbl_serial.Location = new System.Drawing.Point(170, 45);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Size = new System.Drawing.Size(242, 20);
            this.lbl_serial.TabIndex = 3;
            // 
            // lbl_copy
            // 
            this.lbl_copy.Location = new System.Drawing.Point(12, 75);
            this.lbl_copy.Name = "lbl_copy";
            this.lbl_copy.Size = new System.Drawing.Size(400, 20);
            this.lbl_copy.TabIndex = 4;
            // 
            // btn_copy
            // 
            this.btn_copy.Location = new System.Drawing.Point(226, 115);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(90, 28);
            this.btn_copy.TabIndex = 5;
            this.btn_copy.Text = "Копировать";
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(322, 115);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 28);
            this.btn_close.TabIndex = 6;
            this.btn_close.Text = "Закрыть";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frm_about
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 155);
            this.Controls.Add(this.label_lbl_version);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.label_lbl_serial);
            this.Controls.Add(this.lbl_serial);
            this.Controls.Add(this.lbl_copy);
            this.Controls.Add(this.btn_copy);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_about";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "О программе";
            this.Load += new System.EventHandler(this.frm_about_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl label_lbl_version;
        private DevExpress.XtraEditors.LabelControl lbl_version;
        private DevExpress.XtraEditors.LabelControl label_lbl_serial;
        private DevExpress.XtraEditors.LabelControl lbl_serial;
        private DevExpress.XtraEditors.LabelControl lbl_copy;
        private DevExpress.XtraEditors.SimpleButton btn_copy;
        private DevExpress.XtraEditors.SimpleButton btn_close;
    }
}
