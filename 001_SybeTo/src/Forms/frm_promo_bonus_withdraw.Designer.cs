namespace SybeTo.Forms
{
    partial class frm_promo_bonus_withdraw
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btn_backspace = new DevExpress.XtraEditors.SimpleButton();
            this.btn_clear = new DevExpress.XtraEditors.SimpleButton();
            this.btn_enter = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r4c3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r4c1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_dot = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r1c3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r1c2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r1c1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r2c3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r2c2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r2c1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r3c3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r3c2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_key_r3c1 = new DevExpress.XtraEditors.SimpleButton();
            this.txt_amount = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_amount.Properties)).BeginInit();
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
            this.btn_ok.Location = new System.Drawing.Point(14, 10);
            this.btn_ok.Click += (d, e) => this.btn_ok_Click(d, e);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(322, 50);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 411);
            this.panel_bottom.Size = new System.Drawing.Size(332, 68);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(178, 10);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.txt_amount);
            this.panel_content.Controls.Add(this.btn_backspace);
            this.panel_content.Controls.Add(this.btn_clear);
            this.panel_content.Controls.Add(this.btn_enter);
            this.panel_content.Controls.Add(this.btn_key_r4c3);
            this.panel_content.Controls.Add(this.btn_key_r4c1);
            this.panel_content.Controls.Add(this.btn_dot);
            this.panel_content.Controls.Add(this.btn_key_r1c3);
            this.panel_content.Controls.Add(this.btn_key_r1c2);
            this.panel_content.Controls.Add(this.btn_key_r1c1);
            this.panel_content.Controls.Add(this.btn_key_r2c3);
            this.panel_content.Controls.Add(this.btn_key_r2c2);
            this.panel_content.Controls.Add(this.btn_key_r2c1);
            this.panel_content.Controls.Add(this.btn_key_r3c3);
            this.panel_content.Controls.Add(this.btn_key_r3c2);
            this.panel_content.Controls.Add(this.btn_key_r3c1);
            this.panel_content.Size = new System.Drawing.Size(332, 361);
            // 
            // btn_backspace
            // 
            this.btn_backspace.AllowFocus = false;
            this.btn_backspace.Appearance.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.btn_backspace.Appearance.Options.UseFont = true;
            this.btn_backspace.Appearance.Options.UseTextOptions = true;
            this.btn_backspace.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.btn_backspace.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_backspace.Location = new System.Drawing.Point(238, 70);
            this.btn_backspace.Name = "btn_backspace";
            this.btn_backspace.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_backspace.Size = new System.Drawing.Size(64, 64);
            this.btn_backspace.TabIndex = 13;
            this.btn_backspace.Text = "<";
            this.btn_backspace.Click += (d, e) => this.function_button_Click(d, e);
            // 
            // btn_clear
            // 
            this.btn_clear.AllowFocus = false;
            this.btn_clear.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_clear.Appearance.Options.UseFont = true;
            this.btn_clear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_clear.Location = new System.Drawing.Point(238, 140);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_clear.Size = new System.Drawing.Size(64, 64);
            this.btn_clear.TabIndex = 14;
            this.btn_clear.Text = "C";
            this.btn_clear.Click += (d, e) => this.function_button_Click(d, e);
            // 
            // btn_enter
            // 
            this.btn_enter.AllowFocus = false;
            this.btn_enter.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.btn_enter.Appearance.Options.UseFont = true;
            this.btn_enter.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_enter.Location = new System.Drawing.Point(238, 211);
            this.btn_enter.Name = "btn_enter";
            this.btn_enter.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_enter.Size = new System.Drawing.Size(64, 134);
            this.btn_enter.TabIndex = 15;
            this.btn_enter.Text = "Enter";
            this.btn_enter.Click += (d, e) => this.btn_enter_Click(d, e);
            // 
            // btn_key_r4c3
            // 
            this.btn_key_r4c3.AllowFocus = false;
            this.btn_key_r4c3.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r4c3.Appearance.Options.UseFont = true;
            this.btn_key_r4c3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r4c3.Location = new System.Drawing.Point(168, 281);
            this.btn_key_r4c3.Name = "btn_key_r4c3";
            this.btn_key_r4c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r4c3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r4c3.TabIndex = 12;
            this.btn_key_r4c3.Text = "0";
            // 
            // btn_key_r4c1
            // 
            this.btn_key_r4c1.AllowFocus = false;
            this.btn_key_r4c1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r4c1.Appearance.Options.UseFont = true;
            this.btn_key_r4c1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r4c1.Location = new System.Drawing.Point(28, 280);
            this.btn_key_r4c1.Name = "btn_key_r4c1";
            this.btn_key_r4c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r4c1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r4c1.TabIndex = 10;
            this.btn_key_r4c1.Text = "0";
            // 
            // btn_dot
            // 
            this.btn_dot.AllowFocus = false;
            this.btn_dot.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_dot.Appearance.Options.UseFont = true;
            this.btn_dot.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_dot.Location = new System.Drawing.Point(98, 280);
            this.btn_dot.Name = "btn_dot";
            this.btn_dot.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_dot.Size = new System.Drawing.Size(64, 64);
            this.btn_dot.TabIndex = 11;
            this.btn_dot.Text = ".";
            this.btn_dot.Click += (d, e) => this.function_button_Click(d, e);
            // 
            // btn_key_r1c3
            // 
            this.btn_key_r1c3.AllowFocus = false;
            this.btn_key_r1c3.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r1c3.Appearance.Options.UseFont = true;
            this.btn_key_r1c3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r1c3.Location = new System.Drawing.Point(168, 70);
            this.btn_key_r1c3.Name = "btn_key_r1c3";
            this.btn_key_r1c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r1c3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r1c3.TabIndex = 9;
            this.btn_key_r1c3.Text = "3";
            // 
            // btn_key_r1c2
            // 
            this.btn_key_r1c2.AllowFocus = false;
            this.btn_key_r1c2.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r1c2.Appearance.Options.UseFont = true;
            this.btn_key_r1c2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r1c2.Location = new System.Drawing.Point(98, 70);
            this.btn_key_r1c2.Name = "btn_key_r1c2";
            this.btn_key_r1c2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r1c2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r1c2.TabIndex = 8;
            this.btn_key_r1c2.Text = "2";
            // 
            // btn_key_r1c1
            // 
            this.btn_key_r1c1.AllowFocus = false;
            this.btn_key_r1c1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r1c1.Appearance.Options.UseFont = true;
            this.btn_key_r1c1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r1c1.Location = new System.Drawing.Point(28, 70);
            this.btn_key_r1c1.Name = "btn_key_r1c1";
            this.btn_key_r1c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r1c1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r1c1.TabIndex = 7;
            this.btn_key_r1c1.Text = "1";
            // 
            // btn_key_r2c3
            // 
            this.btn_key_r2c3.AllowFocus = false;
            this.btn_key_r2c3.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r2c3.Appearance.Options.UseFont = true;
            this.btn_key_r2c3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r2c3.Location = new System.Drawing.Point(168, 140);
            this.btn_key_r2c3.Name = "btn_key_r2c3";
            this.btn_key_r2c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r2c3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r2c3.TabIndex = 6;
            this.btn_key_r2c3.Text = "6";
            // 
            // btn_key_r2c2
            // 
            this.btn_key_r2c2.AllowFocus = false;
            this.btn_key_r2c2.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r2c2.Appearance.Options.UseFont = true;
            this.btn_key_r2c2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r2c2.Location = new System.Drawing.Point(98, 140);
            this.btn_key_r2c2.Name = "btn_key_r2c2";
            this.btn_key_r2c2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r2c2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r2c2.TabIndex = 5;
            this.btn_key_r2c2.Text = "5";
            // 
            // btn_key_r2c1
            // 
            this.btn_key_r2c1.AllowFocus = false;
            this.btn_key_r2c1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r2c1.Appearance.Options.UseFont = true;
            this.btn_key_r2c1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r2c1.Location = new System.Drawing.Point(28, 140);
            this.btn_key_r2c1.Name = "btn_key_r2c1";
            this.btn_key_r2c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r2c1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r2c1.TabIndex = 4;
            this.btn_key_r2c1.Text = "4";
            // 
            // btn_key_r3c3
            // 
            this.btn_key_r3c3.AllowFocus = false;
            this.btn_key_r3c3.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r3c3.Appearance.Options.UseFont = true;
            this.btn_key_r3c3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r3c3.Location = new System.Drawing.Point(168, 210);
            this.btn_key_r3c3.Name = "btn_key_r3c3";
            this.btn_key_r3c3.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r3c3.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r3c3.TabIndex = 3;
            this.btn_key_r3c3.Text = "9";
            // 
            // btn_key_r3c2
            // 
            this.btn_key_r3c2.AllowFocus = false;
            this.btn_key_r3c2.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r3c2.Appearance.Options.UseFont = true;
            this.btn_key_r3c2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r3c2.Location = new System.Drawing.Point(98, 210);
            this.btn_key_r3c2.Name = "btn_key_r3c2";
            this.btn_key_r3c2.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r3c2.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r3c2.TabIndex = 2;
            this.btn_key_r3c2.Text = "8";
            // 
            // btn_key_r3c1
            // 
            this.btn_key_r3c1.AllowFocus = false;
            this.btn_key_r3c1.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_key_r3c1.Appearance.Options.UseFont = true;
            this.btn_key_r3c1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_key_r3c1.Location = new System.Drawing.Point(28, 210);
            this.btn_key_r3c1.Name = "btn_key_r3c1";
            this.btn_key_r3c1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_key_r3c1.Size = new System.Drawing.Size(64, 64);
            this.btn_key_r3c1.TabIndex = 1;
            this.btn_key_r3c1.Text = "7";
            // 
            // txt_amount
            // 
            this.txt_amount.EditValue = "0";
            this.txt_amount.Location = new System.Drawing.Point(28, 19);
            this.txt_amount.Name = "txt_amount";
            this.txt_amount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txt_amount.Properties.Appearance.Options.UseFont = true;
            this.txt_amount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", 30, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txt_amount.Properties.Mask.EditMask = "c2";
            this.txt_amount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_amount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_amount.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txt_amount.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.txt_amount.Properties.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.txt_amount.Size = new System.Drawing.Size(274, 38);
            this.txt_amount.TabIndex = 0;
            this.txt_amount.ButtonClick += (d, e) => this.txt_amount_ButtonClick(d, e);
            this.txt_amount.KeyUp += (d, e) => this.txt_amount_KeyUp(d, e);
            // 
            // frm_promo_bonus_withdraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 479);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_promo_bonus_withdraw";
            this.KeyUp += (d, e) => this.frm_KeyUp(d, e);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_amount.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
