/*
 * Runs a borderless, maximized window that shows a sale to the customer. It holds a read-only grid
 * of sale lines, a large total label, an optional item picture over the grid, and an optional
 * right-hand panel that plays an image or video advertisement. Callers push everything in through
 * SetGridData, SetTotalData, SetItemInfo and SetImage, and the form fetches nothing itself. Load
 * restores a saved grid layout and then applies localized captions, Shown starts the
 * advertisement, Resize sizes its panel and FormClosing stops playback. Setting.cash_settings and
 * Setting.device_management control the picture's size and position and the advertisement.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Global.Settings;
using SybeTo.Models.Retail;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace SybeTo.Forms.rmk
{
    public class frm_rmk_second_screen : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Full path of the XML grid layout file. It is fixed at construction from the process
        /// working directory, so a later change of current directory does not move it.
        /// </summary>
        readonly string grid_layout_path;
        public frm_rmk_second_screen()
        {
            // Must run before any ProtectedStrings.Get call, including the one on the next line
            // and all of those in InitializeComponent.
            ProtectedStrings.Initialize();
            grid_layout_path = Environment.CurrentDirectory + ProtectedStrings.Get(1954445305 ^ -1080007800 ^ -874735847);
            InitializeComponent();
        }
        /// <summary>
        /// Overwrites the column captions with Languages lookups. Load calls this after the layout
        /// restore, so these captions win over any held in the layout file.
        /// </summary>
        private void translate()
        {
            gridColumn2.Caption = Languages.GetValue(ProtectedStrings.Get(unchecked(-(-1014387118)) ^ 1014439362));
            itemColumn.Caption = Languages.GetValue(ProtectedStrings.Get(-2008220175 ^ -2008187741));
            gridColumn3.Caption = Languages.GetValue(ProtectedStrings.Get(~469926413 ^ -470011506));
            gridColumn6.Caption = Languages.GetValue(ProtectedStrings.Get(175369804 << 5 ^ 1316767974));
            gridColumn7.Caption = Languages.GetValue(ProtectedStrings.Get(-1922343753 ^ -1016960279 ^ 1309187968));
            gridColumn4.Caption = Languages.GetValue(ProtectedStrings.Get(unchecked(-2131547395 + -1376920342) ^ 786476563));
            gridColumn8.Caption = Languages.GetValue(ProtectedStrings.Get(-2035014935 ^ -2034895289));
            gridColumn9.Caption = Languages.GetValue(ProtectedStrings.Get(1326238120 ^ 1326274134));
            gridColumn10.Caption = Languages.GetValue(ProtectedStrings.Get(1169780261 ^ 196919288 ^ 1308914127));
            gridColumn11.Caption = Languages.GetValue(ProtectedStrings.Get(196146255 >> 2 ^ 49126715));
            gridColumn12.Caption = Languages.GetValue(ProtectedStrings.Get(unchecked(-(32974299)) ^ -32933349));
            gridColumn13.Caption = Languages.GetValue(ProtectedStrings.Get(89270941 << 5 ^ -1438321670));
            gridColumn14.Caption = Languages.GetValue(ProtectedStrings.Get(1326238120 ^ 1326279132));
            gridColumn15.Caption = Languages.GetValue(ProtectedStrings.Get(-1888896202 << 6 ^ -630231788));
            gridColumn17.Caption = Languages.GetValue(ProtectedStrings.Get(-1922343753 ^ -1016960279 ^ 1309205120));
            gridColumn1.Caption = Languages.GetValue(ProtectedStrings.Get(853068407 ^ 853207045));
            colimage_base64.Caption = Languages.GetValue(ProtectedStrings.Get(unchecked(-(255499552)) ^ -255543780));
            gridColumn19.Caption = Languages.GetValue(ProtectedStrings.Get(-522635665 ^ -522656909));
            quantityDataGridViewTextBoxColumn.Caption = Languages.GetValue(ProtectedStrings.Get(1705138277 >> 1 ^ 852536580));
            priceDataGridViewTextBoxColumn.Caption = Languages.GetValue(ProtectedStrings.Get(1463533832 ^ 1463443874));
            priceColumn.Caption = Languages.GetValue(ProtectedStrings.Get(unchecked(758675675 + 475303490) ^ 1233965663));
            gridColumn20.Caption = Languages.GetValue(ProtectedStrings.Get(-1258338699 ^ -1258384677));
            totalColumn.Caption = Languages.GetValue(ProtectedStrings.Get(1769635234 ^ 1769671494));
            gridColumn18.Caption = Languages.GetValue(ProtectedStrings.Get(-399071389 ^ 761454010 ^ -984197041));
            gridColumn27.Caption = Languages.GetValue(ProtectedStrings.Get(600142366 ^ 600108252));
            colUnit.Caption = Languages.GetValue(ProtectedStrings.Get(unchecked(-2131547395 + -1376920342) ^ 786638081));
            gridColumn23.Caption = Languages.GetValue(ProtectedStrings.Get(-15977427 >> 3 ^ -1858155));
            // The caption label gets the localized text followed by a fixed suffix string.
            lblTotalCaption.Text = Languages.GetValue(ProtectedStrings.Get(1463533832 ^ 1463419338)) + ProtectedStrings.Get(2117225506 ^ 2117224622);
        }
        private void frm_second_screen_Load(object sender, EventArgs e)
        {
            // A missing file leaves the designer layout in place. Exceptions from the restore are
            // swallowed so the form still opens with that layout.
            if (File.Exists(grid_layout_path))
            {
                try
                {
                    gridView1.RestoreLayoutFromXml(grid_layout_path);
                }
                catch (Exception) { }
            }
            translate();
        }

        /// <summary>
        /// Sizes the item picture as a fraction of the form height and pins it to the bottom-left
        /// or bottom-right corner of the grid. ItemImageSize is a 1-based index into sizeList, so
        /// values outside 1..5 throw IndexOutOfRangeException. For example, Height 800 with
        /// ItemImageSize 3 gives ratio 0.2, a height of 160 and a width of (160/3)*4 = 53*4 = 212,
        /// so integer division makes it slightly narrower than 4:3.
        /// </summary>
        private void setSettingImageSize()
        {
            // Squeeze shrinks images larger than the control to fit but shows smaller ones at
            // their own size.
            pictureEdit1.Properties.SizeMode = PictureSizeMode.Squeeze;

            var sizeList = new float[] { 0.1f, 0.15f, 0.2f, 0.25f, 0.3f };
            var ratio = sizeList[Setting.cash_settings.ItemImageSize - 1];
            int newSize = (int)(this.Height * ratio);
            pictureEdit1.Height = newSize;
            pictureEdit1.Width = (newSize / 3) * 4;

            // The Y value puts the picture's bottom edge on the grid's bottom edge. Any position
            // other than Left or Right leaves the location unchanged.
            if (Setting.cash_settings.ItemImagePosition == ItemImagePositionEnum.Left)
            {
                pictureEdit1.Location = new Point(gridControl1.Location.X, (gridControl1.Height - pictureEdit1.Height) + gridControl1.Location.Y);
            }
            else if (Setting.cash_settings.ItemImagePosition ==ItemImagePositionEnum.Right)
            {
                pictureEdit1.Location = new Point((gridControl1.Width - pictureEdit1.Width) + gridControl1.Location.X, (gridControl1.Height - pictureEdit1.Height) + gridControl1.Location.Y);
            }
        }

        /// <summary>
        /// Focuses and selects the given row handle, then reads that row's cells. A row without a
        /// colrow value counts as no sale line and hides the picture. Values are unboxed with
        /// direct casts, so colUnit must hold a bool, the quantity, price, discount and total
        /// columns decimals, and colid_printer a long; a null or differently typed value there
        /// throws.
        /// </summary>
        public void SetItemInfo(int grid_row)
        {

            // Changing FocusedRowHandle raises FocusedRowChanged, which hides pictureEdit1. A
            // caller that wants the picture shown must call SetImage after this method, not before
            // it.
            if (gridView1.FocusedRowHandle != grid_row)
            {
                gridView1.FocusedRowHandle = grid_row;
                gridView1.ClearSelection();
                gridView1.SelectRow(gridView1.FocusedRowHandle);

            }
            if(gridView1.GetRowCellValue(grid_row, colrow) == null)
            {
                pictureEdit1.Visible = false;
                return;
            }
            bool isMeasurement = (bool)gridView1.GetRowCellValue(grid_row, colUnit);
            string itemName = gridView1.GetRowCellValue(grid_row, itemColumn).ToString();
            decimal itemQuantity = (decimal)gridView1.GetRowCellValue(grid_row, quantityDataGridViewTextBoxColumn);
            itemQuantity.ToString(ProtectedStrings.Get(unchecked(-2007298399 - 1374859754) ^ 912876825));
            decimal itemPrice = (decimal)gridView1.GetRowCellValue(grid_row, priceColumn);
            itemPrice.ToString(ProtectedStrings.Get(1455472782 ^ 1455552800));
            decimal discount = (decimal)gridView1.GetRowCellValue(grid_row, discountColumn);
            if (discount > 0)
            {
                string discountTxt = string.Format(ProtectedStrings.Get(-248802700 ^ -248922762), discount);
            }
            else if (discount < 0)
            {
                string discountTxt = string.Format(ProtectedStrings.Get(-56820962 ^ -56699856), discount);
            }

            decimal total = (decimal)gridView1.GetRowCellValue(grid_row, totalColumn);
            string new_change = total.ToString(ProtectedStrings.Get(-1355356221 << 2 ^ -1126521182));

            try
            {
                CustomerDisplaySaleString sale_cs = new CustomerDisplaySaleString();
                sale_cs.item_name = gridView1.GetRowCellValue(grid_row, itemColumn).ToString();
                sale_cs.quantity_dec = (decimal)gridView1.GetRowCellValue(grid_row, quantityDataGridViewTextBoxColumn);
                sale_cs.price_dec = (decimal)gridView1.GetRowCellValue(grid_row, priceDataGridViewTextBoxColumn);
            }
            catch (Exception err)
            {
                string s = err.Message;
            }


            var rows_id = gridView1.GetRowCellValue(grid_row, colid_printer);
            // Rows without an item id stop here, before any picture handling.
            if (rows_id == null) return;
            long itemID = (long)rows_id;
            if (Setting.cash_settings.ShowItemImage)
            {
                if(pictureEdit1.Visible)
                {
                    // With pictures enabled, the previous item's picture is hidden here. Only
                    // SetImage makes pictureEdit1 visible again.
                    pictureEdit1.Hide(); //Clear old image visible
                }
                if (gridView1.GetRowCellValue(grid_row, colitem_is_for_sale) == null)
                {
                    return;
                }
                var boolForSale = (bool)gridView1.GetRowCellValue(grid_row, colitem_is_for_sale);

                if (boolForSale) return;


			    var imageBase64 = gridView1.GetRowCellValue(grid_row, colimage_base64);
                if (imageBase64 == null)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(imageBase64.ToString()))
                {
                    return;
                }


            }

        }

        

        /// <summary>
        /// Rebinds the grid to the given data source, with BeginUpdate/EndUpdate around the change
        /// so the view repaints once. When the focused row has no colrow value, as after binding an
        /// empty list, the total label is reset to zero in its format. The picture is then resized,
        /// since its size depends on the current form height.
        /// </summary>
        public void SetGridData(object data)
        {
            gridView1.BeginUpdate();
            gridControl1.DataSource = data;
            gridView1.EndUpdate();

            if (gridView1.GetFocusedRowCellValue(colrow) == null)
            {
                lblTotal.Text = 0.ToString(ProtectedStrings.Get(~-1961104251 ^ 1961175764));
            }

            setSettingImageSize();
        }

        /// <summary>
        /// Shows the amount argument as the total exactly as passed in, with no formatting applied
        /// here.
        /// </summary>
        public void SetTotalData(string total, string discount, string amount)
        {
            lblTotal.Text = amount;
        }
        /// <summary>
        /// Sets the advertising panel's width as a percentage of the form width; for example, a
        /// 1920-pixel form at 25 gives 1920*25/100 = 480 pixels. A zero or negative setting hides
        /// the panel instead, and nothing in this form makes it visible again.
        /// </summary>
        private void frm_second_screen_Resize(object sender, EventArgs e)
        {
            if (Setting.device_management.SecondDisplayAdvWidthInPercent>0)
            {
                panelControl2.Width = this.Width * Setting.device_management.SecondDisplayAdvWidthInPercent / 100;
            }
            else
            {
                panelControl2.Visible = false;
            }
        }

        /// <summary>
        /// Starts the advertisement only when a positive width percentage is set and the configured
        /// file exists. The extension is trimmed and lower-cased first, so matching ignores case.
        /// One group of extensions is loaded as a still image and another is handed to the media
        /// player; any other extension leaves the designer image in pictureBox1.
        /// </summary>
        private void frm_second_screen_Shown(object sender, EventArgs e)
        {
            if (Setting.device_management.SecondDisplayAdvWidthInPercent > 0 && !string.IsNullOrWhiteSpace(Setting.device_management.SecondDisplayAdvFilePath) && File.Exists(Setting.device_management.SecondDisplayAdvFilePath))
            {
                string fileExt = Path.GetExtension(Setting.device_management.SecondDisplayAdvFilePath).Trim().ToLower();

                if (fileExt == ProtectedStrings.Get(-522635665 ^ -522471973)
                    || fileExt == ProtectedStrings.Get(2117225506 ^ 2117128162)
                    || fileExt == ProtectedStrings.Get(1636326204 ^ 1636491036))
                {
                    axWindowsMediaPlayer1.Visible = false;
                    // Image.FromFile keeps the file open for as long as the image lives, so the
                    // file cannot be replaced while it is shown.
                    pictureBox1.Image = System.Drawing.Image.FromFile(Path.Combine(Setting.device_management.SecondDisplayAdvFilePath));
                }
                else if (fileExt == ProtectedStrings.Get(unchecked(-(-469803165)) ^ 469902161)
                    || fileExt == ProtectedStrings.Get(89270941 << 5 ^ -1438134152)
                    || fileExt == ProtectedStrings.Get(~-1961104251 ^ 1961267358)
                    || fileExt == ProtectedStrings.Get(-399071389 ^ 761454010 ^ -984155863)
                    || fileExt == ProtectedStrings.Get(2132145578 >> 6 ^ 33477674)
                    || fileExt == ProtectedStrings.Get(1705138277 >> 1 ^ 852731962)
                    || fileExt == ProtectedStrings.Get(unchecked(-(-1014387118)) ^ 1014289850))
                {
                    // The player is configured, muted and made visible before URL is assigned, so
                    // sound is already off when the media loads. The still-image control is then
                    // hidden so the player fills the panel.
                    axWindowsMediaPlayer1.uiMode = ProtectedStrings.Get(~1248042971 ^ -1247878134);
                    axWindowsMediaPlayer1.settings.setMode(ProtectedStrings.Get(474778780 ^ 474876070), true);
                    axWindowsMediaPlayer1.settings.mute = true;
                    axWindowsMediaPlayer1.Visible = true;
                    axWindowsMediaPlayer1.URL = Setting.device_management.SecondDisplayAdvFilePath;
                    pictureBox1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows the item picture, or hides it when img is null. Its size and position come from
        /// setSettingImageSize, which SetGridData runs.
        /// </summary>
        public void SetImage(Image img)
        {
            if (img == null)
            {
                pictureEdit1.Visible = false;
                return;
            }
            pictureEdit1.Image = img;
            pictureEdit1.Visible = true;
        }

        /// <summary>
        /// Any focus change, including the one SetItemInfo makes, hides the picture so an image
        /// from the previous row is not left showing.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            pictureEdit1.Visible = false;
        }

        /// <summary>
        /// Stops playback only when Shown made the player visible. Errors from the player are
        /// swallowed so closing goes ahead.
        /// </summary>
        private void frm_second_screen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (axWindowsMediaPlayer1.Visible)
            {
                try
                {
                    axWindowsMediaPlayer1.Ctlcontrols.stop();
                }
                catch (Exception)
                {
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container-owned components (both image lists and the timer); base.Dispose
        /// handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a top panel with the total labels, the grid with its picture
        /// overlay filling the rest, and a right-docked panel holding both the still-image control
        /// and the media player. Every name, caption, field name and font family comes from
        /// ProtectedStrings, so Initialize must already have run. Six columns are visible by
        /// default (row number, item, quantity, price, total and a check column). The others stay
        /// hidden but still hold values that SetItemInfo reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_rmk_second_screen));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colitem_is_for_sale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colimage_base64 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantityDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceDataGridViewTextBoxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.totalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalCaption = new DevExpress.XtraEditors.LabelControl();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid_printer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.itemColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox1 = new DevExpress.XtraEditors.PictureEdit();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ProtectedStrings.Get(-1972926089 ^ -1972963183))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, ProtectedStrings.Get(-1769451729 ^ -1769390791));
            this.imageList1.Images.SetKeyName(1, ProtectedStrings.Get(196146255 >> 2 ^ 49106749));
            this.imageList1.Images.SetKeyName(2, ProtectedStrings.Get(-248802700 ^ -248848322));
            this.imageList1.Images.SetKeyName(3, ProtectedStrings.Get(-1395782619 ^ -1395687871));
            this.imageList1.Images.SetKeyName(4, ProtectedStrings.Get(unchecked(-742783124 - -480848926) ^ -261996042));
            this.imageList1.Images.SetKeyName(5, ProtectedStrings.Get(1958612777 ^ 1958706619));
            this.imageList1.Images.SetKeyName(6, ProtectedStrings.Get(-1283045146 ^ -1282983360));
            this.imageList1.Images.SetKeyName(7, ProtectedStrings.Get(unchecked(-1277299663 + -877014821) ^ 2140583878));
            this.imageList1.Images.SetKeyName(8, ProtectedStrings.Get(1559614136 ^ 1559535710));
            this.imageList1.Images.SetKeyName(9, ProtectedStrings.Get(-697979122 ^ -698033122));
            this.imageList1.Images.SetKeyName(10, ProtectedStrings.Get(800262398 ^ 800226262));
            // 
            // colUnit
            // 
            this.colUnit.Caption = ProtectedStrings.Get(-697979122 ^ -697834864);
            this.colUnit.FieldName = ProtectedStrings.Get(1310155177 ^ 1310010475);
            this.colUnit.Name = ProtectedStrings.Get(-1185347791 ^ -1185199403);
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(393205975 >> 5 ^ 12286310), 10F);
            this.gridColumn14.AppearanceCell.Options.UseFont = true;
            this.gridColumn14.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(unchecked(758675675 + 475303490) ^ 1233938725), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn14.AppearanceHeader.Options.UseFont = true;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = ProtectedStrings.Get(-1961322644 ^ -1961282344);
            this.gridColumn14.FieldName = ProtectedStrings.Get(175369804 << 5 ^ 1316775014);
            this.gridColumn14.Name = ProtectedStrings.Get(853068407 ^ 853107813);
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = ProtectedStrings.Get(-15977427 >> 3 ^ -2083681);
            this.gridColumn27.FieldName = ProtectedStrings.Get(unchecked(786109204 + -928070611) ^ -142056075);
            this.gridColumn27.Name = ProtectedStrings.Get(386623063 >> 4 ^ 24183847);
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(880379174 ^ 880378502), 10F);
            this.gridColumn13.AppearanceCell.Options.UseFont = true;
            this.gridColumn13.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(unchecked(1164192392 - 1891136535) ^ -727001015), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn13.AppearanceHeader.Options.UseFont = true;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = ProtectedStrings.Get(-1355356221 << 2 ^ -1126548666);
            this.gridColumn13.FieldName = ProtectedStrings.Get(unchecked(-1834659091 + 271421854) ^ -1563211503);
            this.gridColumn13.Name = ProtectedStrings.Get(-94800373 ^ -94839861);
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(600142366 ^ 600143294), 10F);
            this.gridColumn15.AppearanceCell.Options.UseFont = true;
            this.gridColumn15.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-700161702 ^ -700117150), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn15.AppearanceHeader.Options.UseFont = true;
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn15.Caption = ProtectedStrings.Get(72358723 ^ 72463741);
            this.gridColumn15.FieldName = ProtectedStrings.Get(~-1961104251 ^ 1961213200);
            this.gridColumn15.Name = ProtectedStrings.Get(1954445305 ^ -1080007800 ^ -874530051);
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = ProtectedStrings.Get(1169780261 ^ 196919288 ^ 1308917619);
            this.gridColumn16.FieldName = ProtectedStrings.Get(-56820962 ^ -56797736);
            this.gridColumn16.Name = ProtectedStrings.Get(1326238120 ^ 1326278516);
            this.gridColumn16.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(-847822244 ^ 1402007060 ^ -1628984344), 10F);
            this.gridColumn17.AppearanceCell.Options.UseFont = true;
            this.gridColumn17.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-994934727 ^ -994841087), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn17.AppearanceHeader.Options.UseFont = true;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = ProtectedStrings.Get(-190242972 ^ -190271080);
            this.gridColumn17.FieldName = ProtectedStrings.Get(unchecked(786109204 + -928070611) ^ -142051241);
            this.gridColumn17.Name = ProtectedStrings.Get(-2035014935 ^ -2034922017);
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = ProtectedStrings.Get(unchecked(-1750338783 + -188753607) ^ -1939241454);
            this.gridColumn18.FieldName = ProtectedStrings.Get(100972027 ^ 101121965);
            this.gridColumn18.Name = ProtectedStrings.Get(-1079754424 ^ -1079637212);
            // 
            // colrow
            // 
            this.colrow.Caption = ProtectedStrings.Get(175369804 << 5 ^ 1316775648);
            this.colrow.FieldName = ProtectedStrings.Get(2070739586 ^ 2070762988);
            this.colrow.Name = ProtectedStrings.Get(unchecked(-(2084325863)) ^ -2084431517);
            this.colrow.OptionsColumn.AllowShowHide = false;
            this.colrow.OptionsColumn.AllowSize = false;
            this.colrow.OptionsColumn.FixedWidth = true;
            this.colrow.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // colitem_is_for_sale
            // 
            this.colitem_is_for_sale.Caption = ProtectedStrings.Get(unchecked(1568150702 - 2100543571) ^ -532284469);
            this.colitem_is_for_sale.FieldName = ProtectedStrings.Get(-1355356221 << 2 ^ -1126551390);
            this.colitem_is_for_sale.Name = ProtectedStrings.Get(-1103012265 >> 3 ^ -137788404);
            this.colitem_is_for_sale.OptionsColumn.AllowShowHide = false;
            // 
            // colimage_base64
            // 
            this.colimage_base64.Caption = ProtectedStrings.Get(880379174 ^ 880290510);
            this.colimage_base64.FieldName = ProtectedStrings.Get(-1283045146 ^ -1282939108);
            this.colimage_base64.Name = ProtectedStrings.Get(456861951 ^ 456825067);
            this.colimage_base64.OptionsColumn.AllowShowHide = false;
            this.colimage_base64.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = ProtectedStrings.Get(unchecked(-240990299 + -1910788260) ^ 2143274799);
            this.gridColumn19.FieldName = ProtectedStrings.Get(72358723 ^ 72461079);
            this.gridColumn19.Name = ProtectedStrings.Get(1455472782 ^ 1455517948);
            this.gridColumn19.OptionsColumn.AllowShowHide = false;
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            // 
            // priceColumn
            // 
            this.priceColumn.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(-56820962 ^ -56820546), 10F);
            this.priceColumn.AppearanceCell.Options.UseFont = true;
            this.priceColumn.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(~310215370 ^ -310177011), 12F, System.Drawing.FontStyle.Bold);
            this.priceColumn.AppearanceHeader.Options.UseFont = true;
            this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priceColumn.Caption = ProtectedStrings.Get(~469926413 ^ -469971614);
            this.priceColumn.DisplayFormat.FormatString = ProtectedStrings.Get(-878634340 ^ -878697678);
            this.priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceColumn.FieldName = ProtectedStrings.Get(unchecked(-(-1014387118)) ^ 1014489370);
            this.priceColumn.Name = ProtectedStrings.Get(1636326204 ^ 1636428792);
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = ProtectedStrings.Get(unchecked(-(-362971669)) ^ 362860353);
            this.gridColumn26.FieldName = ProtectedStrings.Get(-1395926524 ^ -1396074648);
            this.gridColumn26.Name = ProtectedStrings.Get(-1086845381 ^ -1086700613);
            this.gridColumn26.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(unchecked(-479217182 - -1657644000) ^ 1178425954), 10F);
            this.gridColumn20.AppearanceCell.Options.UseFont = true;
            this.gridColumn20.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-522635665 ^ -522692521), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn20.AppearanceHeader.Options.UseFont = true;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = ProtectedStrings.Get(9775188 ^ 9736168);
            this.gridColumn20.DisplayFormat.FormatString = ProtectedStrings.Get(unchecked(-1977947782 - 177294224) ^ 2139661380);
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = ProtectedStrings.Get(-1103012265 >> 3 ^ -137786350);
            this.gridColumn20.Name = ProtectedStrings.Get(unchecked(-(-1444036794)) ^ 1444144980);
            this.gridColumn20.OptionsColumn.AllowShowHide = false;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.Caption = ProtectedStrings.Get(unchecked(-(-1932979302)) ^ 1933013086);
            this.quantityDataGridViewTextBoxColumn.FieldName = ProtectedStrings.Get(-1258338699 ^ -1258366461);
            this.quantityDataGridViewTextBoxColumn.Name = ProtectedStrings.Get(-1769451729 ^ -1769352283);
            this.quantityDataGridViewTextBoxColumn.Visible = true;
            this.quantityDataGridViewTextBoxColumn.VisibleIndex = 2;
            this.quantityDataGridViewTextBoxColumn.Width = 65;
            // 
            // discountColumn
            // 
            this.discountColumn.Caption = ProtectedStrings.Get(1954445305 ^ -1080007800 ^ -874535607);
            this.discountColumn.FieldName = ProtectedStrings.Get(1081455996 ^ 1081605748);
            this.discountColumn.Name = ProtectedStrings.Get(~-2068414069 ^ 2068526460);
            this.discountColumn.OptionsColumn.AllowShowHide = false;
            this.discountColumn.OptionsColumn.FixedWidth = true;
            this.discountColumn.UnboundExpression = ProtectedStrings.Get(~59217589 ^ -59123674);
            this.discountColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.Caption = ProtectedStrings.Get(-1079754424 ^ -1079645882);
            this.priceDataGridViewTextBoxColumn.DisplayFormat.FormatString = ProtectedStrings.Get(unchecked(-(-362971669)) ^ 363051963);
            this.priceDataGridViewTextBoxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceDataGridViewTextBoxColumn.FieldName = ProtectedStrings.Get(unchecked(593429644 - 675774182) ^ -82434238);
            this.priceDataGridViewTextBoxColumn.Name = ProtectedStrings.Get(1770599143 ^ 1770557461);
            this.priceDataGridViewTextBoxColumn.Visible = true;
            this.priceDataGridViewTextBoxColumn.VisibleIndex = 3;
            this.priceDataGridViewTextBoxColumn.Width = 95;
            // 
            // totalColumn
            // 
            this.totalColumn.Caption = ProtectedStrings.Get(393205975 >> 5 ^ 12244698);
            this.totalColumn.DisplayFormat.FormatString = ProtectedStrings.Get(unchecked(-(2087913007)) ^ -2087862145);
            this.totalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.totalColumn.FieldName = ProtectedStrings.Get(unchecked(-1834659091 + 271421854) ^ -1563210585);
            this.totalColumn.Name = ProtectedStrings.Get(-480822819 ^ -819324049 ^ 746372730);
            this.totalColumn.UnboundExpression = ProtectedStrings.Get(-1888896202 << 6 ^ -630227858);
            this.totalColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.totalColumn.Visible = true;
            this.totalColumn.VisibleIndex = 4;
            this.totalColumn.Width = 101;
            // 
            // rowsColumn
            // 
            this.rowsColumn.AppearanceCell.Options.UseTextOptions = true;
            this.rowsColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rowsColumn.Caption = ProtectedStrings.Get(-15977427 >> 3 ^ -2074141);
            this.rowsColumn.FieldName = ProtectedStrings.Get(175369804 << 5 ^ 1316753514);
            this.rowsColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.rowsColumn.Name = ProtectedStrings.Get(-697979122 ^ -697834440);
            this.rowsColumn.OptionsColumn.AllowSize = false;
            this.rowsColumn.OptionsColumn.FixedWidth = true;
            this.rowsColumn.OptionsColumn.ReadOnly = true;
            this.rowsColumn.Visible = true;
            this.rowsColumn.VisibleIndex = 0;
            this.rowsColumn.Width = 45;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = ProtectedStrings.Get(1054912713 << 4 ^ -301381670);
            this.gridColumn22.FieldName = ProtectedStrings.Get(837177265 ^ 837027013);
            this.gridColumn22.Name = ProtectedStrings.Get(unchecked(1568150702 - 2100543571) ^ -532275253);
            this.gridColumn22.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = ProtectedStrings.Get(unchecked(-1834659091 + 271421854) ^ -1563381955);
            this.gridColumn23.FieldName = ProtectedStrings.Get(828878015 << 2 ^ -979568342);
            this.gridColumn23.Name = ProtectedStrings.Get(923525444 ^ 923380410);
            this.gridColumn23.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = ProtectedStrings.Get(unchecked(-240990299 + -1910788260) ^ 2143188265);
            this.gridColumn24.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn24.FieldName = ProtectedStrings.Get(~469926413 ^ -469814846);
            this.gridColumn24.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.gridColumn24.Name = ProtectedStrings.Get(196146255 >> 2 ^ 49181013);
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 5;
            this.gridColumn24.Width = 30;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject(ProtectedStrings.Get(1429525964 ^ 1429641642))));
            this.repositoryItemCheckEdit1.Name = ProtectedStrings.Get(-130326928 ^ -1535296536 ^ 1547970888);
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = ProtectedStrings.Get(-1159272377 ^ -1159243623);
            this.gridColumn21.FieldName = ProtectedStrings.Get(-1283045146 ^ -1282934756);
            this.gridColumn21.Name = ProtectedStrings.Get(-768863047 >> 1 ^ -384320696);
            this.gridColumn21.OptionsColumn.AllowShowHide = false;
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = ProtectedStrings.Get(1769635234 ^ 1769484452);
            this.gridColumn25.FieldName = ProtectedStrings.Get(-871550948 ^ -871585350);
            this.gridColumn25.Name = ProtectedStrings.Get(unchecked(-(32974299)) ^ -32860393);
            this.gridColumn25.OptionsColumn.AllowShowHide = false;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ProtectedStrings.Get(843239766 ^ 843088526))));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, ProtectedStrings.Get(923525444 ^ 923383110));
            this.imageList2.Images.SetKeyName(1, ProtectedStrings.Get(-1395782619 ^ -1395894215));
            this.imageList2.Images.SetKeyName(2, ProtectedStrings.Get(-847822244 ^ 1402007060 ^ -1629095812));
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblTotal);
            this.panelControl1.Controls.Add(this.lblTotalCaption);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = ProtectedStrings.Get(456861951 ^ 456830327);
            this.panelControl1.Size = new System.Drawing.Size(515, 96);
            this.panelControl1.TabIndex = 4;
            // 
            // lblTotal
            // 
            this.lblTotal.Appearance.Font = new System.Drawing.Font(ProtectedStrings.Get(-697979122 ^ -697980754), 35F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Appearance.Options.UseFont = true;
            this.lblTotal.Location = new System.Drawing.Point(5, 31);
            this.lblTotal.Name = ProtectedStrings.Get(142615867 ^ 142742517);
            this.lblTotal.ShowLineShadow = false;
            this.lblTotal.Size = new System.Drawing.Size(309, 62);
            this.lblTotal.TabIndex = 7;
            this.lblTotal.Text = ProtectedStrings.Get(unchecked(758675675 + 475303490) ^ 1234115249);
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.Appearance.Font = new System.Drawing.Font(ProtectedStrings.Get(-1395926524 ^ -1395925596), 18F, System.Drawing.FontStyle.Bold);
            this.lblTotalCaption.Appearance.Options.UseFont = true;
            this.lblTotalCaption.Location = new System.Drawing.Point(5, 5);
            this.lblTotalCaption.Name = ProtectedStrings.Get(-423702195 ^ -423827527);
            this.lblTotalCaption.ShowLineShadow = false;
            this.lblTotalCaption.Size = new System.Drawing.Size(139, 32);
            this.lblTotalCaption.TabIndex = 6;
            this.lblTotalCaption.Text = ProtectedStrings.Get(-1395926524 ^ -1396052690);
            // 
            // bar1
            // 
            this.bar1.BarName = ProtectedStrings.Get(-190242972 ^ -190100418);
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = ProtectedStrings.Get(unchecked(-(-362971669)) ^ 362860879);
            this.bar1.Visible = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(592037033 ^ 592036617), 10F);
            this.gridColumn12.AppearanceCell.Options.UseFont = true;
            this.gridColumn12.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(1636326204 ^ 1636381956), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn12.AppearanceHeader.Options.UseFont = true;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = ProtectedStrings.Get(~1248042971 ^ -1247951696);
            this.gridColumn12.FieldName = ProtectedStrings.Get(-56820962 ^ -56797612);
            this.gridColumn12.Name = ProtectedStrings.Get(-1159272377 ^ -1159248587);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureEdit1.Location = new System.Drawing.Point(10, 179);
            this.pictureEdit1.Name = ProtectedStrings.Get(-1086845381 ^ -1086704867);
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(100, 100);
            this.pictureEdit1.TabIndex = 1;
            this.pictureEdit1.Visible = false;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.pictureEdit1);
            this.panelControl3.Controls.Add(this.gridControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 96);
            this.panelControl3.Name = ProtectedStrings.Get(unchecked(-1834659091 + 271421854) ^ -1563371131);
            this.panelControl3.Padding = new System.Windows.Forms.Padding(5);
            this.panelControl3.Size = new System.Drawing.Size(515, 449);
            this.panelControl3.TabIndex = 5;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(7, 7);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = ProtectedStrings.Get(1169780261 ^ 196919288 ^ 1309103515);
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(501, 435);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font(ProtectedStrings.Get(-837549632 ^ -837455880), 12F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font(ProtectedStrings.Get(-1210805391 ^ -1210805039), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.ColumnPanelRowHeight = 30;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid_printer,
            this.gridColumn1,
            this.gridColumn2,
            this.itemColumn,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18,
            this.colrow,
            this.colitem_is_for_sale,
            this.colimage_base64,
            this.gridColumn19,
            this.priceColumn,
            this.gridColumn20,
            this.gridColumn21,
            this.quantityDataGridViewTextBoxColumn,
            this.discountColumn,
            this.priceDataGridViewTextBoxColumn,
            this.totalColumn,
            this.rowsColumn,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.colUnit});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = ProtectedStrings.Get(474778780 ^ 474872580);
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowMergedGrouping = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsCustomization.CustomizationFormSearchBoxVisible = true;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.gridView1.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsMenu.ShowSplitItem = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowErrorPanel = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.RowHeight = 30;
            this.gridView1.ViewCaptionHeight = 20;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // colid_printer
            // 
            this.colid_printer.Caption = ProtectedStrings.Get(unchecked(854026682 + 681307975) ^ 1535279717);
            this.colid_printer.FieldName = ProtectedStrings.Get(-881894809 ^ -881934017);
            this.colid_printer.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colid_printer.Name = ProtectedStrings.Get(-881894809 ^ -881934067);
            this.colid_printer.OptionsColumn.AllowShowHide = false;
            this.colid_printer.OptionsColumn.AllowSize = false;
            this.colid_printer.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = ProtectedStrings.Get(-881894809 ^ -882043985);
            this.gridColumn1.FieldName = ProtectedStrings.Get(~-1961104251 ^ 1961253512);
            this.gridColumn1.Name = ProtectedStrings.Get(unchecked(-(-1932979302)) ^ 1932830334);
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = ProtectedStrings.Get(175369804 << 5 ^ 1316777704);
            this.gridColumn2.DisplayFormat.FormatString = ProtectedStrings.Get(89270941 << 5 ^ -1438357348);
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = ProtectedStrings.Get(-2008220175 ^ -2008193455);
            this.gridColumn2.Name = ProtectedStrings.Get(-1395782619 ^ -1395681389);
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Width = 70;
            // 
            // itemColumn
            // 
            this.itemColumn.Caption = ProtectedStrings.Get(365469699 ^ -909175447 ^ -603581922);
            this.itemColumn.FieldName = ProtectedStrings.Get(1770599143 ^ 1770558837);
            this.itemColumn.Name = ProtectedStrings.Get(600142366 ^ 600107464);
            this.itemColumn.Visible = true;
            this.itemColumn.VisibleIndex = 1;
            this.itemColumn.Width = 236;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(-847822244 ^ 1402007060 ^ -1628984344), 10F);
            this.gridColumn3.AppearanceCell.Options.UseFont = true;
            this.gridColumn3.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-1306808263 ^ -1306862079), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn3.AppearanceHeader.Options.UseFont = true;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = ProtectedStrings.Get(995282391 ^ 995322495);
            this.gridColumn3.FieldName = ProtectedStrings.Get(unchecked(-(-1787835752)) ^ 1787932318);
            this.gridColumn3.Name = ProtectedStrings.Get(-871550948 ^ -871584754);
            this.gridColumn3.Width = 151;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(unchecked(-(2087913007)) ^ -2087911823), 10F);
            this.gridColumn4.AppearanceCell.Options.UseFont = true;
            this.gridColumn4.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-1159272377 ^ -1159231873), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn4.AppearanceHeader.Options.UseFont = true;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = ProtectedStrings.Get(-190242972 ^ -190269996);
            this.gridColumn4.FieldName = ProtectedStrings.Get(~-1961104251 ^ 1961212304);
            this.gridColumn4.Name = ProtectedStrings.Get(~59217589 ^ -59128908);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = ProtectedStrings.Get(600142366 ^ 600103170);
            this.gridColumn5.FieldName = ProtectedStrings.Get(-1864206246 ^ -1864117404);
            this.gridColumn5.Name = ProtectedStrings.Get(1705138277 >> 1 ^ 852526956);
            this.gridColumn5.OptionsColumn.AllowShowHide = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(~1958620718 ^ -1958619535), 10F);
            this.gridColumn6.AppearanceCell.Options.UseFont = true;
            this.gridColumn6.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-1208075959 ^ -1208002703), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn6.AppearanceHeader.Options.UseFont = true;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = ProtectedStrings.Get(unchecked(1080724610 - -1492119384) ^ -1722024666);
            this.gridColumn6.FieldName = ProtectedStrings.Get(1355775761 ^ 1355732121);
            this.gridColumn6.Name = ProtectedStrings.Get(880379174 ^ 880291470);
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(-158612731 ^ -158612315), 10F);
            this.gridColumn7.AppearanceCell.Options.UseFont = true;
            this.gridColumn7.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(995282391 ^ 995337199), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn7.AppearanceHeader.Options.UseFont = true;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = ProtectedStrings.Get(-1283045146 ^ -1282940114);
            this.gridColumn7.FieldName = ProtectedStrings.Get(unchecked(-(-1014387118)) ^ 1014495814);
            this.gridColumn7.Name = ProtectedStrings.Get(474778780 ^ 474816662);
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(-1159272377 ^ -1159270425), 10F);
            this.gridColumn8.AppearanceCell.Options.UseFont = true;
            this.gridColumn8.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(~469926413 ^ -470019126), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn8.AppearanceHeader.Options.UseFont = true;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = ProtectedStrings.Get(1326238120 ^ 1326278020);
            this.gridColumn8.FieldName = ProtectedStrings.Get(-56820962 ^ -56797352);
            this.gridColumn8.Name = ProtectedStrings.Get(175369804 << 5 ^ 1316775396);
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(100972027 ^ 100971099), 10F);
            this.gridColumn9.AppearanceCell.Options.UseFont = true;
            this.gridColumn9.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-1185347791 ^ -1185388279), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn9.AppearanceHeader.Options.UseFont = true;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = ProtectedStrings.Get(-1103012265 >> 3 ^ -137787204);
            this.gridColumn9.FieldName = ProtectedStrings.Get(-871550948 ^ -871588706);
            this.gridColumn9.Name = ProtectedStrings.Get(1429525964 ^ 1429567854);
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(~-2068414069 ^ 2068412884), 10F);
            this.gridColumn10.AppearanceCell.Options.UseFont = true;
            this.gridColumn10.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(-827934531 ^ -827861371), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn10.AppearanceHeader.Options.UseFont = true;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = ProtectedStrings.Get(-700161702 ^ -700071344);
            this.gridColumn10.FieldName = ProtectedStrings.Get(unchecked(593429644 - 675774182) ^ -82433692);
            this.gridColumn10.Name = ProtectedStrings.Get(-130326928 ^ -1535296536 ^ 1548208508);
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Font = new System.Drawing.Font(ProtectedStrings.Get(-871550948 ^ -871548996), 10F);
            this.gridColumn11.AppearanceCell.Options.UseFont = true;
            this.gridColumn11.AppearanceHeader.Font = new System.Drawing.Font(ProtectedStrings.Get(456861951 ^ 456804039), 12F, System.Drawing.FontStyle.Bold);
            this.gridColumn11.AppearanceHeader.Options.UseFont = true;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = ProtectedStrings.Get(unchecked(1164192392 - 1891136535) ^ -727050413);
            this.gridColumn11.FieldName = ProtectedStrings.Get(-97095353 ^ -97002431);
            this.gridColumn11.Name = ProtectedStrings.Get(unchecked(-1260037456 - -309276540) ^ -950720764);
            // 
            // bar2
            // 
            this.bar2.BarName = ProtectedStrings.Get(393205975 >> 5 ^ 12134704);
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.Text = ProtectedStrings.Get(837177265 ^ 837032007);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.panelControl3);
            this.panelControl4.Controls.Add(this.panelControl1);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = ProtectedStrings.Get(1559614136 ^ 1559713508);
            this.panelControl4.Size = new System.Drawing.Size(515, 545);
            this.panelControl4.TabIndex = 2;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.pictureBox1);
            this.panelControl2.Controls.Add(this.axWindowsMediaPlayer1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(515, 0);
            this.panelControl2.Name = ProtectedStrings.Get(-1079754424 ^ -1079589596);
            this.panelControl2.Size = new System.Drawing.Size(274, 545);
            this.panelControl2.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.EditValue = resources.GetObject(ProtectedStrings.Get(unchecked(593429644 - 675774182) ^ -82509348));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = ProtectedStrings.Get(2132145578 >> 6 ^ 33477494);
            this.pictureBox1.Properties.AllowFocused = false;
            this.pictureBox1.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox1.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureBox1.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox1.Properties.ShowMenu = false;
            this.pictureBox1.Size = new System.Drawing.Size(274, 545);
            this.pictureBox1.TabIndex = 0;
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer1.Name = ProtectedStrings.Get(-284048812 ^ -283949338);
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject(ProtectedStrings.Get(-1159272377 ^ -1159435135))));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(274, 545);
            this.axWindowsMediaPlayer1.TabIndex = 1;
            this.axWindowsMediaPlayer1.TabStop = false;
            this.axWindowsMediaPlayer1.Visible = false;
            // 
            // frm_rmk_second_screen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 545);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = ProtectedStrings.Get(unchecked(-(-362971669)) ^ 362809081);
            this.ShowInTaskbar = false;
            this.Text = ProtectedStrings.Get(853068407 ^ 853167981);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_second_screen_FormClosing);
            this.Load += new System.EventHandler(this.frm_second_screen_Load);
            this.Shown += new System.EventHandler(this.frm_second_screen_Shown);
            this.Resize += new System.EventHandler(this.frm_second_screen_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        /// <summary>
        /// A null value in this column is what SetItemInfo and SetGridData take as the lack of a
        /// real sale line.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colrow;
        private DevExpress.XtraGrid.Columns.GridColumn colitem_is_for_sale;
        private DevExpress.XtraGrid.Columns.GridColumn colimage_base64;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn quantityDataGridViewTextBoxColumn;
        /// <summary>
        /// Unbound decimal column computed by the grid from an expression, so it needs no matching
        /// field in the data source.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn priceDataGridViewTextBoxColumn;
        /// <summary>
        /// Also unbound and computed by the grid. SetItemInfo reads it as a decimal.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn totalColumn;
        private DevExpress.XtraGrid.Columns.GridColumn rowsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        /// <summary>
        /// Item picture floating over the grid inside panelControl3. It starts hidden and anchored
        /// bottom-left, and setSettingImageSize recomputes its position.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// SetItemInfo reads this column as the row's item id and unboxes it to long.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colid_printer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn itemColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraEditors.LabelControl lblTotalCaption;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        /// <summary>
        /// Right-docked advertising panel. Resize sets its width or hides it, and Shown fills it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PictureEdit pictureBox1;
        /// <summary>
        /// Starts hidden. Shown reveals it only for media extensions, and FormClosing stops it only
        /// when it is visible.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
    }
}
