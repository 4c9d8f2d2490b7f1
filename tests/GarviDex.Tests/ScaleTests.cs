using System;
using System.IO;
using System.Text;
using GarviDex.Forms.ScaleSync;
using GarviDex.Models.ScaleSync;
using Newtonsoft.Json;
using Xunit;

namespace GarviDex.Tests
{
    /// <summary>The Scale tab's settings (frm_scale_sync_ae, Files_ScaleSett) and the export of the store's items.</summary>
    [Collection(Bridge.Collection)]
    public class ScaleTests
    {
        readonly Bridge bridge;
        public ScaleTests(Bridge bridge) { this.bridge = bridge; }

        [Fact]
        public void Added_scale_setting_is_saved_and_unload_writes_its_items_to_the_scale_file()
        {
            string folder = Path.Combine(bridge.Folder, "digi");
            Directory.CreateDirectory(folder);

            bridge.OnUiLater("b1_add_ItemClick", null, null);
            var form = Bridge.Shown<frm_scale_sync_ae>();
            Bridge.Ui(() =>
            {
                Bridge.Field<dynamic>(form, "edit_name").Text = "shop1";
                Bridge.Field<dynamic>(form, "edit_path").Text = folder;
                Bridge.Field<dynamic>(form, "lookup_price_type").EditValue = 0L;
                Bridge.Field<dynamic>(form, "lookup_department").EditValue = 1L;
                Bridge.Field<dynamic>(form, "combo_unit_type").EditValue = ScaleUnitType.pcs;
                Bridge.Field<dynamic>(form, "combo_order_type").EditValue = ScaleOrderType.Code;
                Bridge.Field<dynamic>(form, "combo_order_direct").EditValue = ScaleOrderDirect.DESC;
                Bridge.Field<dynamic>(form, "combo_scale_type").EditValue = ScaleType.Digi;
                Bridge.Field<dynamic>(form, "combo_codepage").EditValue = 65001;
                Bridge.Field<dynamic>(form, "edit_barcode_prefix").Text = "21";
                return 0;
            });
            Bridge.On(form, "btn_save_Click", null, EventArgs.Empty);
            Bridge.WaitFor(() => !Bridge.Ui(() => form.Visible), "dialog closed");

            var saved = JsonConvert.DeserializeObject<ScaleSyncSettArr>(File.ReadAllText(Path.Combine(bridge.Folder, Properties.Settings.Default.Files_ScaleSett)));
            var sett = saved.data.Find(s => s.name == "shop1");
            Assert.Equal((folder, 0L, 1L, ScaleType.Digi, ScaleUnitType.pcs, "21"), (sett.path, sett.price_type_id, sett.department_id, sett.scale_type, sett.unit_type, sett.barcode_prefix));

            // The window lists the new setting once its add handler's dialog has returned (a read sent while the
            // dialog is being hidden can run before that): unload is clicked when the row is there, as a user would.
            Bridge.WaitFor(() => Bridge.Ui(() => bridge.Control<DevExpress.XtraGrid.Views.Grid.GridView>("view_scale_sync").RowCount) > 0, "the new setting listed");
            bridge.OnUi("btn_unload_items_Click", null, EventArgs.Empty);

            // The two piece items of department 1, by code descending; price in hundredths (3500 -> 35.00).
            Assert.Equal(new[] { "1002;21001002;120.00;Chocolate bar 100 g", "1001;21001001;35.00;Mineral water 0.5 l" },
                         File.ReadAllLines(Path.Combine(folder, "shop1.csv"), Encoding.UTF8));

            // An item with no price of the setting's price type is written with price 0.
            bridge.Sql("UPDATE item_prices SET price_type_id = 9 WHERE item_id = 1002 AND price_type_id = CAST(@v AS INTEGER)", "0");
            try
            {
                bridge.OnUi("btn_unload_items_Click", null, EventArgs.Empty);
            }
            finally
            {
                bridge.Sql("UPDATE item_prices SET price_type_id = CAST(@v AS INTEGER) WHERE item_id = 1002 AND price_type_id = 9", "0");
            }
            Assert.Equal(new[] { "1002;21001002;0.00;Chocolate bar 100 g", "1001;21001001;35.00;Mineral water 0.5 l" },
                         File.ReadAllLines(Path.Combine(folder, "shop1.csv"), Encoding.UTF8));
        }
    }
}
