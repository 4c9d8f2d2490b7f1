/*
 * Searches retail cards by a typed term and returns the one the user picks. Typing in tb_search
 * raises a buffered EditValueChanged, which calls SearchRetailCard. That method queries
 * PersistentRetail.SearchRetailCard and binds the result to the grid, or marks the search box when
 * nothing matches. Picking a row with the OK button or a double-click goes through
 * ChooseCurrentRow. It checks the row, stores the card number and id in barcode_value and id, and
 * closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SybeTo.Global;
using SybeTo.Persistents;
using SybeTo.Persistents.Retail;
using SybeTo.Persistents.SignalRServer;
using SybeTo.Properties;

namespace SybeTo.Forms
{
    public class frm_retail_card_search : frm_base
    {
        private SignalRClient SignalRClient;

        private long id_value;
        /// <summary>
        /// Set only by ChooseCurrentRow, after the row passes every check, so it stays 0 unless the
        /// form closes with OK.
        /// </summary>
        public long id
        {
            get { return id_value; }
            private set { id_value = value; }
        }

        private string barcode;

        /// <summary>
        /// Assigned before the id check in ChooseCurrentRow, so it can hold a card number even when
        /// the form stays open.
        /// </summary>
        public string barcode_value
        {
            get { return barcode; }
            private set { barcode = value; }
        }

        private IContainer components;
        private ImageCollection img_collection;
        private RepositoryItemCheckEdit ri_check_svg;
        private PanelControl panel_grid;
        private LabelControl lbl_no_rows;
        private GridControl grd_units;
        private GridView gv_units;
        private TableLayoutPanel tbl_search;
        private ButtonEdit tb_search;
        private GridColumn col_id;
        private GridColumn col_card_number;
        private GridColumn col_retail_id;
        private GridColumn col_is_block;
        private GridColumn col_next_evaluation_amount;
        private GridColumn col_is_active;
        private RepositoryItemCheckEdit ri_check_active;
        private RepositoryItemCheckEdit ri_check_block;
        private GridColumn col_response_at;
        private GridColumn col_full_name;
        private GridColumn col_total_remain;

        /// <summary>
        /// The controls are created first, then the client is stored before InitializeForm runs.
        /// </summary>
        public frm_retail_card_search(ref SignalRClient _SignalRClient)
        {
            InitializeComponent();
            SignalRClient = _SignalRClient;
            InitializeForm();
        }

        private void Customer_Card_Search_Load(object sender, EventArgs e)
        {
            ActiveControl = tb_search;
            Form_Localization();
        }

        private void Form_Localization()
        {
            page_name.Text = Languages.GetValue("Маягт");
            col_retail_id.Caption = Languages.GetValue("ProgramId");
            col_response_at.Caption = Languages.GetValue("AnswerAt");
            col_is_block.Caption = Languages.GetValue("IsLocked");
            col_is_block.ToolTip = Languages.GetValue("CheckForLockedCards");
            col_is_active.Caption = Languages.GetValue("Active");
            col_is_active.ToolTip = Languages.GetValue("CheckForActiveCards");
            col_card_number.Caption = Languages.GetValue("CardNumber");
            col_full_name.Caption = Languages.GetValue("FullName");
            col_next_evaluation_amount.Caption = Languages.GetValue("EvaluationAmount");
            // The balance caption is replaced only by a non-empty translation; otherwise the
            // designer caption "Balance" stays.
            string total_remain = Languages.GetValue("CurrentBalance");
            if (total_remain != "")
            {
                col_total_remain.Caption = total_remain;
            }
            lbl_no_rows.Text = Languages.GetValue("[DataNotFound]");
            btn_cancel.Text = Languages.GetValue("Close");
        }

        private void frm_card_search_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        /// <summary>
        /// Each wheel event moves the focus one row instead of scrolling: down (negative Delta)
        /// goes to the next row, up goes to the previous one. Marking the event handled stops the
        /// grid's own scrolling.
        /// </summary>
        private void grd_units_MouseWheel(object sender, MouseEventArgs e)
        {
            GridView gv = sender as GridView;
            gv.CloseEditor();
            if (e.Delta < 0)
            {
                gv.MoveNext();
            }
            else if (e.Delta > 0)
            {
                gv.MovePrev();
            }

            DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }
        private void tb_search_EditValueChanged(object sender, EventArgs e)
        {
            SearchRetailCard();
        }

        /// <summary>
        /// Clears the marks of a previous empty result, then searches on the trimmed text. Text of
        /// fewer than two characters only empties the grid: " a " trims to "a" (length 1), so no
        /// query runs.
        /// </summary>
        private void SearchRetailCard()
        {
            if (tb_search.BackColor == Color.LightPink)
            {
                tb_search.BackColor = Color.White;
            }
            if (lbl_no_rows.Visible)
            {
                lbl_no_rows.Visible = false;
            }
            // Restores the 700 ms buffered firing after Enter switched it to Default in
            // tb_search_KeyPress.
            tb_search.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            string str = tb_search.Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                grd_units.DataSource = null;
                return;
            }
            str = str.Trim();
            if (str.Trim().Length < 2)
            {
                grd_units.DataSource = null;
                return;
            }
            grd_units.DataSource = null;

            PersistentRetail PersistentRetail = new PersistentRetail();
            var CardLocations = PersistentRetail.SearchRetailCard(str);
            // A non-empty ErrorDescription means the query failed; the message is shown and the
            // grid stays empty.
            if (!String.IsNullOrWhiteSpace(PersistentRetail.ErrorDescription))
            {
                new frm_message(PersistentRetail.ErrorDescription, this);
                gv_units.HideLoadingPanel();
                Enabled = true;
                return;
            }

            // When nothing matches, the pink box and the visible label stay until the next call
            // resets them at the top.
            if (!ArrayOpr.NotNullAndHasLength(CardLocations))
            {
                tb_search.BackColor = Color.LightPink;
                lbl_no_rows.Visible = true;
                Enabled = true;
                return;
            }

            // Binding inside BeginUpdate/EndUpdate repaints once, and BestFitColumns sizes the
            // columns to the loaded rows.
            gv_units.ShowLoadingPanel();
            gv_units.BeginUpdate();
            grd_units.BeginUpdate();
            grd_units.DataSource = CardLocations;
            grd_units.EndUpdate();
            gv_units.BestFitColumns();
            gv_units.EndUpdate();
            gv_units.HideLoadingPanel();

            // OK is usable only while the grid has rows.
            btn_ok.Enabled = gv_units.RowCount > 0;

        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            SearchRetailCard();
        }

        private void tb_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) switches to Default firing, so the next edit raises EditValueChanged
            // without the buffer delay.
            if (e.KeyChar == 13)
            {
                ActiveControl = tb_search;
                tb_search.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            }
        }

        private void tb_search_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Clearing EditValue raises EditValueChanged, and the resulting search with empty text
            // empties the grid.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                tb_search.EditValue = null;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            ChooseCurrentRow();
        }

        private void gv_units_DoubleClick(object sender, EventArgs e)
        {
            ChooseCurrentRow();
        }

        /// <summary>
        /// Checks run in order: no focused row (null active value) returns silently, and an
        /// inactive card shows a message. An empty card number, or a missing or non-positive id,
        /// returns without closing. The casts to bool and long rely on the types the bound rows
        /// carry.
        /// </summary>
        private void ChooseCurrentRow()
        {
            var col_is_active_obj = gv_units.GetFocusedRowCellValue(col_is_active);
            if (col_is_active_obj == null)
            {
                return;
            }
            if (!(bool)col_is_active_obj)
            {
                new frm_message("Selected retail card is not active", this);
                return;
            }
            object col_card_number_obj = gv_units.GetFocusedRowCellValue(col_card_number);
            if (col_card_number_obj == null)
            {
                return;
            }

            string _barcode = col_card_number_obj.ToString();
            if (string.IsNullOrWhiteSpace(_barcode))
            {
                return;
            }

            barcode_value = _barcode;

            object col_id_obj = gv_units.GetFocusedRowCellValue(col_id);
            if (col_id_obj == null)
            {
                return;
            }

            long _id = (long)col_id_obj;
            if (_id <= 0)
            {
                return;
            }

            id = _id;
            // Setting DialogResult before Close lets the caller see OK and read id and
            // barcode_value.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tb_search_KeyUp(object sender, KeyEventArgs e)
        {
            base_KeyUp(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls inside BeginInit/SuspendLayout pairs and wires every event handler.
        /// It sets the 700 ms buffered search delay, and the grid is read-only, with sorting,
        /// filtering, grouping and column menus turned off.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_retail_card_search));
            panel_grid = new PanelControl();
            lbl_no_rows = new LabelControl();
            grd_units = new GridControl();
            gv_units = new GridView();
            col_id = new GridColumn();
            col_is_active = new GridColumn();
            ri_check_active = new RepositoryItemCheckEdit();
            col_is_block = new GridColumn();
            ri_check_block = new RepositoryItemCheckEdit();
            img_collection = new ImageCollection(components);
            col_card_number = new GridColumn();
            col_retail_id = new GridColumn();
            col_response_at = new GridColumn();
            col_full_name = new GridColumn();
            col_next_evaluation_amount = new GridColumn();
            col_total_remain = new GridColumn();
            ri_check_svg = new RepositoryItemCheckEdit();
            tbl_search = new TableLayoutPanel();
            tb_search = new ButtonEdit();
            ((ISupportInitialize)panel_bottom).BeginInit();
            panel_bottom.SuspendLayout();
            ((ISupportInitialize)panel_content).BeginInit();
            panel_content.SuspendLayout();
            ((ISupportInitialize)panel_grid).BeginInit();
            panel_grid.SuspendLayout();
            ((ISupportInitialize)grd_units).BeginInit();
            ((ISupportInitialize)gv_units).BeginInit();
            ((ISupportInitialize)ri_check_active).BeginInit();
            ((ISupportInitialize)ri_check_block).BeginInit();
            ((ISupportInitialize)img_collection).BeginInit();
            ((ISupportInitialize)ri_check_svg).BeginInit();
            tbl_search.SuspendLayout();
            ((ISupportInitialize)tb_search.Properties).BeginInit();
            SuspendLayout();
            // 
            // btn_ok
            // 
            btn_ok.Appearance.BackColor = Color.ForestGreen;
            btn_ok.Appearance.Font = new Font("Tahoma", 18f, FontStyle.Bold);
            btn_ok.Appearance.ForeColor = Color.White;
            btn_ok.Appearance.Options.UseBackColor = true;
            btn_ok.Appearance.Options.UseFont = true;
            btn_ok.Appearance.Options.UseForeColor = true;
            btn_ok.AppearanceDisabled.BackColor = Color.ForestGreen;
            btn_ok.AppearanceDisabled.Options.UseBackColor = true;
            btn_ok.AppearanceHovered.BackColor = Color.ForestGreen;
            btn_ok.AppearanceHovered.Options.UseBackColor = true;
            btn_ok.AppearancePressed.BackColor = Color.ForestGreen;
            btn_ok.AppearancePressed.Options.UseBackColor = true;
            btn_ok.Location = new Point(546, 10);
            btn_ok.Click += new EventHandler(btn_ok_Click);
            // 
            // page_name
            // 
            page_name.Appearance.Font = new Font("Tahoma", 18f);
            page_name.Appearance.Options.UseFont = true;
            page_name.Size = new Size(854, 50);
            // 
            // panel_bottom
            // 
            panel_bottom.Location = new Point(0, 432);
            panel_bottom.Size = new Size(864, 68);
            // 
            // btn_cancel
            // 
            btn_cancel.Appearance.BackColor = Color.Firebrick;
            btn_cancel.Appearance.Font = new Font("Tahoma", 18f, FontStyle.Regular, GraphicsUnit.Point, 204);
            btn_cancel.Appearance.ForeColor = Color.White;
            btn_cancel.Appearance.Options.UseBackColor = true;
            btn_cancel.Appearance.Options.UseFont = true;
            btn_cancel.Appearance.Options.UseForeColor = true;
            btn_cancel.Location = new Point(710, 10);
            // 
            // panel_content
            // 
            panel_content.Controls.Add(panel_grid);
            panel_content.Controls.Add(tbl_search);
            panel_content.Size = new Size(864, 382);
            // 
            // panel_grid
            // 
            panel_grid.BorderStyle = BorderStyles.NoBorder;
            panel_grid.Controls.Add(lbl_no_rows);
            panel_grid.Controls.Add(grd_units);
            panel_grid.Dock = DockStyle.Fill;
            panel_grid.Location = new Point(10, 48);
            panel_grid.Margin = new System.Windows.Forms.Padding(0);
            panel_grid.Name = "panel_grid";
            panel_grid.Padding = new System.Windows.Forms.Padding(6);
            panel_grid.Size = new Size(844, 334);
            panel_grid.TabIndex = 1;
            // 
            // lbl_no_rows
            // 
            lbl_no_rows.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbl_no_rows.Appearance.BackColor = Color.White;
            lbl_no_rows.Appearance.Font = new Font("Tahoma", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            lbl_no_rows.Appearance.Options.UseBackColor = true;
            lbl_no_rows.Appearance.Options.UseFont = true;
            lbl_no_rows.Appearance.Options.UseTextOptions = true;
            lbl_no_rows.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lbl_no_rows.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lbl_no_rows.LineColor = Color.FromArgb(255, 128, 128);
            lbl_no_rows.Location = new Point(12, 104);
            lbl_no_rows.Name = "lbl_no_rows";
            lbl_no_rows.Size = new Size(820, 25);
            lbl_no_rows.TabIndex = 1;
            lbl_no_rows.Text = "Data not found";
            lbl_no_rows.Visible = false;
            // 
            // grd_units
            // 
            grd_units.Dock = DockStyle.Fill;
            grd_units.Location = new Point(6, 6);
            grd_units.MainView = gv_units;
            grd_units.Name = "grd_units";
            grd_units.RepositoryItems.AddRange(new RepositoryItem[] { ri_check_active, ri_check_block });
            grd_units.Size = new Size(832, 322);
            grd_units.TabIndex = 0;
            grd_units.ViewCollection.AddRange(new BaseView[] { gv_units });
            // 
            // gv_units
            // 
            gv_units.Appearance.HeaderPanel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            gv_units.Appearance.HeaderPanel.Options.UseFont = true;
            gv_units.Appearance.HeaderPanel.Options.UseTextOptions = true;
            gv_units.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            gv_units.Appearance.Row.Font = new Font("Tahoma", 9.75f);
            gv_units.Appearance.Row.Options.UseFont = true;
            gv_units.ColumnPanelRowHeight = 30;
            gv_units.Columns.AddRange(new GridColumn[] { col_id, col_is_active, col_is_block, col_card_number, col_retail_id, col_response_at, col_full_name, col_next_evaluation_amount, col_total_remain });
            gv_units.GridControl = grd_units;
            gv_units.Name = "gv_units";
            gv_units.OptionsBehavior.Editable = false;
            gv_units.OptionsCustomization.AllowColumnMoving = false;
            gv_units.OptionsCustomization.AllowFilter = false;
            gv_units.OptionsCustomization.AllowGroup = false;
            gv_units.OptionsCustomization.AllowSort = false;
            gv_units.OptionsMenu.EnableColumnMenu = false;
            gv_units.OptionsMenu.EnableFooterMenu = false;
            gv_units.OptionsMenu.EnableGroupPanelMenu = false;
            gv_units.OptionsMenu.ShowAutoFilterRowItem = false;
            gv_units.OptionsMenu.ShowGroupSortSummaryItems = false;
            gv_units.OptionsMenu.ShowSplitItem = false;
            gv_units.OptionsView.ShowDetailButtons = false;
            gv_units.OptionsView.ShowErrorPanel = DefaultBoolean.False;
            gv_units.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gv_units.OptionsView.ShowGroupExpandCollapseButtons = false;
            gv_units.OptionsView.ShowGroupPanel = false;
            gv_units.OptionsView.ShowIndicator = false;
            gv_units.RowHeight = 30;
            gv_units.MouseWheel += new MouseEventHandler(grd_units_MouseWheel);
            gv_units.DoubleClick += new EventHandler(gv_units_DoubleClick);
            // 
            // col_id
            // 
            col_id.Caption = "Id";
            col_id.FieldName = "id";
            col_id.Name = "col_id";
            col_id.OptionsColumn.AllowShowHide = false;
            // 
            // col_is_active
            // 
            col_is_active.Caption = "Active";
            col_is_active.ColumnEdit = ri_check_active;
            col_is_active.FieldName = "is_active";
            col_is_active.Fixed = FixedStyle.Left;
            col_is_active.ImageOptions.Alignment = StringAlignment.Center;
            col_is_active.ImageOptions.Image = (Image)resources.GetObject("col_is_active.ImageOptions.Image");
            col_is_active.Name = "col_is_active";
            col_is_active.ToolTip = "Active cards";
            col_is_active.Visible = true;
            col_is_active.VisibleIndex = 0;
            col_is_active.Width = 34;
            // 
            // ri_check_active
            // 
            ri_check_active.AutoHeight = false;
            ri_check_active.CheckStyle = CheckStyles.UserDefined;
            ri_check_active.ImageOptions.ImageUnchecked = (Image)resources.GetObject("ri_check_active.ImageOptions.ImageUnchecked");
            ri_check_active.Name = "ri_check_active";
            // 
            // col_is_block
            // 
            col_is_block.Caption = "Locked";
            col_is_block.ColumnEdit = ri_check_block;
            col_is_block.FieldName = "is_block";
            col_is_block.Fixed = FixedStyle.Left;
            col_is_block.ImageOptions.Alignment = StringAlignment.Center;
            col_is_block.ImageOptions.Image = Resources.icons8_бесконечность_16_grey;
            col_is_block.Name = "col_is_block";
            col_is_block.ToolTip = "Locked cards";
            col_is_block.Visible = true;
            col_is_block.VisibleIndex = 1;
            col_is_block.Width = 34;
            // 
            // ri_check_block
            // 
            ri_check_block.AutoHeight = false;
            ri_check_block.CheckStyle = CheckStyles.UserDefined;
            ri_check_block.ImageOptions.ImageIndexChecked = 1;
            ri_check_block.ImageOptions.Images = img_collection;
            ri_check_block.Name = "ri_check_block";
            // 
            // img_collection
            // 
            img_collection.ImageSize = new Size(12, 12);
            img_collection.ImageStream = (ImageCollectionStreamer)resources.GetObject("img_collection.ImageStream");
            img_collection.Images.SetKeyName(0, "item_0");
            img_collection.Images.SetKeyName(1, "item_1");
            img_collection.Images.SetKeyName(2, "item_2");
            // 
            // col_card_number
            // 
            col_card_number.Caption = "Card number";
            col_card_number.FieldName = "card_number";
            col_card_number.Name = "col_card_number";
            col_card_number.Visible = true;
            col_card_number.VisibleIndex = 2;
            // 
            // col_retail_id
            // 
            col_retail_id.Caption = "Program";
            col_retail_id.FieldName = "retail_id";
            col_retail_id.Name = "col_retail_id";
            col_retail_id.Visible = true;
            col_retail_id.VisibleIndex = 4;
            // 
            // col_response_at
            // 
            col_response_at.Caption = "Answer at";
            col_response_at.FieldName = "response_at";
            col_response_at.Name = "col_response_at";
            col_response_at.Visible = true;
            col_response_at.VisibleIndex = 6;
            // 
            // col_full_name
            // 
            col_full_name.Caption = "Full name";
            col_full_name.FieldName = "full_name";
            col_full_name.Name = "col_full_name";
            col_full_name.Visible = true;
            col_full_name.VisibleIndex = 7;
            // 
            // col_next_evaluation_amount
            // 
            col_next_evaluation_amount.Caption = "Evaluation amount";
            col_next_evaluation_amount.FieldName = "next_evaluation_amount";
            col_next_evaluation_amount.Name = "col_next_evaluation_amount";
            col_next_evaluation_amount.OptionsColumn.FixedWidth = true;
            col_next_evaluation_amount.Visible = true;
            col_next_evaluation_amount.VisibleIndex = 5;
            col_next_evaluation_amount.Width = 125;
            // 
            // col_total_remain
            // 
            col_total_remain.Caption = "Balance";
            col_total_remain.FieldName = "total_remain";
            col_total_remain.Name = "col_total_remain";
            col_total_remain.Visible = true;
            col_total_remain.VisibleIndex = 3;
            // 
            // ri_check_svg
            // 
            ri_check_svg.AutoHeight = false;
            ri_check_svg.CheckStyle = CheckStyles.UserDefined;
            ri_check_svg.ImageOptions.SvgImageChecked = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ri_check_svg.ImageOptions.SvgImageChecked");
            ri_check_svg.ImageOptions.SvgImageSize = new Size(16, 16);
            ri_check_svg.Name = "ri_check_svg";
            // 
            // tbl_search
            // 
            tbl_search.ColumnCount = 1;
            tbl_search.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tbl_search.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            tbl_search.Controls.Add(tb_search, 0, 0);
            tbl_search.Dock = DockStyle.Top;
            tbl_search.Location = new Point(10, 10);
            tbl_search.Name = "tbl_search";
            tbl_search.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            tbl_search.RowCount = 1;
            tbl_search.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tbl_search.Size = new Size(844, 38);
            tbl_search.TabIndex = 4;
            // 
            // tb_search
            // 
            tb_search.Dock = DockStyle.Fill;
            tb_search.Location = new Point(6, 5);
            tb_search.Name = "tb_search";
            tb_search.Properties.Appearance.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            tb_search.Properties.Appearance.Options.UseFont = true;
            tb_search.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Delete) });
            tb_search.Properties.EditValueChangedDelay = 700;
            tb_search.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
            tb_search.Size = new Size(832, 28);
            tb_search.TabIndex = 0;
            tb_search.ButtonClick += new ButtonPressedEventHandler(tb_search_ButtonClick);
            tb_search.EditValueChanged += new EventHandler(tb_search_EditValueChanged);
            tb_search.KeyPress += new KeyPressEventHandler(tb_search_KeyPress);
            tb_search.KeyUp += new KeyEventHandler(tb_search_KeyUp);
            // 
            // frm_retail_card_search
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(864, 500);
            IconOptions.ShowIcon = false;
            Name = "frm_retail_card_search";
            Text = "Retail card search";
            FormClosing += new FormClosingEventHandler(frm_card_search_FormClosing);
            Load += new EventHandler(Customer_Card_Search_Load);
            ((ISupportInitialize)panel_bottom).EndInit();
            panel_bottom.ResumeLayout(false);
            ((ISupportInitialize)panel_content).EndInit();
            panel_content.ResumeLayout(false);
            ((ISupportInitialize)panel_grid).EndInit();
            panel_grid.ResumeLayout(false);
            ((ISupportInitialize)grd_units).EndInit();
            ((ISupportInitialize)gv_units).EndInit();
            ((ISupportInitialize)ri_check_active).EndInit();
            ((ISupportInitialize)ri_check_block).EndInit();
            ((ISupportInitialize)img_collection).EndInit();
            ((ISupportInitialize)ri_check_svg).EndInit();
            tbl_search.ResumeLayout(false);
            ((ISupportInitialize)tb_search.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
