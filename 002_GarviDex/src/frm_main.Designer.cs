using System.Windows.Forms;
using SG9KiyIbtdgGDf12qr;
namespace GarviDex
{
    partial class frm_main
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_main));
            tray_icon = new System.Windows.Forms.NotifyIcon(components);
            contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            menu_show_form = new System.Windows.Forms.ToolStripMenuItem();
            menu_conn_sett = new System.Windows.Forms.ToolStripMenuItem();
            menu_exit = new System.Windows.Forms.ToolStripMenuItem();
            panel_top = new DevExpress.XtraEditors.PanelControl();
            btn_sync_setting = new DevExpress.XtraEditors.SimpleButton();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            tab_main = new DevExpress.XtraTab.XtraTabPage();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            label_db_version_out_of_date = new DevExpress.XtraEditors.LabelControl();
            label_no_db_connection = new DevExpress.XtraEditors.LabelControl();
            label_initDb_retry_info = new DevExpress.XtraEditors.LabelControl();
            label_log_count = new DevExpress.XtraEditors.LabelControl();
            label_fb_ver = new DevExpress.XtraEditors.LabelControl();
            label_db_conn_status = new DevExpress.XtraEditors.LabelControl();
            label_firebird_caption = new DevExpress.XtraEditors.LabelControl();
            label_tcp_port = new DevExpress.XtraEditors.LabelControl();
            label_tcp_host = new DevExpress.XtraEditors.LabelControl();
            label_tcp_status = new DevExpress.XtraEditors.LabelControl();
            label_exchange_server_caption = new DevExpress.XtraEditors.LabelControl();
            label_db_ver = new DevExpress.XtraEditors.LabelControl();
            label_server_cash_id = new DevExpress.XtraEditors.LabelControl();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            group_connected_cashes = new DevExpress.XtraEditors.GroupControl();
            grid_connected_cashes = new DevExpress.XtraGrid.GridControl();
            view_connected_cashes = new DevExpress.XtraGrid.Views.Grid.GridView();
            clmn1_cash_id = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn1_cash_status = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn1_cash_version = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn1_last_update = new DevExpress.XtraGrid.Columns.GridColumn();
            repo_picture_connected_cashes = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            group_sync_sett = new DevExpress.XtraEditors.GroupControl();
            label_sync_interval = new DevExpress.XtraEditors.LabelControl();
            edit_timespan_sync_interval = new DevExpress.XtraEditors.TimeSpanEdit();
            label_next_sync_timer_interval_showing = new DevExpress.XtraEditors.LabelControl();
            toggle_switch_auto_sync = new DevExpress.XtraEditors.ToggleSwitch();
            btn_sync = new DevExpress.XtraEditors.SimpleButton();
            label_auto_sync = new DevExpress.XtraEditors.LabelControl();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            btn_pos_block2 = new DevExpress.XtraEditors.SimpleButton();
            btn_pos_unlock2 = new DevExpress.XtraEditors.SimpleButton();
            tab_scale_sync = new DevExpress.XtraTab.XtraTabPage();
            btn_unload_items = new DevExpress.XtraEditors.SimpleButton();
            grid_scale_sync = new DevExpress.XtraGrid.GridControl();
            view_scale_sync = new DevExpress.XtraGrid.Views.Grid.GridView();
            clmn3_id = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn3_name = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn3_path = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            clmn3_price_type_id = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn3_price_type = new DevExpress.XtraGrid.Columns.GridColumn();
            repo_lookup_price_type = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            clmn3_department_id = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn3_department = new DevExpress.XtraGrid.Columns.GridColumn();
            repo_lookup_department = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            clmn3_unit_type_id = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn3_unit_type = new DevExpress.XtraGrid.Columns.GridColumn();
            repo_combo_unit_type = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            clmn3_scale_type = new DevExpress.XtraGrid.Columns.GridColumn();
            repo_lookup_scale = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            repo_edit_memo_path = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            standaloneBarDockControl1 = new DevExpress.XtraBars.StandaloneBarDockControl();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            b1_add = new DevExpress.XtraBars.BarButtonItem();
            b1_edit = new DevExpress.XtraBars.BarButtonItem();
            b1_delete = new DevExpress.XtraBars.BarButtonItem();
            b1_refresh = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            tab_updating = new DevExpress.XtraTab.XtraTabPage();
            btn_check_updates = new DevExpress.XtraEditors.SimpleButton();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            grid_updates = new DevExpress.XtraGrid.GridControl();
            view_updates = new DevExpress.XtraGrid.Views.Grid.GridView();
            clmn2_name = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn2_old_ver = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn2_new_ver = new DevExpress.XtraGrid.Columns.GridColumn();
            clmn2_status = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemPictureEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            btn_update_all = new DevExpress.XtraEditors.SimpleButton();
            label_comment = new DevExpress.XtraEditors.LabelControl();
            label_version = new DevExpress.XtraEditors.LabelControl();
            label_updates = new DevExpress.XtraEditors.LabelControl();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            status_label_sync_in_conn_info = new System.Windows.Forms.ToolStripStatusLabel();
            status_label_sync_out_conn_info = new System.Windows.Forms.ToolStripStatusLabel();
            timer_expired_tcp_conn = new System.Windows.Forms.Timer(components);
            timer_check_updates = new System.Windows.Forms.Timer(components);
            edit_memo_msg = new DevExpress.XtraEditors.MemoEdit();
            timer_next_sync_interval_showing = new System.Windows.Forms.Timer(components);
            timer_sync_interval = new System.Windows.Forms.Timer(components);
            session_life_timer = new System.Windows.Forms.Timer(components);
            timer_cancel_queue_cheques = new System.Windows.Forms.Timer(components);
            timer_backup = new System.Windows.Forms.Timer(components);
            desk_periodical_check_timer = new System.Windows.Forms.Timer(components);
            contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panel_top)).BeginInit();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            tab_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(group_connected_cashes)).BeginInit();
            this.group_connected_cashes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_connected_cashes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(view_connected_cashes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repo_picture_connected_cashes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(group_sync_sett)).BeginInit();
            this.group_sync_sett.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edit_timespan_sync_interval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(toggle_switch_auto_sync.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            tab_scale_sync.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_scale_sync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(view_scale_sync)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repo_lookup_price_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repo_lookup_department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repo_combo_unit_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repo_lookup_scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repo_edit_memo_path)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            tab_updating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_updates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(view_updates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit5)).BeginInit();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edit_memo_msg.Properties)).BeginInit();
            SuspendLayout();
            // 
            // tray_icon
            // 
            tray_icon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            tray_icon.BalloonTipText = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2334);
            tray_icon.BalloonTipTitle = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2346);
            tray_icon.ContextMenuStrip = contextMenu;
            tray_icon.Icon = ((System.Drawing.Icon)(resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2358))));
            tray_icon.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2394);
            tray_icon.MouseClick += notifyIcon1_MouseClick;
            // 
            // contextMenu
            // 
            contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menu_show_form, menu_conn_sett, menu_exit });
            contextMenu.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2432);
            contextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            contextMenu.Size = new System.Drawing.Size(182, 70);
            // 
            // menu_show_form
            // 
            menu_show_form.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2470);
            menu_show_form.Size = new System.Drawing.Size(181, 22);
            menu_show_form.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2502);
            menu_show_form.Click += menu_show_form_Click;
            // 
            // menu_conn_sett
            // 
            menu_conn_sett.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2514);
            menu_conn_sett.Size = new System.Drawing.Size(181, 22);
            menu_conn_sett.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2546);
            menu_conn_sett.Click += menu_conn_sett_Click;
            // 
            // menu_exit
            // 
            menu_exit.BackColor = System.Drawing.Color.Turquoise;
            menu_exit.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2588);
            menu_exit.Size = new System.Drawing.Size(181, 22);
            menu_exit.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2610);
            menu_exit.Click += menu_exit_Click;
            // 
            // panel_top
            // 
            panel_top.Controls.Add(btn_sync_setting);
            panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            panel_top.Location = new System.Drawing.Point(0, 0);
            panel_top.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2622);
            panel_top.Size = new System.Drawing.Size(984, 40);
            panel_top.TabIndex = 0;
            // 
            // btn_sync_setting
            // 
            btn_sync_setting.AllowFocus = false;
            btn_sync_setting.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_sync_setting.Appearance.Options.UseFont = true;
            btn_sync_setting.ImageOptions.ImageIndex = 0;
            btn_sync_setting.ImageOptions.ImageList = imageCollection1;
            btn_sync_setting.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btn_sync_setting.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            btn_sync_setting.Location = new System.Drawing.Point(8, 5);
            btn_sync_setting.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2664);
            btn_sync_setting.Size = new System.Drawing.Size(63, 30);
            btn_sync_setting.TabIndex = 0;
            btn_sync_setting.ToolTip = z2jc63fLkugS1X8Q9N.tE1kD1vbB(2700);
            btn_sync_setting.Click += btn_sync_setting_Click;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2720));
            imageCollection1.Images.SetKeyName(0, z2jc63fLkugS1X8Q9N.tE1kD1vbB(2780));
            imageCollection1.Images.SetKeyName(1, z2jc63fLkugS1X8Q9N.tE1kD1vbB(2830));
            imageCollection1.Images.SetKeyName(2, z2jc63fLkugS1X8Q9N.tE1kD1vbB(2886));
            imageCollection1.Images.SetKeyName(3, z2jc63fLkugS1X8Q9N.tE1kD1vbB(2936));
            imageCollection1.Images.SetKeyName(4, z2jc63fLkugS1X8Q9N.tE1kD1vbB(2988));
            imageCollection1.Images.SetKeyName(5, z2jc63fLkugS1X8Q9N.tE1kD1vbB(2936));
            imageCollection1.Images.SetKeyName(6, z2jc63fLkugS1X8Q9N.tE1kD1vbB(3046));
            imageCollection1.Images.SetKeyName(7, z2jc63fLkugS1X8Q9N.tE1kD1vbB(3108));
            // 
            // tabControl
            // 
            tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            tabControl.Location = new System.Drawing.Point(0, 40);
            tabControl.MinimumSize = new System.Drawing.Size(0, 500);
            tabControl.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3156);
            tabControl.SelectedTabPage = tab_main;
            tabControl.Size = new System.Drawing.Size(984, 500);
            tabControl.TabIndex = 1;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tab_main, tab_scale_sync, tab_updating });
            tabControl.Selected += tabControl_Selected;
            // 
            // tab_main
            // 
            tab_main.Controls.Add(panelControl1);
            tab_main.Controls.Add(panelControl2);
            tab_main.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(3180));
            tab_main.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3238);
            tab_main.Padding = new System.Windows.Forms.Padding(3);
            tab_main.Size = new System.Drawing.Size(982, 468);
            tab_main.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3258);
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(label_db_version_out_of_date);
            panelControl1.Controls.Add(label_no_db_connection);
            panelControl1.Controls.Add(label_initDb_retry_info);
            panelControl1.Controls.Add(label_log_count);
            panelControl1.Controls.Add(label_fb_ver);
            panelControl1.Controls.Add(label_db_conn_status);
            panelControl1.Controls.Add(label_firebird_caption);
            panelControl1.Controls.Add(label_tcp_port);
            panelControl1.Controls.Add(label_tcp_host);
            panelControl1.Controls.Add(label_tcp_status);
            panelControl1.Controls.Add(label_exchange_server_caption);
            panelControl1.Controls.Add(label_db_ver);
            panelControl1.Controls.Add(label_server_cash_id);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(3, 3);
            panelControl1.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3274);
            panelControl1.Size = new System.Drawing.Size(656, 462);
            panelControl1.TabIndex = 0;
            // 
            // label_db_version_out_of_date
            // 
            label_db_version_out_of_date.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label_db_version_out_of_date.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label_db_version_out_of_date.Appearance.ForeColor = System.Drawing.Color.Red;
            label_db_version_out_of_date.Appearance.Options.UseFont = true;
            label_db_version_out_of_date.Appearance.Options.UseForeColor = true;
            label_db_version_out_of_date.Appearance.Options.UseTextOptions = true;
            label_db_version_out_of_date.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_db_version_out_of_date.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_db_version_out_of_date.Location = new System.Drawing.Point(8, 320);
            label_db_version_out_of_date.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3304);
            label_db_version_out_of_date.Size = new System.Drawing.Size(193, 17);
            label_db_version_out_of_date.TabIndex = 12;
            label_db_version_out_of_date.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(344);
            label_db_version_out_of_date.Visible = false;
            // 
            // label_no_db_connection
            // 
            label_no_db_connection.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label_no_db_connection.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label_no_db_connection.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            label_no_db_connection.Appearance.Options.UseFont = true;
            label_no_db_connection.Appearance.Options.UseForeColor = true;
            label_no_db_connection.Appearance.Options.UseTextOptions = true;
            label_no_db_connection.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_no_db_connection.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_no_db_connection.Location = new System.Drawing.Point(8, 343);
            label_no_db_connection.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3364);
            label_no_db_connection.Size = new System.Drawing.Size(151, 17);
            label_no_db_connection.TabIndex = 11;
            label_no_db_connection.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3412);
            label_no_db_connection.Visible = false;
            // 
            // label_initDb_retry_info
            // 
            label_initDb_retry_info.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label_initDb_retry_info.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_initDb_retry_info.Appearance.Options.UseFont = true;
            label_initDb_retry_info.Appearance.Options.UseTextOptions = true;
            label_initDb_retry_info.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_initDb_retry_info.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_initDb_retry_info.Location = new System.Drawing.Point(165, 343);
            label_initDb_retry_info.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3460);
            label_initDb_retry_info.Size = new System.Drawing.Size(127, 17);
            label_initDb_retry_info.TabIndex = 10;
            label_initDb_retry_info.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3510);
            label_initDb_retry_info.Visible = false;
            // 
            // label_log_count
            // 
            label_log_count.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label_log_count.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_log_count.Appearance.Options.UseFont = true;
            label_log_count.Appearance.Options.UseTextOptions = true;
            label_log_count.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_log_count.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_log_count.Location = new System.Drawing.Point(8, 443);
            label_log_count.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3558);
            label_log_count.Size = new System.Drawing.Size(72, 17);
            label_log_count.TabIndex = 9;
            label_log_count.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3592);
            // 
            // label_fb_ver
            // 
            label_fb_ver.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_fb_ver.Appearance.Options.UseFont = true;
            label_fb_ver.Appearance.Options.UseTextOptions = true;
            label_fb_ver.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_fb_ver.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_fb_ver.Dock = System.Windows.Forms.DockStyle.Top;
            label_fb_ver.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_fb_ver.Location = new System.Drawing.Point(2, 203);
            label_fb_ver.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3620);
            label_fb_ver.Size = new System.Drawing.Size(652, 23);
            label_fb_ver.TabIndex = 8;
            label_fb_ver.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3648);
            // 
            // label_db_conn_status
            // 
            label_db_conn_status.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_db_conn_status.Appearance.Options.UseFont = true;
            label_db_conn_status.Appearance.Options.UseTextOptions = true;
            label_db_conn_status.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_db_conn_status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_db_conn_status.Dock = System.Windows.Forms.DockStyle.Top;
            label_db_conn_status.Location = new System.Drawing.Point(2, 180);
            label_db_conn_status.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3682);
            label_db_conn_status.Size = new System.Drawing.Size(652, 23);
            label_db_conn_status.TabIndex = 7;
            label_db_conn_status.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3726);
            // 
            // label_firebird_caption
            // 
            label_firebird_caption.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label_firebird_caption.Appearance.Options.UseFont = true;
            label_firebird_caption.Appearance.Options.UseTextOptions = true;
            label_firebird_caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_firebird_caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_firebird_caption.Dock = System.Windows.Forms.DockStyle.Top;
            label_firebird_caption.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            label_firebird_caption.LineVisible = true;
            label_firebird_caption.Location = new System.Drawing.Point(2, 157);
            label_firebird_caption.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3762);
            label_firebird_caption.Size = new System.Drawing.Size(652, 23);
            label_firebird_caption.TabIndex = 6;
            label_firebird_caption.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3810);
            // 
            // label_tcp_port
            // 
            label_tcp_port.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_tcp_port.Appearance.Options.UseFont = true;
            label_tcp_port.Appearance.Options.UseTextOptions = true;
            label_tcp_port.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_tcp_port.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_tcp_port.Dock = System.Windows.Forms.DockStyle.Top;
            label_tcp_port.Location = new System.Drawing.Point(2, 134);
            label_tcp_port.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3830);
            label_tcp_port.Size = new System.Drawing.Size(652, 23);
            label_tcp_port.TabIndex = 5;
            label_tcp_port.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3862);
            // 
            // label_tcp_host
            // 
            label_tcp_host.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_tcp_host.Appearance.Options.UseFont = true;
            label_tcp_host.Appearance.Options.UseTextOptions = true;
            label_tcp_host.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_tcp_host.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_tcp_host.Dock = System.Windows.Forms.DockStyle.Top;
            label_tcp_host.Location = new System.Drawing.Point(2, 111);
            label_tcp_host.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3882);
            label_tcp_host.Size = new System.Drawing.Size(652, 23);
            label_tcp_host.TabIndex = 4;
            label_tcp_host.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3914);
            // 
            // label_tcp_status
            // 
            label_tcp_status.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_tcp_status.Appearance.Options.UseFont = true;
            label_tcp_status.Appearance.Options.UseTextOptions = true;
            label_tcp_status.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_tcp_status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_tcp_status.Dock = System.Windows.Forms.DockStyle.Top;
            label_tcp_status.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_tcp_status.Location = new System.Drawing.Point(2, 88);
            label_tcp_status.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3942);
            label_tcp_status.Size = new System.Drawing.Size(652, 23);
            label_tcp_status.TabIndex = 3;
            label_tcp_status.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3726);
            // 
            // label_exchange_server_caption
            // 
            label_exchange_server_caption.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label_exchange_server_caption.Appearance.Options.UseFont = true;
            label_exchange_server_caption.Appearance.Options.UseTextOptions = true;
            label_exchange_server_caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_exchange_server_caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_exchange_server_caption.Dock = System.Windows.Forms.DockStyle.Top;
            label_exchange_server_caption.LineLocation = DevExpress.XtraEditors.LineLocation.Top;
            label_exchange_server_caption.LineVisible = true;
            label_exchange_server_caption.Location = new System.Drawing.Point(2, 65);
            label_exchange_server_caption.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(3978);
            label_exchange_server_caption.Size = new System.Drawing.Size(652, 23);
            label_exchange_server_caption.TabIndex = 2;
            label_exchange_server_caption.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4040);
            // 
            // label_db_ver
            // 
            label_db_ver.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_db_ver.Appearance.Options.UseFont = true;
            label_db_ver.Appearance.Options.UseTextOptions = true;
            label_db_ver.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_db_ver.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_db_ver.Dock = System.Windows.Forms.DockStyle.Top;
            label_db_ver.Location = new System.Drawing.Point(2, 42);
            label_db_ver.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4074);
            label_db_ver.Size = new System.Drawing.Size(652, 23);
            label_db_ver.TabIndex = 1;
            label_db_ver.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4102);
            // 
            // label_server_cash_id
            // 
            label_server_cash_id.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            label_server_cash_id.Appearance.Options.UseFont = true;
            label_server_cash_id.Appearance.Options.UseTextOptions = true;
            label_server_cash_id.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_server_cash_id.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_server_cash_id.Dock = System.Windows.Forms.DockStyle.Top;
            label_server_cash_id.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            label_server_cash_id.LineVisible = true;
            label_server_cash_id.Location = new System.Drawing.Point(2, 2);
            label_server_cash_id.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4144);
            label_server_cash_id.Size = new System.Drawing.Size(652, 40);
            label_server_cash_id.TabIndex = 0;
            label_server_cash_id.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4188);
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(group_connected_cashes);
            panelControl2.Controls.Add(group_sync_sett);
            panelControl2.Controls.Add(panelControl3);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            panelControl2.Location = new System.Drawing.Point(659, 3);
            panelControl2.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4224);
            panelControl2.Size = new System.Drawing.Size(320, 462);
            panelControl2.TabIndex = 1;
            // 
            // group_connected_cashes
            // 
            group_connected_cashes.AppearanceCaption.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9F, System.Drawing.FontStyle.Bold);
            group_connected_cashes.AppearanceCaption.Options.UseFont = true;
            group_connected_cashes.Controls.Add(grid_connected_cashes);
            group_connected_cashes.Dock = System.Windows.Forms.DockStyle.Fill;
            group_connected_cashes.Location = new System.Drawing.Point(2, 109);
            group_connected_cashes.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4254);
            group_connected_cashes.Size = new System.Drawing.Size(316, 316);
            group_connected_cashes.TabIndex = 1;
            group_connected_cashes.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4302);
            // 
            // grid_connected_cashes
            // 
            grid_connected_cashes.Dock = System.Windows.Forms.DockStyle.Fill;
            grid_connected_cashes.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            grid_connected_cashes.Location = new System.Drawing.Point(2, 27);
            grid_connected_cashes.MainView = view_connected_cashes;
            grid_connected_cashes.Margin = new System.Windows.Forms.Padding(0, 50, 0, 0);
            grid_connected_cashes.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4358);
            grid_connected_cashes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repo_picture_connected_cashes });
            grid_connected_cashes.Size = new System.Drawing.Size(312, 287);
            grid_connected_cashes.TabIndex = 0;
            grid_connected_cashes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view_connected_cashes });
            // 
            // view_connected_cashes
            // 
            view_connected_cashes.ActiveFilterEnabled = false;
            view_connected_cashes.Appearance.HeaderPanel.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(4384), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            view_connected_cashes.Appearance.HeaderPanel.Options.UseFont = true;
            view_connected_cashes.Appearance.HeaderPanel.Options.UseTextOptions = true;
            view_connected_cashes.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view_connected_cashes.Appearance.Row.Options.UseTextOptions = true;
            view_connected_cashes.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view_connected_cashes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { clmn1_cash_id, clmn1_cash_status, clmn1_cash_version, clmn1_last_update });
            view_connected_cashes.GridControl = grid_connected_cashes;
            view_connected_cashes.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4422);
            view_connected_cashes.OptionsBehavior.Editable = false;
            view_connected_cashes.OptionsCustomization.AllowQuickHideColumns = false;
            view_connected_cashes.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.OffDemand;
            view_connected_cashes.OptionsImageLoad.AsyncLoad = true;
            view_connected_cashes.OptionsView.EnableAppearanceEvenRow = true;
            view_connected_cashes.OptionsView.ShowGroupPanel = false;
            view_connected_cashes.OptionsView.ShowIndicator = false;
            view_connected_cashes.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            view_connected_cashes.RowHeight = 24;
            // 
            // clmn1_cash_id
            // 
            clmn1_cash_id.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4444);
            clmn1_cash_id.DisplayFormat.FormatString = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4452);
            clmn1_cash_id.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            clmn1_cash_id.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4466);
            clmn1_cash_id.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4504);
            clmn1_cash_id.OptionsColumn.FixedWidth = true;
            clmn1_cash_id.Visible = true;
            clmn1_cash_id.VisibleIndex = 0;
            clmn1_cash_id.Width = 45;
            // 
            // clmn1_cash_status
            // 
            clmn1_cash_status.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4534);
            clmn1_cash_status.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4550);
            clmn1_cash_status.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            clmn1_cash_status.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4566);
            clmn1_cash_status.OptionsColumn.AllowMove = false;
            clmn1_cash_status.OptionsColumn.AllowShowHide = false;
            clmn1_cash_status.OptionsColumn.AllowSize = false;
            clmn1_cash_status.OptionsColumn.ReadOnly = true;
            clmn1_cash_status.Visible = true;
            clmn1_cash_status.VisibleIndex = 3;
            // 
            // clmn1_cash_version
            // 
            clmn1_cash_version.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4604);
            clmn1_cash_version.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4634);
            clmn1_cash_version.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4662);
            clmn1_cash_version.OptionsColumn.FixedWidth = true;
            clmn1_cash_version.Visible = true;
            clmn1_cash_version.VisibleIndex = 1;
            clmn1_cash_version.Width = 80;
            // 
            // clmn1_last_update
            // 
            clmn1_last_update.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4702);
            clmn1_last_update.DisplayFormat.FormatString = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4724);
            clmn1_last_update.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            clmn1_last_update.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4730);
            clmn1_last_update.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4756);
            clmn1_last_update.Visible = true;
            clmn1_last_update.VisibleIndex = 2;
            clmn1_last_update.Width = 155;
            // 
            // repo_picture_connected_cashes
            // 
            repo_picture_connected_cashes.AllowFocused = false;
            repo_picture_connected_cashes.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4794);
            repo_picture_connected_cashes.ReadOnly = true;
            repo_picture_connected_cashes.ShowMenu = false;
            // 
            // group_sync_sett
            // 
            group_sync_sett.AppearanceCaption.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9F, System.Drawing.FontStyle.Bold);
            group_sync_sett.AppearanceCaption.Options.UseFont = true;
            group_sync_sett.Controls.Add(label_sync_interval);
            group_sync_sett.Controls.Add(edit_timespan_sync_interval);
            group_sync_sett.Controls.Add(label_next_sync_timer_interval_showing);
            group_sync_sett.Controls.Add(toggle_switch_auto_sync);
            group_sync_sett.Controls.Add(btn_sync);
            group_sync_sett.Controls.Add(label_auto_sync);
            group_sync_sett.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            group_sync_sett.Dock = System.Windows.Forms.DockStyle.Top;
            group_sync_sett.Location = new System.Drawing.Point(2, 2);
            group_sync_sett.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4856);
            group_sync_sett.Size = new System.Drawing.Size(316, 107);
            group_sync_sett.TabIndex = 0;
            group_sync_sett.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4890);
            // 
            // label_sync_interval
            // 
            label_sync_interval.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_sync_interval.Appearance.Options.UseFont = true;
            label_sync_interval.Location = new System.Drawing.Point(132, 27);
            label_sync_interval.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4942);
            label_sync_interval.Size = new System.Drawing.Size(45, 17);
            label_sync_interval.TabIndex = 2;
            label_sync_interval.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4984);
            // 
            // edit_timespan_sync_interval
            // 
            // The designer value is a hidden string (the heap is not in the repository); when it does not read as a
            // TimeSpan, the interval starts at SyncSettingModel's default.
            edit_timespan_sync_interval.EditValue = System.TimeSpan.TryParse(z2jc63fLkugS1X8Q9N.tE1kD1vbB(5006), out System.TimeSpan designerSyncInterval) ? designerSyncInterval : System.TimeSpan.FromMilliseconds(new GarviDex.Models.SYS.SyncSettingModel().SyncInterval);
            edit_timespan_sync_interval.Location = new System.Drawing.Point(132, 50);
            edit_timespan_sync_interval.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5026);
            edit_timespan_sync_interval.Properties.AllowEditDays = false;
            edit_timespan_sync_interval.Properties.AllowEditSeconds = false;
            edit_timespan_sync_interval.Properties.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            edit_timespan_sync_interval.Properties.Appearance.Options.UseFont = true;
            edit_timespan_sync_interval.Properties.Appearance.Options.UseTextOptions = true;
            edit_timespan_sync_interval.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            edit_timespan_sync_interval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            edit_timespan_sync_interval.Properties.Mask.EditMask = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5084);
            edit_timespan_sync_interval.Properties.Mask.UseMaskAsDisplayFormat = true;
            edit_timespan_sync_interval.Properties.MaxDays = 0;
            edit_timespan_sync_interval.Properties.MaxHours = 12;
            edit_timespan_sync_interval.Properties.MaxMilliseconds = 0;
            edit_timespan_sync_interval.Properties.MaxSeconds = 0;
            edit_timespan_sync_interval.Properties.MinMinutes = 5;
            edit_timespan_sync_interval.Properties.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5090);
            edit_timespan_sync_interval.Size = new System.Drawing.Size(60, 24);
            edit_timespan_sync_interval.TabIndex = 3;
            edit_timespan_sync_interval.EditValueChanged += edit_timespan_sync_interval_EditValueChanged;
            // 
            // label_next_sync_timer_interval_showing
            // 
            label_next_sync_timer_interval_showing.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_next_sync_timer_interval_showing.Appearance.Options.UseFont = true;
            label_next_sync_timer_interval_showing.Appearance.Options.UseTextOptions = true;
            label_next_sync_timer_interval_showing.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_next_sync_timer_interval_showing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_next_sync_timer_interval_showing.Location = new System.Drawing.Point(7, 80);
            label_next_sync_timer_interval_showing.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5134);
            label_next_sync_timer_interval_showing.Size = new System.Drawing.Size(184, 17);
            label_next_sync_timer_interval_showing.TabIndex = 5;
            label_next_sync_timer_interval_showing.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(1160);
            // 
            // toggle_switch_auto_sync
            // 
            toggle_switch_auto_sync.Location = new System.Drawing.Point(7, 46);
            toggle_switch_auto_sync.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5214);
            toggle_switch_auto_sync.Properties.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            toggle_switch_auto_sync.Properties.Appearance.Options.UseFont = true;
            toggle_switch_auto_sync.Properties.OffText = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5264);
            toggle_switch_auto_sync.Properties.OnText = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5274);
            toggle_switch_auto_sync.Properties.ShowText = false;
            toggle_switch_auto_sync.Size = new System.Drawing.Size(90, 24);
            toggle_switch_auto_sync.TabIndex = 1;
            toggle_switch_auto_sync.Toggled += toggle_switch_auto_sync_Toggled;
            // 
            // btn_sync
            // 
            btn_sync.AllowFocus = false;
            btn_sync.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_sync.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_sync.Appearance.Options.UseFont = true;
            btn_sync.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(5282));
            btn_sync.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btn_sync.Location = new System.Drawing.Point(224, 44);
            btn_sync.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5340);
            btn_sync.Size = new System.Drawing.Size(86, 30);
            btn_sync.TabIndex = 4;
            btn_sync.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5360);
            btn_sync.Click += btn_sync_Click;
            // 
            // label_auto_sync
            // 
            label_auto_sync.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label_auto_sync.Appearance.Options.UseFont = true;
            label_auto_sync.Location = new System.Drawing.Point(7, 27);
            label_auto_sync.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5380);
            label_auto_sync.Size = new System.Drawing.Size(63, 17);
            label_auto_sync.TabIndex = 0;
            label_auto_sync.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5414);
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(btn_pos_block2);
            panelControl3.Controls.Add(btn_pos_unlock2);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl3.Location = new System.Drawing.Point(2, 425);
            panelControl3.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5440);
            panelControl3.Size = new System.Drawing.Size(316, 35);
            panelControl3.TabIndex = 2;
            // 
            // btn_pos_block2
            // 
            btn_pos_block2.AllowFocus = false;
            btn_pos_block2.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_pos_block2.Appearance.Options.UseFont = true;
            btn_pos_block2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(5470));
            btn_pos_block2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btn_pos_block2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btn_pos_block2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            btn_pos_block2.Location = new System.Drawing.Point(7, 6);
            btn_pos_block2.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5540);
            btn_pos_block2.Size = new System.Drawing.Size(105, 24);
            btn_pos_block2.TabIndex = 0;
            btn_pos_block2.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5572);
            btn_pos_block2.Click += btn_pos_block2_Click;
            // 
            // btn_pos_unlock2
            // 
            btn_pos_unlock2.AllowFocus = false;
            btn_pos_unlock2.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_pos_unlock2.Appearance.Options.UseFont = true;
            btn_pos_unlock2.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(5598));
            btn_pos_unlock2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btn_pos_unlock2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btn_pos_unlock2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            btn_pos_unlock2.Location = new System.Drawing.Point(118, 6);
            btn_pos_unlock2.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5670);
            btn_pos_unlock2.Size = new System.Drawing.Size(115, 24);
            btn_pos_unlock2.TabIndex = 1;
            btn_pos_unlock2.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5704);
            btn_pos_unlock2.Click += btn_pos_unlock2_Click;
            // 
            // tab_scale_sync
            // 
            tab_scale_sync.Controls.Add(btn_unload_items);
            tab_scale_sync.Controls.Add(grid_scale_sync);
            tab_scale_sync.Controls.Add(standaloneBarDockControl1);
            tab_scale_sync.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(5734));
            tab_scale_sync.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5804);
            tab_scale_sync.Padding = new System.Windows.Forms.Padding(10);
            tab_scale_sync.Size = new System.Drawing.Size(982, 468);
            tab_scale_sync.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5836);
            // 
            // btn_unload_items
            // 
            btn_unload_items.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btn_unload_items.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_unload_items.Appearance.Options.UseFont = true;
            btn_unload_items.Location = new System.Drawing.Point(882, 363);
            btn_unload_items.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5872);
            btn_unload_items.Size = new System.Drawing.Size(90, 30);
            btn_unload_items.TabIndex = 1;
            btn_unload_items.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5908);
            btn_unload_items.Click += btn_unload_items_Click;
            // 
            // grid_scale_sync
            // 
            grid_scale_sync.Dock = System.Windows.Forms.DockStyle.Top;
            grid_scale_sync.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            grid_scale_sync.Location = new System.Drawing.Point(10, 39);
            grid_scale_sync.MainView = view_scale_sync;
            grid_scale_sync.Margin = new System.Windows.Forms.Padding(0, 50, 0, 0);
            grid_scale_sync.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5936);
            grid_scale_sync.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1, repo_lookup_price_type, repo_lookup_department, repo_combo_unit_type, repo_edit_memo_path, repositoryItemRichTextEdit1, repo_lookup_scale });
            grid_scale_sync.Size = new System.Drawing.Size(962, 321);
            grid_scale_sync.TabIndex = 0;
            grid_scale_sync.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view_scale_sync });
            // 
            // view_scale_sync
            // 
            view_scale_sync.ActiveFilterEnabled = false;
            view_scale_sync.Appearance.HeaderPanel.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(4384), 8.25F, System.Drawing.FontStyle.Bold);
            view_scale_sync.Appearance.HeaderPanel.Options.UseFont = true;
            view_scale_sync.Appearance.HeaderPanel.Options.UseTextOptions = true;
            view_scale_sync.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view_scale_sync.Appearance.Row.Options.UseTextOptions = true;
            view_scale_sync.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view_scale_sync.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { clmn3_id, clmn3_name, clmn3_path, clmn3_price_type_id, clmn3_price_type, clmn3_department_id, clmn3_department, clmn3_unit_type_id, clmn3_unit_type, clmn3_scale_type });
            view_scale_sync.GridControl = grid_scale_sync;
            view_scale_sync.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5964);
            view_scale_sync.OptionsBehavior.Editable = false;
            view_scale_sync.OptionsCustomization.AllowQuickHideColumns = false;
            view_scale_sync.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.OffDemand;
            view_scale_sync.OptionsImageLoad.AsyncLoad = true;
            view_scale_sync.OptionsView.EnableAppearanceEvenRow = true;
            view_scale_sync.OptionsView.RowAutoHeight = true;
            view_scale_sync.OptionsView.ShowGroupPanel = false;
            view_scale_sync.OptionsView.ShowIndicator = false;
            view_scale_sync.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            view_scale_sync.RowHeight = 24;
            // 
            // clmn3_id
            // 
            clmn3_id.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5986);
            clmn3_id.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(1690);
            clmn3_id.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(5998);
            // 
            // clmn3_name
            // 
            clmn3_name.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6018);
            clmn3_name.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(1678);
            clmn3_name.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6040);
            clmn3_name.Visible = true;
            clmn3_name.VisibleIndex = 0;
            // 
            // clmn3_path
            // 
            clmn3_path.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6064);
            clmn3_path.ColumnEdit = repositoryItemRichTextEdit1;
            clmn3_path.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6090);
            clmn3_path.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6102);
            clmn3_path.Visible = true;
            clmn3_path.VisibleIndex = 1;
            // 
            // repositoryItemRichTextEdit1
            // 
            repositoryItemRichTextEdit1.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6126);
            repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // clmn3_price_type_id
            // 
            clmn3_price_type_id.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6184);
            clmn3_price_type_id.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6218);
            clmn3_price_type_id.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6248);
            // 
            // clmn3_price_type
            // 
            clmn3_price_type.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6290);
            clmn3_price_type.ColumnEdit = repo_lookup_price_type;
            clmn3_price_type.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6218);
            clmn3_price_type.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6314);
            clmn3_price_type.Visible = true;
            clmn3_price_type.VisibleIndex = 2;
            // 
            // repo_lookup_price_type
            // 
            repo_lookup_price_type.AutoHeight = false;
            repo_lookup_price_type.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repo_lookup_price_type.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(z2jc63fLkugS1X8Q9N.tE1kD1vbB(1690), z2jc63fLkugS1X8Q9N.tE1kD1vbB(6350), 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(z2jc63fLkugS1X8Q9N.tE1kD1vbB(1678), z2jc63fLkugS1X8Q9N.tE1kD1vbB(6366)) });
            repo_lookup_price_type.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6382);
            repo_lookup_price_type.PopupSizeable = false;
            repo_lookup_price_type.ShowFooter = false;
            repo_lookup_price_type.ShowHeader = false;
            // 
            // clmn3_department_id
            // 
            clmn3_department_id.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6430);
            clmn3_department_id.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6464);
            clmn3_department_id.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6494);
            // 
            // clmn3_department
            // 
            clmn3_department.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6536);
            clmn3_department.ColumnEdit = repo_lookup_department;
            clmn3_department.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6464);
            clmn3_department.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6560);
            clmn3_department.Visible = true;
            clmn3_department.VisibleIndex = 3;
            // 
            // repo_lookup_department
            // 
            repo_lookup_department.AutoHeight = false;
            repo_lookup_department.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repo_lookup_department.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(z2jc63fLkugS1X8Q9N.tE1kD1vbB(1690), z2jc63fLkugS1X8Q9N.tE1kD1vbB(6596), 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(z2jc63fLkugS1X8Q9N.tE1kD1vbB(1678), z2jc63fLkugS1X8Q9N.tE1kD1vbB(6612)) });
            repo_lookup_department.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6628);
            repo_lookup_department.PopupSizeable = false;
            repo_lookup_department.ShowFooter = false;
            repo_lookup_department.ShowHeader = false;
            // 
            // clmn3_unit_type_id
            // 
            clmn3_unit_type_id.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6676);
            clmn3_unit_type_id.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6708);
            clmn3_unit_type_id.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6730);
            // 
            // clmn3_unit_type
            // 
            clmn3_unit_type.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6770);
            clmn3_unit_type.ColumnEdit = repo_combo_unit_type;
            clmn3_unit_type.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6708);
            clmn3_unit_type.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6792);
            clmn3_unit_type.Visible = true;
            clmn3_unit_type.VisibleIndex = 4;
            // 
            // repo_combo_unit_type
            // 
            repo_combo_unit_type.AutoHeight = false;
            repo_combo_unit_type.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repo_combo_unit_type.DropDownRows = 3;
            repo_combo_unit_type.Items.AddRange(new object[] {
            z2jc63fLkugS1X8Q9N.tE1kD1vbB(6826),
            z2jc63fLkugS1X8Q9N.tE1kD1vbB(6838),
            z2jc63fLkugS1X8Q9N.tE1kD1vbB(6862)});
            repo_combo_unit_type.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6878);
            repo_combo_unit_type.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // clmn3_scale_type
            // 
            clmn3_scale_type.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6922);
            clmn3_scale_type.ColumnEdit = repo_lookup_scale;
            clmn3_scale_type.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6946);
            clmn3_scale_type.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(6970);
            clmn3_scale_type.Visible = true;
            clmn3_scale_type.VisibleIndex = 5;
            // 
            // repo_lookup_scale
            // 
            repo_lookup_scale.AutoHeight = false;
            repo_lookup_scale.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repo_lookup_scale.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(z2jc63fLkugS1X8Q9N.tE1kD1vbB(1690), z2jc63fLkugS1X8Q9N.tE1kD1vbB(6612), 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(z2jc63fLkugS1X8Q9N.tE1kD1vbB(1774), z2jc63fLkugS1X8Q9N.tE1kD1vbB(6596)) });
            repo_lookup_scale.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7006);
            repo_lookup_scale.ShowFooter = false;
            repo_lookup_scale.ShowHeader = false;
            repo_lookup_scale.ShowLines = false;
            // 
            // repositoryItemPictureEdit1
            // 
            repositoryItemPictureEdit1.AllowFocused = false;
            repositoryItemPictureEdit1.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7044);
            repositoryItemPictureEdit1.ReadOnly = true;
            repositoryItemPictureEdit1.ShowMenu = false;
            // 
            // repo_edit_memo_path
            // 
            repo_edit_memo_path.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7100);
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl1.Location = new System.Drawing.Point(10, 10);
            standaloneBarDockControl1.Manager = barManager1;
            standaloneBarDockControl1.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7142);
            standaloneBarDockControl1.Size = new System.Drawing.Size(962, 29);
            standaloneBarDockControl1.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7142);
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.DockControls.Add(standaloneBarDockControl1);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { b1_add, b1_edit, b1_delete, b1_refresh });
            barManager1.MaxItemId = 4;
            // 
            // bar1
            // 
            bar1.BarName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7196);
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(b1_add), new DevExpress.XtraBars.LinkPersistInfo(b1_edit, true), new DevExpress.XtraBars.LinkPersistInfo(b1_delete), new DevExpress.XtraBars.LinkPersistInfo(b1_refresh, true) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawBorder = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.StandaloneBarDockControl = standaloneBarDockControl1;
            bar1.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7196);
            // 
            // b1_add
            // 
            b1_add.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7216);
            b1_add.Id = 0;
            b1_add.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(7226));
            b1_add.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7286);
            b1_add.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            b1_add.ItemClick += b1_add_ItemClick;
            // 
            // b1_edit
            // 
            b1_edit.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7302);
            b1_edit.Id = 1;
            b1_edit.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(7314));
            b1_edit.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7376);
            b1_edit.ItemClick += b1_edit_ItemClick;
            // 
            // b1_delete
            // 
            b1_delete.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7394);
            b1_delete.Id = 2;
            b1_delete.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(7410));
            b1_delete.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7476);
            b1_delete.ItemClick += b1_delete_ItemClick;
            // 
            // b1_refresh
            // 
            b1_refresh.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7498);
            b1_refresh.Id = 3;
            b1_refresh.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(7516));
            b1_refresh.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7584);
            b1_refresh.ItemClick += b1_refresh_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(984, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 661);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(984, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 661);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(984, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 661);
            // 
            // tab_updating
            // 
            tab_updating.Controls.Add(btn_check_updates);
            tab_updating.Controls.Add(groupControl2);
            tab_updating.Controls.Add(btn_update_all);
            tab_updating.Controls.Add(label_comment);
            tab_updating.Controls.Add(label_version);
            tab_updating.Controls.Add(label_updates);
            tab_updating.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(7608));
            tab_updating.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7674);
            tab_updating.Size = new System.Drawing.Size(982, 468);
            tab_updating.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7702);
            // 
            // btn_check_updates
            // 
            btn_check_updates.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_check_updates.Appearance.Options.UseFont = true;
            btn_check_updates.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            btn_check_updates.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(7720));
            btn_check_updates.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            btn_check_updates.Location = new System.Drawing.Point(245, 27);
            btn_check_updates.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7802);
            btn_check_updates.Size = new System.Drawing.Size(115, 24);
            btn_check_updates.TabIndex = 2;
            btn_check_updates.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7840);
            btn_check_updates.Click += btn_check_updates_Click;
            // 
            // groupControl2
            // 
            groupControl2.AppearanceCaption.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9F, System.Drawing.FontStyle.Bold);
            groupControl2.AppearanceCaption.Options.UseFont = true;
            groupControl2.Controls.Add(grid_updates);
            groupControl2.Location = new System.Drawing.Point(11, 87);
            groupControl2.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7870);
            groupControl2.Size = new System.Drawing.Size(349, 350);
            groupControl2.TabIndex = 5;
            groupControl2.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7900);
            // 
            // grid_updates
            // 
            grid_updates.Dock = System.Windows.Forms.DockStyle.Fill;
            grid_updates.EmbeddedNavigator.Appearance.Options.UseBorderColor = true;
            grid_updates.Location = new System.Drawing.Point(2, 27);
            grid_updates.MainView = view_updates;
            grid_updates.Margin = new System.Windows.Forms.Padding(0, 50, 0, 0);
            grid_updates.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7926);
            grid_updates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit5 });
            grid_updates.Size = new System.Drawing.Size(345, 321);
            grid_updates.TabIndex = 0;
            grid_updates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { view_updates });
            // 
            // view_updates
            // 
            view_updates.ActiveFilterEnabled = false;
            view_updates.Appearance.HeaderPanel.Options.UseTextOptions = true;
            view_updates.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view_updates.Appearance.Row.Options.UseTextOptions = true;
            view_updates.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view_updates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { clmn2_name, clmn2_old_ver, clmn2_new_ver, clmn2_status });
            view_updates.GridControl = grid_updates;
            view_updates.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7954);
            view_updates.OptionsBehavior.Editable = false;
            view_updates.OptionsCustomization.AllowQuickHideColumns = false;
            view_updates.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.OffDemand;
            view_updates.OptionsImageLoad.AsyncLoad = true;
            view_updates.OptionsView.EnableAppearanceEvenRow = true;
            view_updates.OptionsView.ShowGroupPanel = false;
            view_updates.OptionsView.ShowIndicator = false;
            view_updates.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Panel;
            view_updates.RowHeight = 24;
            // 
            // clmn2_name
            // 
            clmn2_name.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7976);
            clmn2_name.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(1678);
            clmn2_name.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7988);
            clmn2_name.Visible = true;
            clmn2_name.VisibleIndex = 0;
            clmn2_name.Width = 86;
            // 
            // clmn2_old_ver
            // 
            clmn2_old_ver.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8012);
            clmn2_old_ver.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8030);
            clmn2_old_ver.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8048);
            clmn2_old_ver.OptionsColumn.FixedWidth = true;
            clmn2_old_ver.Visible = true;
            clmn2_old_ver.VisibleIndex = 1;
            clmn2_old_ver.Width = 60;
            // 
            // clmn2_new_ver
            // 
            clmn2_new_ver.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8078);
            clmn2_new_ver.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8096);
            clmn2_new_ver.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8114);
            clmn2_new_ver.OptionsColumn.FixedWidth = true;
            clmn2_new_ver.Visible = true;
            clmn2_new_ver.VisibleIndex = 2;
            clmn2_new_ver.Width = 60;
            // 
            // clmn2_status
            // 
            clmn2_status.Caption = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4550);
            clmn2_status.FieldName = z2jc63fLkugS1X8Q9N.tE1kD1vbB(4550);
            clmn2_status.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8144);
            clmn2_status.Visible = true;
            clmn2_status.VisibleIndex = 3;
            clmn2_status.Width = 139;
            // 
            // repositoryItemPictureEdit5
            // 
            repositoryItemPictureEdit5.AllowFocused = false;
            repositoryItemPictureEdit5.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8172);
            repositoryItemPictureEdit5.ReadOnly = true;
            repositoryItemPictureEdit5.ShowMenu = false;
            // 
            // btn_update_all
            // 
            btn_update_all.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            btn_update_all.Appearance.Options.UseFont = true;
            btn_update_all.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            btn_update_all.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(8228));
            btn_update_all.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            btn_update_all.Location = new System.Drawing.Point(260, 61);
            btn_update_all.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8304);
            btn_update_all.Size = new System.Drawing.Size(100, 24);
            btn_update_all.TabIndex = 4;
            btn_update_all.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8336);
            btn_update_all.Visible = false;
            btn_update_all.Click += btn_update_all_Click;
            // 
            // label_comment
            // 
            label_comment.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9F);
            label_comment.Appearance.Options.UseFont = true;
            label_comment.Appearance.Options.UseTextOptions = true;
            label_comment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            label_comment.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            label_comment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            label_comment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            label_comment.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            label_comment.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            label_comment.LineVisible = true;
            label_comment.Location = new System.Drawing.Point(7, 57);
            label_comment.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8360);
            label_comment.Size = new System.Drawing.Size(289, 28);
            label_comment.TabIndex = 3;
            // 
            // label_version
            // 
            label_version.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 14F, System.Drawing.FontStyle.Bold);
            label_version.Appearance.Options.UseFont = true;
            label_version.Location = new System.Drawing.Point(38, 24);
            label_version.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8390);
            label_version.Size = new System.Drawing.Size(73, 25);
            label_version.TabIndex = 1;
            label_version.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(7702);
            // 
            // label_updates
            // 
            label_updates.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(8420));
            label_updates.Location = new System.Drawing.Point(7, 27);
            label_updates.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8486);
            label_updates.Size = new System.Drawing.Size(24, 24);
            label_updates.TabIndex = 0;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { status_label_sync_in_conn_info, status_label_sync_out_conn_info });
            statusStrip1.Location = new System.Drawing.Point(0, 637);
            statusStrip1.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8514);
            statusStrip1.Size = new System.Drawing.Size(984, 24);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 3;
            statusStrip1.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8514);
            // 
            // status_label_sync_in_conn_info
            // 
            status_label_sync_in_conn_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            status_label_sync_in_conn_info.Margin = new System.Windows.Forms.Padding(0, 3, 10, 2);
            status_label_sync_in_conn_info.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8542);
            status_label_sync_in_conn_info.Size = new System.Drawing.Size(302, 19);
            status_label_sync_in_conn_info.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8606);
            // 
            // status_label_sync_out_conn_info
            // 
            status_label_sync_out_conn_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            status_label_sync_out_conn_info.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8720);
            status_label_sync_out_conn_info.Size = new System.Drawing.Size(263, 19);
            status_label_sync_out_conn_info.Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8786);
            // 
            // timer_expired_tcp_conn
            // 
            timer_expired_tcp_conn.Tick += timer_expired_tcp_conn_Tick;
            // 
            // timer_check_updates
            // 
            timer_check_updates.Interval = 10000;
            timer_check_updates.Tick += timer_check_updates_Tick;
            // 
            // edit_memo_msg
            // 
            edit_memo_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            edit_memo_msg.Location = new System.Drawing.Point(0, 540);
            edit_memo_msg.Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8886);
            edit_memo_msg.Properties.Appearance.BackColor = System.Drawing.Color.White;
            edit_memo_msg.Properties.Appearance.Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            edit_memo_msg.Properties.Appearance.Options.UseBackColor = true;
            edit_memo_msg.Properties.Appearance.Options.UseFont = true;
            edit_memo_msg.Properties.ReadOnly = true;
            edit_memo_msg.Size = new System.Drawing.Size(984, 97);
            edit_memo_msg.TabIndex = 2;
            // 
            // timer_next_sync_interval_showing
            // 
            timer_next_sync_interval_showing.Interval = 500;
            timer_next_sync_interval_showing.Tag = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8916);
            timer_next_sync_interval_showing.Tick += timer_next_sync_interval_showing_Tick;
            // 
            // timer_sync_interval
            // 
            timer_sync_interval.Interval = 5000;
            timer_sync_interval.Tag = z2jc63fLkugS1X8Q9N.tE1kD1vbB(8994);
            timer_sync_interval.Tick += timer_sync_interval_Tick;
            // 
            // session_life_timer
            // 
            session_life_timer.Interval = 180000;
            session_life_timer.Tick += session_life_timer_Tick;
            // 
            // timer_cancel_queue_cheques
            // 
            timer_cancel_queue_cheques.Enabled = true;
            timer_cancel_queue_cheques.Interval = 120000;
            timer_cancel_queue_cheques.Tick += timer_cancel_queue_cheques_Tick;
            // 
            // timer_backup
            // 
            timer_backup.Tick += timer_backup_Tick;
            // 
            // desk_periodical_check_timer
            // 
            desk_periodical_check_timer.Tick += desk_periodical_check_timer_Tick;
            // 
            // frm_main
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(984, 661);
            Controls.Add(edit_memo_msg);
            Controls.Add(tabControl);
            Controls.Add(statusStrip1);
            Controls.Add(panel_top);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Font = new System.Drawing.Font(z2jc63fLkugS1X8Q9N.tE1kD1vbB(2644), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(9038))));
            IconOptions.Image = (System.Drawing.Image)resources.GetObject(z2jc63fLkugS1X8Q9N.tE1kD1vbB(9092));
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            MinimumSize = new System.Drawing.Size(500, 400);
            Name = z2jc63fLkugS1X8Q9N.tE1kD1vbB(9148);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = z2jc63fLkugS1X8Q9N.tE1kD1vbB(9168);
            FormClosing += frm_main_FormClosing;
            Load += frm_main_Load;
            contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panel_top)).EndInit();
            panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
            tabControl.ResumeLayout(false);
            tab_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(group_connected_cashes)).EndInit();
            group_connected_cashes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid_connected_cashes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(view_connected_cashes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repo_picture_connected_cashes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(group_sync_sett)).EndInit();
            group_sync_sett.ResumeLayout(false);
            group_sync_sett.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edit_timespan_sync_interval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(toggle_switch_auto_sync.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            tab_scale_sync.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid_scale_sync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(view_scale_sync)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repo_lookup_price_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repo_lookup_department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repo_combo_unit_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repo_lookup_scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repo_edit_memo_path)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            tab_updating.ResumeLayout(false);
            tab_updating.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid_updates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(view_updates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemPictureEdit5)).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edit_memo_msg.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
