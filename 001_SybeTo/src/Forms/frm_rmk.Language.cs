/*
 * Fills in the visible text of the frm_rmk form from language lookups, then limits one grid column
 * by a permission check. ApplyLocalization sets grid column captions, control texts, editor
 * tooltips and bar item captions. For each one it resolves an integer through EncryptedStrings.Get
 * and passes the result to Languages.GetValue. Several labels append a second EncryptedStrings
 * value that skips the language lookup. After the text is set, a PersistentRetail permission query
 * decides whether colLastCost stays available to the user.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Persistents.Retail;
using System.Windows.Forms;
namespace SybeTo.Forms
{
    public partial class frm_rmk : XtraForm
    {
        /// <summary>
        /// Every assignment below writes a property on a field of this form, and the only other
        /// object involved is a PersistentRetail created locally. Each property is assigned
        /// outright rather than appended to, so calling the method again replaces the earlier text
        /// instead of adding to it.
        /// </summary>
        private void ApplyLocalization()
        {
            // Each caption is built in two steps: EncryptedStrings.Get turns the integer into the
            // argument for Languages.GetValue, and GetValue returns the display text that becomes
            // the column header.
            this.gridColumn1.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(85100));
            this.gridColumn2.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(98642));
            this.gridColumn3.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(85116));
            this.gridColumn4.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(98662));
            this.gridColumn5.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(109022));
            this.gridColumn6.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(109044));
            this.gridColumn7.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(119982));
            this.gridColumn8.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106494));
            this.gridColumn9.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106514));
            this.gridColumn10.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106536));
            this.gridColumn11.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106558));
            this.gridColumn12.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106586));
            this.gridColumn13.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106612));
            this.gridColumn14.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106644));
            this.gridColumn15.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(120030));
            this.gridColumn16.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(139890));
            this.gridColumn17.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(120060));
            this.gridColumn18.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(120092));
            this.gridColumn19.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(98614));
            this.gridColumn20.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106666));
            this.gridColumn21.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(120130));
            // gridColumn22 reuses the key given to gridColumn7, so both columns show the same
            // caption, and changing that one language entry changes both headers together.
            this.gridColumn22.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(119982));
            this.gridColumn23.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(95972));
            this.gridColumn24.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(139926));
            this.gridColumn25.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(139968));
            this.gridColumn26.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106178));
            this.gridColumn27.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140006));
            this.gridColumn28.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140048));
            // The caption is set before the permission check at the end, so colLastCost is
            // localized whether or not that check later hides it.
            this.colLastCost.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140120));
            // From here some texts are a looked-up label plus a second EncryptedStrings value
            // appended as is. That suffix does not pass through Languages.GetValue, so it reads
            // the same in every language, and only the first part changes with translation.
            this.control1.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140168)) + EncryptedStrings.Get(140202);
            this.control2.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(105188)) + EncryptedStrings.Get(140216);
            // control3 has no suffix, and it uses the same key as barItem46 at the end, so the
            // control and the bar item show identical text.
            this.control3.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(812));
            // The label part of control4 uses the same key as barItem8, so the two differ only by
            // the suffix appended here.
            this.control4.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(840)) + EncryptedStrings.Get(140252);
            this.control5.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140268)) + EncryptedStrings.Get(137148);
            this.control6.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(84994)) + EncryptedStrings.Get(140302);
            // control7 through control12 each share their key with a bar item below: control7 with
            // barItem2, control8 with barItem10, control9 with barItem18, control10 with
            // barItem27, control11 with barItem35 and control12 with barItem36. Changing one
            // language entry therefore renames the matching control and bar item together.
            this.control7.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140316));
            this.control8.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140382));
            this.control9.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140424));
            this.control10.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140468));
            this.control11.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140534));
            this.control12.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(115702));
            this.control13.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140582));
            this.control14.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140610));
            this.control15.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(94662));
            // The editors get tooltips rather than Text, and each is a looked-up label plus a
            // suffix that skips the lookup. editor3, editor4, editor5 and editor7 take their label
            // keys from the same entries as barItem33, barItem34, barItem31 and barItem4.
            // editor5's key is also the caption key of gridColumn17.
            this.editor1.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(119874)) + EncryptedStrings.Get(136998);
            this.editor2.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(119898)) + EncryptedStrings.Get(137012);
            this.editor3.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140640)) + EncryptedStrings.Get(140676);
            this.editor4.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140690)) + EncryptedStrings.Get(140734);
            this.editor5.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(120060)) + EncryptedStrings.Get(137030);
            this.editor6.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(134188)) + EncryptedStrings.Get(140768);
            this.editor7.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140782)) + EncryptedStrings.Get(140822);
            this.editor8.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140836)) + EncryptedStrings.Get(552);
            this.editor9.ToolTip = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140900)) + EncryptedStrings.Get(140932);
            // control16 to control20 all append the same suffix value, so those five labels end
            // alike in every language. control18 also reuses the label key of control13, so those
            // two differ only by control18's suffix.
            this.control16.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(98572)) + EncryptedStrings.Get(1164);
            this.control17.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(114882)) + EncryptedStrings.Get(1164);
            this.control18.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140582)) + EncryptedStrings.Get(1164);
            this.control19.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140966)) + EncryptedStrings.Get(1164);
            this.control20.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141056)) + EncryptedStrings.Get(1164);
            // control21 to control23 take the looked-up text alone, with no suffix.
            this.control21.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(134152));
            this.control22.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141078));
            this.control23.Text = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141118));
            // Bar item captions are the plain looked-up text with no suffix. Where a bar item
            // shares a key with a control above, the bar item lacks whatever the control appends.
            // For example, barItem20 and control1 use the same key, but only control1 adds a
            // suffix.
            this.barItem1.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141142));
            this.barItem2.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140316));
            this.barItem3.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141212));
            this.barItem4.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140782));
            this.barItem5.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141284));
            this.barItem6.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141332));
            // barItem7 shares its key with control6, and barItem12 below shares its key with
            // gridColumn19, so the menu entries and those labels change together when the entry is
            // edited.
            this.barItem7.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(84994));
            this.barItem8.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(840));
            this.barItem9.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141374));
            this.barItem10.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140382));
            this.barItem11.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141418));
            this.barItem12.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(98614));
            this.barItem13.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141446));
            this.barItem14.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141500));
            this.barItem15.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141558));
            this.barItem16.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140268));
            this.barItem17.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141600));
            this.barItem18.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140424));
            this.barItem19.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(135706));
            this.barItem20.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140168));
            this.barItem21.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(135568));
            this.barItem22.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(106430));
            this.barItem23.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(135680));
            this.barItem24.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141646));
            this.barItem25.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(135764));
            this.barItem26.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141686));
            this.barItem27.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140468));
            this.barItem28.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141714));
            this.barItem29.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141742));
            this.barItem30.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141794));
            // barItem31 uses the same key as gridColumn17 and editor5's tooltip label, so one
            // language entry drives a column header, a tooltip and a bar item caption.
            this.barItem31.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(120060));
            this.barItem32.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141836));
            this.barItem33.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140640));
            this.barItem34.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140690));
            this.barItem35.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(140534));
            this.barItem36.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(115702));
            this.barItem37.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141864));
            this.barItem38.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141916));
            this.barItem39.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(141976));
            this.barItem40.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(142020));
            this.barItem41.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(142074));
            this.barItem42.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(142136));
            this.barItem43.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(142206));
            this.barItem44.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(103180));
            this.barItem45.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(142264));
            this.barItem46.Caption = SybeTo.Global.Languages.GetValue(EncryptedStrings.Get(812));
            // A new PersistentRetail is created just for this query and is not stored in a field,
            // so nothing from it lasts beyond this method.
            PersistentRetail persistentRetail = new PersistentRetail();
            // When the permission is granted, nothing below runs and colLastCost keeps whatever
            // Visible and AllowShowHide settings it already had; only a refusal changes them.
            if (!persistentRetail.CheckPermission(PersistentRetail.PermissionEnum.item_last_cost_view))
            {
                // Setting Visible to false removes the column from the grid view. Only display
                // properties are changed here; the column itself stays in the grid's column
                // collection.
                this.colLastCost.Visible = false;
                // In the DevExpress grid, turning off AllowShowHide stops the user from showing
                // the column again through column customization. Without this line, the Visible =
                // false above could be undone from the user interface.
                this.colLastCost.OptionsColumn.AllowShowHide = false;
            }
        }

        // Other names the partials use for members of this file; each forwards in one line.
        // End of the other names.
    }
}
