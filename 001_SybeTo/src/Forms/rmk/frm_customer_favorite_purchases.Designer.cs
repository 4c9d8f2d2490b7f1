namespace SybeTo.Forms.rmk
{
    partial class frm_customer_favorite_purchases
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElementItemName = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElementBarcode = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElementSection = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElementBrand = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElementNull = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.gridView1 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.tileView1 = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.itemID = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).BeginInit();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).BeginInit();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView1)).BeginInit();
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
            this.btn_cancel.Location = new System.Drawing.Point(346, 10);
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
            this.btn_ok.Location = new System.Drawing.Point(182, 10);
            // 
            // page_name
            // 
            this.page_name.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.page_name.Appearance.Options.UseFont = true;
            this.page_name.Size = new System.Drawing.Size(490, 50);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.gridControl1);
            this.panel_content.Size = new System.Drawing.Size(500, 382);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Location = new System.Drawing.Point(0, 432);
            this.panel_bottom.Size = new System.Drawing.Size(500, 68);
            // 
            // gridView1
            // 
            this.gridView1.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.gridView1.AppearanceCell.Options.UseFont = true;
            this.gridView1.AppearanceCell.Options.UseTextOptions = true;
            this.gridView1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridView1.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.gridView1.AppearanceHeader.Options.UseFont = true;
            this.gridView1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridView1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Caption = "Qty";
            this.gridView1.FieldName = "qty";
            this.gridView1.Name = "iQty";
            this.gridView1.OptionsColumn.AllowEdit = false;
            this.gridView1.Visible = true;
            this.gridView1.VisibleIndex = 0;
            this.gridView1.Width = 71;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Item Name";
            this.gridColumn5.FieldName = "iItemName";
            this.gridColumn5.Name = "iItemName";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Section";
            this.gridColumn3.FieldName = "iSection.name";
            this.gridColumn3.Name = "iSection";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Brand";
            this.gridColumn4.FieldName = "iBrand.name";
            this.gridColumn4.Name = "iBrand";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(10, 10);
            this.gridControl1.MainView = this.tileView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(480, 372);
            this.gridControl1.TabIndex = 20;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileView1});
            // 
            // tileView1
            // 
            this.tileView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.itemID,
            this.gridView1,
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn4});
            this.tileView1.GridControl = this.gridControl1;
            this.tileView1.Name = "tileView1";
            this.tileView1.OptionsBehavior.AutoPopulateColumns = false;
            this.tileView1.OptionsFind.AllowFindPanel = false;
            this.tileView1.OptionsTiles.ItemSize = new System.Drawing.Size(210, 110);
            this.tileView1.OptionsTiles.RowCount = 0;
            tableColumnDefinition1.Length.Value = 74D;
            this.tileView1.TileColumns.Add(tableColumnDefinition1);
            tableRowDefinition1.Length.Value = 48D;
            tableRowDefinition2.Length.Value = 24D;
            tableRowDefinition3.Length.Value = 24D;
            this.tileView1.TileRows.Add(tableRowDefinition1);
            this.tileView1.TileRows.Add(tableRowDefinition2);
            this.tileView1.TileRows.Add(tableRowDefinition3);
            tileViewItemElementItemName.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            tileViewItemElementItemName.Appearance.Hovered.Options.UseFont = true;
            tileViewItemElementItemName.Appearance.Hovered.Options.UseTextOptions = true;
            tileViewItemElementItemName.Appearance.Hovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            tileViewItemElementItemName.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tileViewItemElementItemName.Appearance.Normal.Options.UseFont = true;
            tileViewItemElementItemName.Appearance.Normal.Options.UseTextOptions = true;
            tileViewItemElementItemName.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            tileViewItemElementItemName.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            tileViewItemElementItemName.Appearance.Pressed.Options.UseFont = true;
            tileViewItemElementItemName.Appearance.Pressed.Options.UseTextOptions = true;
            tileViewItemElementItemName.Appearance.Pressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            tileViewItemElementItemName.Appearance.Selected.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            tileViewItemElementItemName.Appearance.Selected.Options.UseFont = true;
            tileViewItemElementItemName.Appearance.Selected.Options.UseTextOptions = true;
            tileViewItemElementItemName.Appearance.Selected.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            tileViewItemElementItemName.Column = this.gridView1;
            tileViewItemElementItemName.StretchVertical = true;
            tileViewItemElementItemName.Text = "tileViewItemElement1";
            tileViewItemElementItemName.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            tileViewItemElementBarcode.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8F);
            tileViewItemElementBarcode.Appearance.Hovered.Options.UseFont = true;
            tileViewItemElementBarcode.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8F);
            tileViewItemElementBarcode.Appearance.Normal.Options.UseFont = true;
            tileViewItemElementBarcode.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8F);
            tileViewItemElementBarcode.Appearance.Pressed.Options.UseFont = true;
            tileViewItemElementBarcode.Appearance.Selected.Font = new System.Drawing.Font("Tahoma", 8F);
            tileViewItemElementBarcode.Appearance.Selected.Options.UseFont = true;
            tileViewItemElementBarcode.Column = this.gridColumn5;
            tileViewItemElementBarcode.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElementBarcode.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElementBarcode.RowIndex = 1;
            tileViewItemElementBarcode.Text = "tileViewItemElement1";
            tileViewItemElementBarcode.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElementSection.Column = this.gridColumn3;
            tileViewItemElementSection.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElementSection.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElementSection.RowIndex = 1;
            tileViewItemElementSection.Text = "tileViewItemElement1";
            tileViewItemElementSection.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElementSection.TextLocation = new System.Drawing.Point(80, 0);
            tileViewItemElementBrand.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tileViewItemElementBrand.Appearance.Hovered.Options.UseFont = true;
            tileViewItemElementBrand.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tileViewItemElementBrand.Appearance.Normal.Options.UseFont = true;
            tileViewItemElementBrand.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tileViewItemElementBrand.Appearance.Pressed.Options.UseFont = true;
            tileViewItemElementBrand.Appearance.Selected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            tileViewItemElementBrand.Appearance.Selected.Options.UseFont = true;
            tileViewItemElementBrand.Column = this.gridColumn4;
            tileViewItemElementBrand.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElementBrand.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElementBrand.RowIndex = 2;
            tileViewItemElementBrand.Text = "tileViewItemElement1";
            tileViewItemElementBrand.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileViewItemElementBrand.TextLocation = new System.Drawing.Point(70, 0);
            tileViewItemElementNull.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElementNull.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileViewItemElementNull.Name = "lblnull";
            tileViewItemElementNull.RowIndex = 2;
            tileViewItemElementNull.Text = "null";
            tileViewItemElementNull.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            this.tileView1.TileTemplate.Add(tileViewItemElementItemName);
            this.tileView1.TileTemplate.Add(tileViewItemElementBarcode);
            this.tileView1.TileTemplate.Add(tileViewItemElementSection);
            this.tileView1.TileTemplate.Add(tileViewItemElementBrand);
            this.tileView1.TileTemplate.Add(tileViewItemElementNull);
            this.tileView1.ViewCaption = "Sale History";
            this.tileView1.ItemClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.tileView1_ItemClick);
            this.tileView1.ItemCustomize += new DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventHandler(this.tileView1_ItemCustomize);
            // 
            // itemID
            // 
            this.itemID.Caption = "itemID";
            this.itemID.FieldName = "iItemID";
            this.itemID.Name = "itemID";
            this.itemID.OptionsColumn.AllowEdit = false;
            this.itemID.OptionsColumn.AllowShowHide = false;
            this.itemID.Visible = true;
            this.itemID.VisibleIndex = 1;
            // 
            // frm_customer_favorite_purchases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.IconOptions.ShowIcon = false;
            this.Name = "frm_customer_favorite_purchases";
            this.Opacity = 0.9D;
            this.Text = "frm_base_info";
            this.Load += new System.EventHandler(this.frm_customer_favorite_purchases_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_content)).EndInit();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel_bottom)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Tile.TileView tileView1;
        private DevExpress.XtraGrid.Columns.TileViewColumn itemID;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridView1;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.TileViewColumn gridColumn4;
    }
}
