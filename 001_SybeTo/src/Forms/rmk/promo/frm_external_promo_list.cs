/*
 * Shows promo programs as clickable tiles in a dialog and hands back the id of the one the user
 * picks. On load, the OK button is hidden, the texts are localized, and the programs fetched with
 * the argument array {4} are bound to the tile view. While each tile is drawn, ItemCustomize
 * chooses its icon from the row's "imageIndex" value. A click stores the row's id in the id
 * property and sets DialogResult to OK.
 */
namespace SybeTo.Forms.rmk.promo
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Tile;
    using SybeTo.Global;
    using SybeTo.Models.Promo;
    using SybeTo.Persistents.Retail;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Card;
    using DevExpress.XtraEditors;

    public class frm_external_promo_list : frm_base
    {
        /// <summary>
        /// In the code shown, this is set only by the tile click handler.
        /// </summary>
        public long id { get; set; }

        public frm_external_promo_list()
        {
            InitializeComponent();
            InitializeForm();
        }

        private void _InitData()
        {


            PersistentRetail persRetail = new PersistentRetail();

            PromoProgramShort[] data = persRetail.PromoCardPrograms_GetInternal(new long[] { 4 });

            TileView tileView = gridControl_promo.MainView as TileView;

            // Wrapping the data source change in BeginUpdate and EndUpdate makes the view redraw
            // only once.
            tileView.BeginUpdate();

            gridControl_promo.DataSource = data;


            tileView.EndUpdate();


        }

        private void frm_promo_program_list_Load(object sender, EventArgs e)
        {
            btn_ok.Hide();
            this.page_name.Text = Languages.GetValue("โปรโมชั่นปัจจุบัน");
            this.btn_cancel.Text = Languages.GetValue("ปิดหน้าต่าง");
            _InitData();
        }


        private void PromoOfferView_CustomItemImageIndex(object sender, DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventArgs e)
        {
            int imageIndex = Convert.ToInt32((sender as TileView).GetRowCellValue(e.RowHandle, "imageIndex"));
            // imageIndex is treated as 1-based. It is clamped to the image count, then reduced by
            // one. For example, a value of 5 with 3 images becomes 3, which gives ImageIndex 2.
            if (imageIndex > TileImages.Images.Count)
            {
                imageIndex = TileImages.Images.Count;
            }
            // Elements[1] is the icon element, because it is the second one added to TileTemplate.
            e.Item.Elements[1].ImageIndex = imageIndex-1;
        }

        private void PromoOfferView_ItemClick(object sender, DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventArgs e)
        {
            TileView tileView = (sender as TileView);

            // gridColumn_id is in the view's columns but in no tile element, so the id can be read
            // without being shown.
            id = Convert.ToInt64(tileView.GetRowCellValue(e.Item.RowHandle, gridColumn_id));

            this.DialogResult = DialogResult.OK;
        }
        private global::System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection TileImages;
        private DevExpress.XtraGrid.GridControl gridControl_promo;
        private DevExpress.XtraGrid.Views.Tile.TileView PromoOfferView;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn_image;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn_title2;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn_id;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tile is a 3x3 table. The title sits in row 2, and its spans widen cells across all
        /// three columns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frm_external_promo_list));
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement_header = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement_icon = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.gridColumn_title2 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridColumn_image = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.TileImages = new DevExpress.Utils.ImageCollection(this.components);
            this.gridControl_promo = new DevExpress.XtraGrid.GridControl();
            this.PromoOfferView = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.gridColumn_id = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ((global::System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.TileImages)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl_promo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.PromoOfferView)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_cancel.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.AppearanceDisabled.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_cancel.AppearanceDisabled.Options.UseForeColor = true;
            this.btn_cancel.AppearanceHovered.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearanceHovered.Options.UseBackColor = true;
            this.btn_cancel.AppearancePressed.BackColor = System.Drawing.Color.Firebrick;
            this.btn_cancel.AppearancePressed.Options.UseBackColor = true;
            this.btn_cancel.Location = new System.Drawing.Point(695, 10);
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
            this.btn_ok.Location = new System.Drawing.Point(531, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(839, 50);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.gridControl_promo);
            this.panel_content.Size = new System.Drawing.Size(849, 309);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 359);
            this.panel_bottom.Size = new System.Drawing.Size(849, 68);
            // 
            // gridColumn_title2
            // 
            this.gridColumn_title2.Caption = "รูป";
            this.gridColumn_title2.FieldName = "title";
            this.gridColumn_title2.Name = "gridColumn_title2";
            this.gridColumn_title2.Visible = true;
            this.gridColumn_title2.VisibleIndex = 1;
            // 
            // gridColumn_image
            // 
            this.gridColumn_image.Caption = "แบนเนอร์";
            this.gridColumn_image.FieldName = "img";
            this.gridColumn_image.Name = "gridColumn_image";
            this.gridColumn_image.Visible = true;
            this.gridColumn_image.VisibleIndex = 0;
            // 
            // TileImages
            // 
            this.TileImages.ImageSize = new System.Drawing.Size(120, 120);
            this.TileImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("TileImages.ImageStream")));
            this.TileImages.Images.SetKeyName(0, "about_361.png");
            // 
            // gridControl_promo
            // 
            this.gridControl_promo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_promo.Location = new System.Drawing.Point(10, 10);
            this.gridControl_promo.MainView = this.PromoOfferView;
            this.gridControl_promo.Name = "gridControl_promo";
            this.gridControl_promo.Size = new System.Drawing.Size(829, 299);
            this.gridControl_promo.TabIndex = 2;
            this.gridControl_promo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PromoOfferView});
            // 
            // PromoOfferView
            // 
            this.PromoOfferView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_id,
            this.gridColumn_image,
            this.gridColumn_title2});
            this.PromoOfferView.GridControl = this.gridControl_promo;
            this.PromoOfferView.Images = this.TileImages;
            this.PromoOfferView.Name = "PromoOfferView";
            this.PromoOfferView.OptionsTiles.RowCount = 0;
            this.PromoOfferView.TileColumns.Add(tableColumnDefinition1);
            this.PromoOfferView.TileColumns.Add(tableColumnDefinition2);
            this.PromoOfferView.TileColumns.Add(tableColumnDefinition3);
            this.PromoOfferView.TileRows.Add(tableRowDefinition1);
            this.PromoOfferView.TileRows.Add(tableRowDefinition2);
            this.PromoOfferView.TileRows.Add(tableRowDefinition3);
            tableSpan1.ColumnSpan = 3;
            tableSpan1.RowIndex = 2;
            tableSpan2.ColumnSpan = 3;
            tableSpan2.RowSpan = 2;
            this.PromoOfferView.TileSpans.Add(tableSpan1);
            this.PromoOfferView.TileSpans.Add(tableSpan2);
            tileViewItemElement_header.Column = this.gridColumn_title2;
            tileViewItemElement_header.ColumnIndex = 1;
            tileViewItemElement_header.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement_header.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElement_header.RowIndex = 2;
            tileViewItemElement_header.Text = "gridColumn_title2";
            tileViewItemElement_header.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement_icon.Column = this.gridColumn_image;
            tileViewItemElement_icon.ColumnIndex = 1;
            tileViewItemElement_icon.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement_icon.ImageOptions.ImageIndex = 0;
            tileViewItemElement_icon.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElement_icon.ImageOptions.ImageSize = new System.Drawing.Size(110, 110);
            tileViewItemElement_icon.Text = "tileViewItemElement1";
            tileViewItemElement_icon.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement_icon.TextVisible = false;
            this.PromoOfferView.TileTemplate.Add(tileViewItemElement_header);
            this.PromoOfferView.TileTemplate.Add(tileViewItemElement_icon);
            this.PromoOfferView.ItemClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.PromoOfferView_ItemClick);
            this.PromoOfferView.ItemCustomize += new DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventHandler(this.PromoOfferView_CustomItemImageIndex);
            // 
            // gridColumn_id
            // 
            this.gridColumn_id.Caption = "id";
            this.gridColumn_id.FieldName = "id";
            this.gridColumn_id.Name = "gridColumn_id";
            // 
            // frm_promo_offer_list
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 427);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_promo_offer_list";
            this.Load += new System.EventHandler(this.frm_promo_program_list_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.TileImages)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl_promo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.PromoOfferView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
