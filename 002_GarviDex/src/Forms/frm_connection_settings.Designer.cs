namespace GarviDex.Forms
{
    partial class frm_connection_settings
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
            this.edit_api_user_name = new DevExpress.XtraEditors.TextEdit();
            this.label_api_user_name = new DevExpress.XtraEditors.LabelControl();
            this.edit_api_password = new DevExpress.XtraEditors.TextEdit();
            this.label_api_password = new DevExpress.XtraEditors.LabelControl();
            this.label_api_base_url = new DevExpress.XtraEditors.LabelControl();
            this.edit_api_base_url = new DevExpress.XtraEditors.TextEdit();
            this.group_api_settings = new DevExpress.XtraEditors.GroupControl();
            this.label_api_tested = new DevExpress.XtraEditors.LabelControl();
            this.label_api_token = new DevExpress.XtraEditors.LabelControl();
            this.edit_api_token = new DevExpress.XtraEditors.TextEdit();
            this.btn_api_test_conn = new DevExpress.XtraEditors.SimpleButton();
            this.label_api_timeout = new DevExpress.XtraEditors.LabelControl();
            this.edit_spin_api_timeout = new DevExpress.XtraEditors.SpinEdit();
            this.label_api_login = new DevExpress.XtraEditors.LabelControl();
            this.edit_api_login = new DevExpress.XtraEditors.TextEdit();
            this.group_local_settings = new DevExpress.XtraEditors.GroupControl();
            this.label_local_db_tested = new DevExpress.XtraEditors.LabelControl();
            this.btn_local_test_conn = new DevExpress.XtraEditors.SimpleButton();
            this.label_local_timeout = new DevExpress.XtraEditors.LabelControl();
            this.edit_spin_local_timeout = new DevExpress.XtraEditors.SpinEdit();
            this.edit_btn_local_database = new DevExpress.XtraEditors.ButtonEdit();
            this.label_local_database = new DevExpress.XtraEditors.LabelControl();
            this.label_local_user_id = new DevExpress.XtraEditors.LabelControl();
            this.edit_local_password = new DevExpress.XtraEditors.TextEdit();
            this.label_local_port = new DevExpress.XtraEditors.LabelControl();
            this.label_local_password = new DevExpress.XtraEditors.LabelControl();
            this.edit_local_port = new DevExpress.XtraEditors.TextEdit();
            this.edit_local_user_id = new DevExpress.XtraEditors.TextEdit();
            this.label_local_data_source = new DevExpress.XtraEditors.LabelControl();
            this.edit_local_data_source = new DevExpress.XtraEditors.TextEdit();
            this.btn_restore = new DevExpress.XtraEditors.SimpleButton();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label_saved = new DevExpress.XtraEditors.LabelControl();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.panel_save = new DevExpress.XtraEditors.PanelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_user_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_base_url.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_api_settings)).BeginInit();
            this.group_api_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_token.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_spin_api_timeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_login.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_local_settings)).BeginInit();
            this.group_local_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_spin_local_timeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_btn_local_database.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_user_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_data_source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_save)).BeginInit();
            this.panel_save.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_api_user_name
            // 
            this.edit_api_user_name.EditValue = "";
            this.edit_api_user_name.Location = new System.Drawing.Point(14, 133);
            this.edit_api_user_name.Name = "edit_api_user_name";
            this.edit_api_user_name.Properties.MaxLength = 15;
            this.edit_api_user_name.Size = new System.Drawing.Size(100, 20);
            this.edit_api_user_name.TabIndex = 3;
            // 
            // label_api_user_name
            // 
            this.label_api_user_name.Location = new System.Drawing.Point(14, 114);
            this.label_api_user_name.Name = "label_api_user_name";
            this.label_api_user_name.Size = new System.Drawing.Size(57, 13);
            this.label_api_user_name.TabIndex = 2;
            this.label_api_user_name.Text = "";
            // 
            // edit_api_password
            // 
            this.edit_api_password.EditValue = "";
            this.edit_api_password.Location = new System.Drawing.Point(120, 133);
            this.edit_api_password.Name = "edit_api_password";
            this.edit_api_password.Properties.MaxLength = 32;
            this.edit_api_password.Properties.PasswordChar = '●';
            this.edit_api_password.Size = new System.Drawing.Size(100, 20);
            this.edit_api_password.TabIndex = 5;
            // 
            // label_api_password
            // 
            this.label_api_password.Location = new System.Drawing.Point(120, 114);
            this.label_api_password.Name = "label_api_password";
            this.label_api_password.Size = new System.Drawing.Size(52, 13);
            this.label_api_password.TabIndex = 4;
            this.label_api_password.Text = "";
            // 
            // label_api_base_url
            // 
            this.label_api_base_url.Location = new System.Drawing.Point(14, 23);
            this.label_api_base_url.Name = "label_api_base_url";
            this.label_api_base_url.Size = new System.Drawing.Size(45, 13);
            this.label_api_base_url.TabIndex = 0;
            this.label_api_base_url.Text = "";
            // 
            // edit_api_base_url
            // 
            this.edit_api_base_url.EditValue = "";
            this.edit_api_base_url.Location = new System.Drawing.Point(14, 42);
            this.edit_api_base_url.Name = "edit_api_base_url";
            this.edit_api_base_url.Size = new System.Drawing.Size(236, 20);
            this.edit_api_base_url.TabIndex = 1;
            // 
            // group_api_settings
            // 
            this.group_api_settings.Controls.Add(this.label_api_tested);
            this.group_api_settings.Controls.Add(this.label_api_token);
            this.group_api_settings.Controls.Add(this.edit_api_token);
            this.group_api_settings.Controls.Add(this.btn_api_test_conn);
            this.group_api_settings.Controls.Add(this.label_api_timeout);
            this.group_api_settings.Controls.Add(this.edit_spin_api_timeout);
            this.group_api_settings.Controls.Add(this.label_api_base_url);
            this.group_api_settings.Controls.Add(this.edit_api_password);
            this.group_api_settings.Controls.Add(this.label_api_password);
            this.group_api_settings.Controls.Add(this.edit_api_base_url);
            this.group_api_settings.Controls.Add(this.label_api_login);
            this.group_api_settings.Controls.Add(this.edit_api_login);
            this.group_api_settings.Controls.Add(this.label_api_user_name);
            this.group_api_settings.Controls.Add(this.edit_api_user_name);
            this.group_api_settings.Dock = System.Windows.Forms.DockStyle.Top;
            this.group_api_settings.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.group_api_settings.Location = new System.Drawing.Point(0, 0);
            this.group_api_settings.Name = "group_api_settings";
            this.group_api_settings.Size = new System.Drawing.Size(394, 161);
            this.group_api_settings.TabIndex = 0;
            this.group_api_settings.Text = "";
            // 
            // label_api_tested
            // 
            this.label_api_tested.Appearance.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_api_tested.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.label_api_tested.Appearance.Options.UseFont = true;
            this.label_api_tested.Appearance.Options.UseForeColor = true;
            this.label_api_tested.Location = new System.Drawing.Point(332, 109);
            this.label_api_tested.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label_api_tested.Name = "label_api_tested";
            this.label_api_tested.Size = new System.Drawing.Size(25, 17);
            this.label_api_tested.TabIndex = 12;
            this.label_api_tested.Text = "";
            this.label_api_tested.Visible = false;
            // 
            // label_api_token
            // 
            this.label_api_token.Location = new System.Drawing.Point(14, 68);
            this.label_api_token.Name = "label_api_token";
            this.label_api_token.Size = new System.Drawing.Size(34, 13);
            this.label_api_token.TabIndex = 10;
            this.label_api_token.Text = "";
            // 
            // edit_api_token
            // 
            this.edit_api_token.EditValue = "";
            this.edit_api_token.Location = new System.Drawing.Point(14, 87);
            this.edit_api_token.Name = "edit_api_token";
            this.edit_api_token.Size = new System.Drawing.Size(236, 20);
            this.edit_api_token.TabIndex = 11;
            // 
            // btn_api_test_conn
            // 
            this.btn_api_test_conn.Location = new System.Drawing.Point(307, 133);
            this.btn_api_test_conn.Name = "btn_api_test_conn";
            this.btn_api_test_conn.Size = new System.Drawing.Size(75, 20);
            this.btn_api_test_conn.TabIndex = 8;
            this.btn_api_test_conn.Text = "";
            this.btn_api_test_conn.Click += new System.EventHandler(this.btn_api_test_conn_Click);
            // 
            // label_api_timeout
            // 
            this.label_api_timeout.Location = new System.Drawing.Point(226, 114);
            this.label_api_timeout.Name = "label_api_timeout";
            this.label_api_timeout.Size = new System.Drawing.Size(44, 13);
            this.label_api_timeout.TabIndex = 6;
            this.label_api_timeout.Text = "";
            // 
            // edit_spin_api_timeout
            // 
            this.edit_spin_api_timeout.EditValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.edit_spin_api_timeout.Location = new System.Drawing.Point(226, 133);
            this.edit_spin_api_timeout.Name = "edit_spin_api_timeout";
            this.edit_spin_api_timeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edit_spin_api_timeout.Properties.IsFloatValue = false;
            this.edit_spin_api_timeout.Properties.Mask.EditMask = "";
            this.edit_spin_api_timeout.Properties.MaxValue = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.edit_spin_api_timeout.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edit_spin_api_timeout.Size = new System.Drawing.Size(50, 20);
            this.edit_spin_api_timeout.TabIndex = 7;
            // 
            // label_api_login
            // 
            this.label_api_login.Location = new System.Drawing.Point(259, 23);
            this.label_api_login.Name = "label_api_login";
            this.label_api_login.Size = new System.Drawing.Size(49, 13);
            this.label_api_login.TabIndex = 2;
            this.label_api_login.Text = "";
            // 
            // edit_api_login
            // 
            this.edit_api_login.EditValue = "";
            this.edit_api_login.Location = new System.Drawing.Point(259, 42);
            this.edit_api_login.Name = "edit_api_login";
            this.edit_api_login.Properties.MaxLength = 15;
            this.edit_api_login.Size = new System.Drawing.Size(123, 20);
            this.edit_api_login.TabIndex = 3;
            // 
            // group_local_settings
            // 
            this.group_local_settings.Controls.Add(this.label_local_db_tested);
            this.group_local_settings.Controls.Add(this.btn_local_test_conn);
            this.group_local_settings.Controls.Add(this.label_local_timeout);
            this.group_local_settings.Controls.Add(this.edit_spin_local_timeout);
            this.group_local_settings.Controls.Add(this.edit_btn_local_database);
            this.group_local_settings.Controls.Add(this.label_local_database);
            this.group_local_settings.Controls.Add(this.label_local_user_id);
            this.group_local_settings.Controls.Add(this.edit_local_password);
            this.group_local_settings.Controls.Add(this.label_local_port);
            this.group_local_settings.Controls.Add(this.label_local_password);
            this.group_local_settings.Controls.Add(this.edit_local_port);
            this.group_local_settings.Controls.Add(this.edit_local_user_id);
            this.group_local_settings.Controls.Add(this.label_local_data_source);
            this.group_local_settings.Controls.Add(this.edit_local_data_source);
            this.group_local_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_local_settings.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.group_local_settings.Location = new System.Drawing.Point(0, 161);
            this.group_local_settings.Name = "group_local_settings";
            this.group_local_settings.Size = new System.Drawing.Size(394, 167);
            this.group_local_settings.TabIndex = 1;
            this.group_local_settings.Text = "";
            // 
            // label_local_db_tested
            // 
            this.label_local_db_tested.Appearance.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_local_db_tested.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label_local_db_tested.Appearance.Options.UseFont = true;
            this.label_local_db_tested.Appearance.Options.UseForeColor = true;
            this.label_local_db_tested.Location = new System.Drawing.Point(332, 109);
            this.label_local_db_tested.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label_local_db_tested.Name = "label_local_db_tested";
            this.label_local_db_tested.Size = new System.Drawing.Size(25, 17);
            this.label_local_db_tested.TabIndex = 13;
            this.label_local_db_tested.Text = "";
            this.label_local_db_tested.Visible = false;
            // 
            // btn_local_test_conn
            // 
            this.btn_local_test_conn.Location = new System.Drawing.Point(307, 132);
            this.btn_local_test_conn.Name = "btn_local_test_conn";
            this.btn_local_test_conn.Size = new System.Drawing.Size(75, 20);
            this.btn_local_test_conn.TabIndex = 12;
            this.btn_local_test_conn.Text = "";
            this.btn_local_test_conn.Click += new System.EventHandler(this.btn_local_test_conn_Click);
            // 
            // label_local_timeout
            // 
            this.label_local_timeout.Location = new System.Drawing.Point(225, 114);
            this.label_local_timeout.Name = "label_local_timeout";
            this.label_local_timeout.Size = new System.Drawing.Size(44, 13);
            this.label_local_timeout.TabIndex = 10;
            this.label_local_timeout.Text = "";
            // 
            // edit_spin_local_timeout
            // 
            this.edit_spin_local_timeout.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.edit_spin_local_timeout.Location = new System.Drawing.Point(225, 132);
            this.edit_spin_local_timeout.Name = "edit_spin_local_timeout";
            this.edit_spin_local_timeout.Properties.Appearance.Options.UseTextOptions = true;
            this.edit_spin_local_timeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.edit_spin_local_timeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edit_spin_local_timeout.Properties.IsFloatValue = false;
            this.edit_spin_local_timeout.Properties.Mask.EditMask = "";
            this.edit_spin_local_timeout.Properties.MaxValue = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.edit_spin_local_timeout.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.edit_spin_local_timeout.Size = new System.Drawing.Size(64, 20);
            this.edit_spin_local_timeout.TabIndex = 11;
            // 
            // edit_btn_local_database
            // 
            this.edit_btn_local_database.EditValue = "";
            this.edit_btn_local_database.Location = new System.Drawing.Point(14, 87);
            this.edit_btn_local_database.Name = "edit_btn_local_database";
            this.edit_btn_local_database.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_btn_local_database.Size = new System.Drawing.Size(368, 20);
            this.edit_btn_local_database.TabIndex = 5;
            this.edit_btn_local_database.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_btn_local_database_ButtonClick);
            // 
            // label_local_database
            // 
            this.label_local_database.Location = new System.Drawing.Point(14, 68);
            this.label_local_database.Name = "label_local_database";
            this.label_local_database.Size = new System.Drawing.Size(51, 13);
            this.label_local_database.TabIndex = 4;
            this.label_local_database.Text = "";
            // 
            // label_local_user_id
            // 
            this.label_local_user_id.Location = new System.Drawing.Point(14, 113);
            this.label_local_user_id.Name = "label_local_user_id";
            this.label_local_user_id.Size = new System.Drawing.Size(37, 13);
            this.label_local_user_id.TabIndex = 6;
            this.label_local_user_id.Text = "";
            // 
            // edit_local_password
            // 
            this.edit_local_password.EditValue = "";
            this.edit_local_password.Location = new System.Drawing.Point(120, 132);
            this.edit_local_password.Name = "edit_local_password";
            this.edit_local_password.Properties.MaxLength = 32;
            this.edit_local_password.Properties.PasswordChar = '●';
            this.edit_local_password.Size = new System.Drawing.Size(100, 20);
            this.edit_local_password.TabIndex = 9;
            // 
            // label_local_port
            // 
            this.label_local_port.Location = new System.Drawing.Point(332, 23);
            this.label_local_port.Name = "label_local_port";
            this.label_local_port.Size = new System.Drawing.Size(24, 13);
            this.label_local_port.TabIndex = 2;
            this.label_local_port.Text = "";
            // 
            // label_local_password
            // 
            this.label_local_password.Location = new System.Drawing.Point(120, 113);
            this.label_local_password.Name = "label_local_password";
            this.label_local_password.Size = new System.Drawing.Size(52, 13);
            this.label_local_password.TabIndex = 8;
            this.label_local_password.Text = "";
            // 
            // edit_local_port
            // 
            this.edit_local_port.EditValue = "";
            this.edit_local_port.Location = new System.Drawing.Point(332, 42);
            this.edit_local_port.Name = "edit_local_port";
            this.edit_local_port.Size = new System.Drawing.Size(50, 20);
            this.edit_local_port.TabIndex = 3;
            // 
            // edit_local_user_id
            // 
            this.edit_local_user_id.EditValue = "";
            this.edit_local_user_id.Location = new System.Drawing.Point(14, 132);
            this.edit_local_user_id.Name = "edit_local_user_id";
            this.edit_local_user_id.Properties.MaxLength = 32;
            this.edit_local_user_id.Size = new System.Drawing.Size(100, 20);
            this.edit_local_user_id.TabIndex = 7;
            // 
            // label_local_data_source
            // 
            this.label_local_data_source.Location = new System.Drawing.Point(14, 23);
            this.label_local_data_source.Name = "label_local_data_source";
            this.label_local_data_source.Size = new System.Drawing.Size(65, 13);
            this.label_local_data_source.TabIndex = 0;
            this.label_local_data_source.Text = "";
            // 
            // edit_local_data_source
            // 
            this.edit_local_data_source.EditValue = "";
            this.edit_local_data_source.Location = new System.Drawing.Point(14, 42);
            this.edit_local_data_source.Name = "edit_local_data_source";
            this.edit_local_data_source.Size = new System.Drawing.Size(300, 20);
            this.edit_local_data_source.TabIndex = 1;
            // 
            // btn_restore
            // 
            this.btn_restore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_restore.Location = new System.Drawing.Point(250, 5);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(64, 30);
            this.btn_restore.TabIndex = 1;
            this.btn_restore.Text = "";
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // btn_save
            // 
            this.btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_save.Location = new System.Drawing.Point(320, 5);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(64, 30);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label_saved
            // 
            this.label_saved.Appearance.Font = new System.Drawing.Font("", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_saved.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label_saved.Appearance.Options.UseFont = true;
            this.label_saved.Appearance.Options.UseForeColor = true;
            this.label_saved.Location = new System.Drawing.Point(21, 11);
            this.label_saved.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.label_saved.Name = "label_saved";
            this.label_saved.Size = new System.Drawing.Size(41, 20);
            this.label_saved.TabIndex = 14;
            this.label_saved.Text = "";
            this.label_saved.Visible = false;
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // panel_save
            // 
            this.panel_save.Controls.Add(this.btn_save);
            this.panel_save.Controls.Add(this.btn_restore);
            this.panel_save.Controls.Add(this.label_saved);
            this.panel_save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_save.Location = new System.Drawing.Point(0, 328);
            this.panel_save.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_save.Name = "panel_save";
            this.panel_save.Size = new System.Drawing.Size(394, 41);
            this.panel_save.TabIndex = 15;
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // frm_connection_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 369);
            this.Controls.Add(this.group_local_settings);
            this.Controls.Add(this.panel_save);
            this.Controls.Add(this.group_api_settings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_connection_settings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_connection_settings_FormClosing);
            this.Load += new System.EventHandler(this.connection_settings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_user_name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_base_url.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_api_settings)).EndInit();
            this.group_api_settings.ResumeLayout(false);
            this.group_api_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_token.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_spin_api_timeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_api_login.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_local_settings)).EndInit();
            this.group_local_settings.ResumeLayout(false);
            this.group_local_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_spin_local_timeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_btn_local_database.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_user_id.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_local_data_source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_save)).EndInit();
            this.panel_save.ResumeLayout(false);
            this.panel_save.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.TextEdit edit_api_user_name;
        private DevExpress.XtraEditors.LabelControl label_api_user_name;
        private DevExpress.XtraEditors.TextEdit edit_api_password;
        private DevExpress.XtraEditors.LabelControl label_api_password;
        private DevExpress.XtraEditors.LabelControl label_api_base_url;
        private DevExpress.XtraEditors.TextEdit edit_api_base_url;
        private DevExpress.XtraEditors.GroupControl group_api_settings;
        private DevExpress.XtraEditors.GroupControl group_local_settings;
        private DevExpress.XtraEditors.LabelControl label_local_user_id;
        private DevExpress.XtraEditors.TextEdit edit_local_password;
        private DevExpress.XtraEditors.LabelControl label_local_port;
        private DevExpress.XtraEditors.LabelControl label_local_password;
        private DevExpress.XtraEditors.TextEdit edit_local_port;
        private DevExpress.XtraEditors.TextEdit edit_local_user_id;
        private DevExpress.XtraEditors.LabelControl label_local_data_source;
        private DevExpress.XtraEditors.TextEdit edit_local_data_source;
        private DevExpress.XtraEditors.ButtonEdit edit_btn_local_database;
        private DevExpress.XtraEditors.LabelControl label_local_database;
        private DevExpress.XtraEditors.LabelControl label_api_timeout;
        private DevExpress.XtraEditors.SpinEdit edit_spin_api_timeout;
        private DevExpress.XtraEditors.LabelControl label_local_timeout;
        private DevExpress.XtraEditors.SpinEdit edit_spin_local_timeout;
        private DevExpress.XtraEditors.SimpleButton btn_restore;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.SimpleButton btn_api_test_conn;
        private DevExpress.XtraEditors.SimpleButton btn_local_test_conn;
        private DevExpress.XtraEditors.LabelControl label_api_login;
        private DevExpress.XtraEditors.TextEdit edit_api_login;
        private DevExpress.XtraEditors.LabelControl label_api_token;
        private DevExpress.XtraEditors.TextEdit edit_api_token;
        private DevExpress.XtraEditors.LabelControl label_api_tested;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private DevExpress.XtraEditors.LabelControl label_local_db_tested;
        private DevExpress.XtraEditors.LabelControl label_saved;
        private System.Windows.Forms.Timer timer3;
        private DevExpress.XtraEditors.PanelControl panel_save;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
    }
}
