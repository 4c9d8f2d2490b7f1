namespace SybeTo.Forms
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
            this.txt_user_id = new DevExpress.XtraEditors.TextEdit();
            this.labelUserId = new DevExpress.XtraEditors.LabelControl();
            this.txt_password = new DevExpress.XtraEditors.TextEdit();
            this.labelPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelDataSource = new DevExpress.XtraEditors.LabelControl();
            this.txt_data_source = new DevExpress.XtraEditors.TextEdit();
            this.groupControlConnection = new DevExpress.XtraEditors.GroupControl();
            this.lblSuccess = new DevExpress.XtraEditors.LabelControl();
            this.labelDatabase = new DevExpress.XtraEditors.LabelControl();
            this.txt_database = new DevExpress.XtraEditors.TextEdit();
            this.btnTestConnection = new DevExpress.XtraEditors.SimpleButton();
            this.labelConnectionTimeout = new DevExpress.XtraEditors.LabelControl();
            this.spt_connection_timeout = new DevExpress.XtraEditors.SpinEdit();
            this.labelPort = new DevExpress.XtraEditors.LabelControl();
            this.txt_port = new DevExpress.XtraEditors.TextEdit();
            this.groupControlLocalDb = new DevExpress.XtraEditors.GroupControl();
            this.lb_success_local_db = new DevExpress.XtraEditors.LabelControl();
            this.label_connection_timeout = new DevExpress.XtraEditors.LabelControl();
            this.spt_local_db_connection_timeout = new DevExpress.XtraEditors.SpinEdit();
            this.btnTestLocalDb = new DevExpress.XtraEditors.SimpleButton();
            this.txt_local_db_database = new DevExpress.XtraEditors.ButtonEdit();
            this.label_database = new DevExpress.XtraEditors.LabelControl();
            this.label_user_id = new DevExpress.XtraEditors.LabelControl();
            this.txt_local_db_password = new DevExpress.XtraEditors.TextEdit();
            this.label_port = new DevExpress.XtraEditors.LabelControl();
            this.label_password = new DevExpress.XtraEditors.LabelControl();
            this.txt_local_db_port = new DevExpress.XtraEditors.TextEdit();
            this.txt_local_db_user_id = new DevExpress.XtraEditors.TextEdit();
            this.label_data_source = new DevExpress.XtraEditors.LabelControl();
            this.txt_local_db_data_source = new DevExpress.XtraEditors.TextEdit();
            this.lblResetSetting = new DevExpress.XtraEditors.LabelControl();
            this.btnSetBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.t_success = new System.Windows.Forms.Timer(this.components);
            this.transitionManager1 = new DevExpress.Utils.Animation.TransitionManager(this.components);
            this.t_success_local_db = new System.Windows.Forms.Timer(this.components);
            this.t_reset_setting = new System.Windows.Forms.Timer(this.components);
            this.panelCon = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txt_user_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_data_source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConnection)).BeginInit();
            this.groupControlConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_database.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spt_connection_timeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLocalDb)).BeginInit();
            this.groupControlLocalDb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spt_local_db_connection_timeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_database.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_user_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_data_source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCon)).BeginInit();
            this.panelCon.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_user_id
            // 
            this.txt_user_id.EditValue = "";
            this.txt_user_id.Location = new System.Drawing.Point(14, 133);
            this.txt_user_id.Name = "txt_user_id";
            this.txt_user_id.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_user_id.Properties.MaxLength = 15;
            this.txt_user_id.Size = new System.Drawing.Size(100, 22);
            this.txt_user_id.TabIndex = 7;
            // 
            // labelUserId
            // 
            this.labelUserId.Location = new System.Drawing.Point(14, 114);
            this.labelUserId.Name = "labelUserId";
            this.labelUserId.Size = new System.Drawing.Size(55, 13);
            this.labelUserId.TabIndex = 6;
            this.labelUserId.Text = "User";
            // 
            // txt_password
            // 
            this.txt_password.EditValue = "";
            this.txt_password.Location = new System.Drawing.Point(120, 133);
            this.txt_password.Name = "txt_password";
            this.txt_password.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_password.Properties.MaxLength = 32;
            this.txt_password.Properties.PasswordChar = '●';
            this.txt_password.Size = new System.Drawing.Size(100, 22);
            this.txt_password.TabIndex = 9;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(120, 114);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(50, 13);
            this.labelPassword.TabIndex = 8;
            this.labelPassword.Text = "Password";
            // 
            // labelDataSource
            // 
            this.labelDataSource.Location = new System.Drawing.Point(14, 23);
            this.labelDataSource.Name = "labelDataSource";
            this.labelDataSource.Size = new System.Drawing.Size(43, 13);
            this.labelDataSource.TabIndex = 0;
            this.labelDataSource.Text = "Server";
            // 
            // txt_data_source
            // 
            this.txt_data_source.EditValue = "";
            this.txt_data_source.Location = new System.Drawing.Point(14, 42);
            this.txt_data_source.Name = "txt_data_source";
            this.txt_data_source.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_data_source.Size = new System.Drawing.Size(243, 22);
            this.txt_data_source.TabIndex = 1;
            // 
            // groupControlConnection
            // 
            this.groupControlConnection.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupControlConnection.AppearanceCaption.Options.UseFont = true;
            this.groupControlConnection.Controls.Add(this.lblSuccess);
            this.groupControlConnection.Controls.Add(this.labelDatabase);
            this.groupControlConnection.Controls.Add(this.txt_database);
            this.groupControlConnection.Controls.Add(this.btnTestConnection);
            this.groupControlConnection.Controls.Add(this.labelConnectionTimeout);
            this.groupControlConnection.Controls.Add(this.spt_connection_timeout);
            this.groupControlConnection.Controls.Add(this.labelDataSource);
            this.groupControlConnection.Controls.Add(this.txt_password);
            this.groupControlConnection.Controls.Add(this.labelPassword);
            this.groupControlConnection.Controls.Add(this.txt_data_source);
            this.groupControlConnection.Controls.Add(this.labelPort);
            this.groupControlConnection.Controls.Add(this.txt_port);
            this.groupControlConnection.Controls.Add(this.labelUserId);
            this.groupControlConnection.Controls.Add(this.txt_user_id);
            this.groupControlConnection.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupControlConnection.Location = new System.Drawing.Point(0, 0);
            this.groupControlConnection.Name = "groupControlConnection";
            this.groupControlConnection.Size = new System.Drawing.Size(379, 167);
            this.groupControlConnection.TabIndex = 0;
            this.groupControlConnection.Text = "Server connection";
            this.groupControlConnection.Visible = false;
            // 
            // lblSuccess
            // 
            this.lblSuccess.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSuccess.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblSuccess.Appearance.Options.UseFont = true;
            this.lblSuccess.Appearance.Options.UseForeColor = true;
            this.lblSuccess.Location = new System.Drawing.Point(320, 108);
            this.lblSuccess.Name = "lblSuccess";
            this.lblSuccess.Size = new System.Drawing.Size(25, 19);
            this.lblSuccess.TabIndex = 12;
            this.lblSuccess.Text = "OK";
            this.lblSuccess.Visible = false;
            // 
            // labelDatabase
            // 
            this.labelDatabase.Location = new System.Drawing.Point(14, 68);
            this.labelDatabase.Name = "labelDatabase";
            this.labelDatabase.Size = new System.Drawing.Size(33, 13);
            this.labelDatabase.TabIndex = 4;
            this.labelDatabase.Text = "Database";
            // 
            // txt_database
            // 
            this.txt_database.EditValue = "";
            this.txt_database.Location = new System.Drawing.Point(14, 87);
            this.txt_database.Name = "txt_database";
            this.txt_database.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_database.Size = new System.Drawing.Size(243, 22);
            this.txt_database.TabIndex = 5;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnTestConnection.Location = new System.Drawing.Point(305, 133);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(65, 20);
            this.btnTestConnection.TabIndex = 13;
            this.btnTestConnection.Text = "Test";
            this.btnTestConnection.Click += new System.EventHandler(this.txt_TextChanged);
            // 
            // labelConnectionTimeout
            // 
            this.labelConnectionTimeout.Location = new System.Drawing.Point(226, 114);
            this.labelConnectionTimeout.Name = "labelConnectionTimeout";
            this.labelConnectionTimeout.Size = new System.Drawing.Size(42, 13);
            this.labelConnectionTimeout.TabIndex = 10;
            this.labelConnectionTimeout.Text = "Timeout";
            // 
            // spt_connection_timeout
            // 
            this.spt_connection_timeout.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spt_connection_timeout.Location = new System.Drawing.Point(226, 133);
            this.spt_connection_timeout.Name = "spt_connection_timeout";
            this.spt_connection_timeout.Properties.Appearance.Options.UseTextOptions = true;
            this.spt_connection_timeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.spt_connection_timeout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.spt_connection_timeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spt_connection_timeout.Properties.IsFloatValue = false;
            this.spt_connection_timeout.Properties.Mask.EditMask = "N0";
            this.spt_connection_timeout.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spt_connection_timeout.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spt_connection_timeout.Size = new System.Drawing.Size(50, 22);
            this.spt_connection_timeout.TabIndex = 11;
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(277, 23);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(44, 13);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port";
            // 
            // txt_port
            // 
            this.txt_port.EditValue = "";
            this.txt_port.Location = new System.Drawing.Point(265, 42);
            this.txt_port.Name = "txt_port";
            this.txt_port.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_port.Properties.MaxLength = 15;
            this.txt_port.Size = new System.Drawing.Size(105, 22);
            this.txt_port.TabIndex = 3;
            // 
            // groupControlLocalDb
            // 
            this.groupControlLocalDb.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupControlLocalDb.AppearanceCaption.Options.UseFont = true;
            this.groupControlLocalDb.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.groupControlLocalDb.Controls.Add(this.lb_success_local_db);
            this.groupControlLocalDb.Controls.Add(this.label_connection_timeout);
            this.groupControlLocalDb.Controls.Add(this.spt_local_db_connection_timeout);
            this.groupControlLocalDb.Controls.Add(this.btnTestLocalDb);
            this.groupControlLocalDb.Controls.Add(this.txt_local_db_database);
            this.groupControlLocalDb.Controls.Add(this.label_database);
            this.groupControlLocalDb.Controls.Add(this.label_user_id);
            this.groupControlLocalDb.Controls.Add(this.txt_local_db_password);
            this.groupControlLocalDb.Controls.Add(this.label_port);
            this.groupControlLocalDb.Controls.Add(this.label_password);
            this.groupControlLocalDb.Controls.Add(this.txt_local_db_port);
            this.groupControlLocalDb.Controls.Add(this.txt_local_db_user_id);
            this.groupControlLocalDb.Controls.Add(this.label_data_source);
            this.groupControlLocalDb.Controls.Add(this.txt_local_db_data_source);
            this.groupControlLocalDb.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlLocalDb.Location = new System.Drawing.Point(0, 0);
            this.groupControlLocalDb.Name = "groupControlLocalDb";
            this.groupControlLocalDb.Size = new System.Drawing.Size(379, 168);
            this.groupControlLocalDb.TabIndex = 1;
            this.groupControlLocalDb.Text = "Local database";
            // 
            // lb_success_local_db
            // 
            this.lb_success_local_db.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lb_success_local_db.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lb_success_local_db.Appearance.Options.UseFont = true;
            this.lb_success_local_db.Appearance.Options.UseForeColor = true;
            this.lb_success_local_db.Location = new System.Drawing.Point(320, 109);
            this.lb_success_local_db.Name = "lb_success_local_db";
            this.lb_success_local_db.Size = new System.Drawing.Size(25, 19);
            this.lb_success_local_db.TabIndex = 12;
            this.lb_success_local_db.Text = "OK";
            this.lb_success_local_db.Visible = false;
            // 
            // label_connection_timeout
            // 
            this.label_connection_timeout.Location = new System.Drawing.Point(226, 113);
            this.label_connection_timeout.Name = "label_connection_timeout";
            this.label_connection_timeout.Size = new System.Drawing.Size(42, 13);
            this.label_connection_timeout.TabIndex = 10;
            this.label_connection_timeout.Text = "Timeout";
            // 
            // spt_local_db_connection_timeout
            // 
            this.spt_local_db_connection_timeout.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spt_local_db_connection_timeout.Location = new System.Drawing.Point(226, 132);
            this.spt_local_db_connection_timeout.Name = "spt_local_db_connection_timeout";
            this.spt_local_db_connection_timeout.Properties.Appearance.Options.UseTextOptions = true;
            this.spt_local_db_connection_timeout.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.spt_local_db_connection_timeout.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.spt_local_db_connection_timeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spt_local_db_connection_timeout.Properties.IsFloatValue = false;
            this.spt_local_db_connection_timeout.Properties.Mask.EditMask = "N0";
            this.spt_local_db_connection_timeout.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spt_local_db_connection_timeout.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spt_local_db_connection_timeout.Size = new System.Drawing.Size(55, 22);
            this.spt_local_db_connection_timeout.TabIndex = 11;
            // 
            // btnTestLocalDb
            // 
            this.btnTestLocalDb.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnTestLocalDb.Location = new System.Drawing.Point(305, 132);
            this.btnTestLocalDb.Name = "btnTestLocalDb";
            this.btnTestLocalDb.Size = new System.Drawing.Size(65, 20);
            this.btnTestLocalDb.TabIndex = 13;
            this.btnTestLocalDb.Text = "Test";
            this.btnTestLocalDb.Click += new System.EventHandler(this.tbnTestConnection_Click);
            // 
            // txt_local_db_database
            // 
            this.txt_local_db_database.EditValue = "";
            this.txt_local_db_database.Location = new System.Drawing.Point(14, 87);
            this.txt_local_db_database.Name = "txt_local_db_database";
            this.txt_local_db_database.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_local_db_database.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_local_db_database.Size = new System.Drawing.Size(356, 22);
            this.txt_local_db_database.TabIndex = 5;
            this.txt_local_db_database.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnbBrowse_Click);
            // 
            // label_database
            // 
            this.label_database.Location = new System.Drawing.Point(14, 68);
            this.label_database.Name = "label_database";
            this.label_database.Size = new System.Drawing.Size(50, 13);
            this.label_database.TabIndex = 4;
            this.label_database.Text = "Database";
            // 
            // label_user_id
            // 
            this.label_user_id.Location = new System.Drawing.Point(14, 113);
            this.label_user_id.Name = "label_user_id";
            this.label_user_id.Size = new System.Drawing.Size(37, 13);
            this.label_user_id.TabIndex = 6;
            this.label_user_id.Text = "User";
            // 
            // txt_local_db_password
            // 
            this.txt_local_db_password.EditValue = "";
            this.txt_local_db_password.Location = new System.Drawing.Point(120, 132);
            this.txt_local_db_password.Name = "txt_local_db_password";
            this.txt_local_db_password.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_local_db_password.Properties.MaxLength = 32;
            this.txt_local_db_password.Properties.PasswordChar = '●';
            this.txt_local_db_password.Size = new System.Drawing.Size(100, 22);
            this.txt_local_db_password.TabIndex = 9;
            // 
            // label_port
            // 
            this.label_port.Location = new System.Drawing.Point(320, 23);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(24, 13);
            this.label_port.TabIndex = 2;
            this.label_port.Text = "Port";
            // 
            // label_password
            // 
            this.label_password.Location = new System.Drawing.Point(120, 113);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(50, 13);
            this.label_password.TabIndex = 8;
            this.label_password.Text = "Password";
            // 
            // txt_local_db_port
            // 
            this.txt_local_db_port.EditValue = "";
            this.txt_local_db_port.Location = new System.Drawing.Point(320, 42);
            this.txt_local_db_port.Name = "txt_local_db_port";
            this.txt_local_db_port.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_local_db_port.Size = new System.Drawing.Size(50, 22);
            this.txt_local_db_port.TabIndex = 3;
            // 
            // txt_local_db_user_id
            // 
            this.txt_local_db_user_id.EditValue = "";
            this.txt_local_db_user_id.Location = new System.Drawing.Point(14, 132);
            this.txt_local_db_user_id.Name = "txt_local_db_user_id";
            this.txt_local_db_user_id.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_local_db_user_id.Properties.MaxLength = 32;
            this.txt_local_db_user_id.Size = new System.Drawing.Size(100, 22);
            this.txt_local_db_user_id.TabIndex = 7;
            // 
            // label_data_source
            // 
            this.label_data_source.Location = new System.Drawing.Point(14, 23);
            this.label_data_source.Name = "label_data_source";
            this.label_data_source.Size = new System.Drawing.Size(63, 13);
            this.label_data_source.TabIndex = 0;
            this.label_data_source.Text = "Data source";
            // 
            // txt_local_db_data_source
            // 
            this.txt_local_db_data_source.EditValue = "";
            this.txt_local_db_data_source.Location = new System.Drawing.Point(14, 42);
            this.txt_local_db_data_source.Name = "txt_local_db_data_source";
            this.txt_local_db_data_source.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txt_local_db_data_source.Size = new System.Drawing.Size(300, 22);
            this.txt_local_db_data_source.TabIndex = 1;
            // 
            // lblResetSetting
            // 
            this.lblResetSetting.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblResetSetting.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblResetSetting.Appearance.Options.UseFont = true;
            this.lblResetSetting.Appearance.Options.UseForeColor = true;
            this.lblResetSetting.Location = new System.Drawing.Point(10, 11);
            this.lblResetSetting.Name = "lblResetSetting";
            this.lblResetSetting.Size = new System.Drawing.Size(44, 21);
            this.lblResetSetting.TabIndex = 0;
            this.lblResetSetting.Text = "Saved";
            this.lblResetSetting.Visible = false;
            // 
            // btnSetBack
            // 
            this.btnSetBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetBack.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSetBack.Location = new System.Drawing.Point(183, 5);
            this.btnSetBack.Name = "btnSetBack";
            this.btnSetBack.Size = new System.Drawing.Size(99, 31);
            this.btnSetBack.TabIndex = 1;
            this.btnSetBack.Text = "Reset";
            this.btnSetBack.Click += new System.EventHandler(this.tbnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSave.Location = new System.Drawing.Point(289, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 31);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // t_success
            // 
            this.t_success.Interval = 1500;
            this.t_success.Tick += new System.EventHandler(this.t_success_Tick);
            // 
            // t_success_local_db
            // 
            this.t_success_local_db.Interval = 1500;
            this.t_success_local_db.Tick += new System.EventHandler(this.t_success_local_db_Tick);
            // 
            // t_reset_setting
            // 
            this.t_reset_setting.Interval = 1500;
            this.t_reset_setting.Tick += new System.EventHandler(this.lb_reset_setting_Tick);
            // 
            // panelCon
            // 
            this.panelCon.Controls.Add(this.lblResetSetting);
            this.panelCon.Controls.Add(this.btnSetBack);
            this.panelCon.Controls.Add(this.btnSave);
            this.panelCon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCon.Location = new System.Drawing.Point(0, 173);
            this.panelCon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelCon.Name = "panelCon";
            this.panelCon.Size = new System.Drawing.Size(379, 41);
            this.panelCon.TabIndex = 2;
            // 
            // frm_connection_settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 214);
            this.Controls.Add(this.groupControlLocalDb);
            this.Controls.Add(this.panelCon);
            this.Controls.Add(this.groupControlConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_connection_settings";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_connection_settings_FormClosing);
            this.Load += new System.EventHandler(this.frm_connection_settings_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frm_connection_settings_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.txt_user_id.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_data_source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConnection)).EndInit();
            this.groupControlConnection.ResumeLayout(false);
            this.groupControlConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_database.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spt_connection_timeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlLocalDb)).EndInit();
            this.groupControlLocalDb.ResumeLayout(false);
            this.groupControlLocalDb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spt_local_db_connection_timeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_database.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_user_id.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_local_db_data_source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCon)).EndInit();
            this.panelCon.ResumeLayout(false);
            this.panelCon.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit txt_user_id;
        private DevExpress.XtraEditors.LabelControl labelUserId;
        private DevExpress.XtraEditors.TextEdit txt_password;
        private DevExpress.XtraEditors.LabelControl labelPassword;
        private DevExpress.XtraEditors.LabelControl labelDataSource;
        private DevExpress.XtraEditors.TextEdit txt_data_source;
        private DevExpress.XtraEditors.GroupControl groupControlConnection;
        private DevExpress.XtraEditors.GroupControl groupControlLocalDb;
        private DevExpress.XtraEditors.LabelControl label_user_id;
        private DevExpress.XtraEditors.TextEdit txt_local_db_password;
        private DevExpress.XtraEditors.LabelControl label_port;
        private DevExpress.XtraEditors.LabelControl label_password;
        private DevExpress.XtraEditors.TextEdit txt_local_db_port;
        private DevExpress.XtraEditors.TextEdit txt_local_db_user_id;
        private DevExpress.XtraEditors.LabelControl label_data_source;
        private DevExpress.XtraEditors.TextEdit txt_local_db_data_source;
        private DevExpress.XtraEditors.ButtonEdit txt_local_db_database;
        private DevExpress.XtraEditors.LabelControl label_database;
        private DevExpress.XtraEditors.LabelControl labelConnectionTimeout;
        private DevExpress.XtraEditors.SpinEdit spt_connection_timeout;
        private DevExpress.XtraEditors.SimpleButton btnSetBack;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnTestConnection;
        private DevExpress.XtraEditors.SimpleButton btnTestLocalDb;
        private DevExpress.XtraEditors.LabelControl labelPort;
        private DevExpress.XtraEditors.TextEdit txt_port;
        private DevExpress.XtraEditors.LabelControl labelDatabase;
        private DevExpress.XtraEditors.TextEdit txt_database;
        private DevExpress.XtraEditors.LabelControl label_connection_timeout;
        private DevExpress.XtraEditors.SpinEdit spt_local_db_connection_timeout;
        private DevExpress.XtraEditors.LabelControl lblResetSetting;
        private System.Windows.Forms.Timer t_success;
        private DevExpress.Utils.Animation.TransitionManager transitionManager1;
        private DevExpress.XtraEditors.LabelControl lblSuccess;
        private System.Windows.Forms.Timer t_success_local_db;
        private System.Windows.Forms.Timer t_reset_setting;
        private DevExpress.XtraEditors.LabelControl lb_success_local_db;
        private DevExpress.XtraEditors.PanelControl panelCon;
    }
}
