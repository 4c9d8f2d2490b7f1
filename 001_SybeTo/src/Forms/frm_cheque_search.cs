/*
 * A modal dialog that looks up a sales cheque by the text typed or scanned into the search box,
 * lists its stock operations that can be returned, and copies the ticked rows into the current
 * document. Pressing Enter runs GetSale, which finds the sale header, records its retail card id,
 * and then binds the returnable operations to the grid; problems go to lb_error or a message box.
 * The OK button turns the selected rows into StockOperationAdd records tagged with the document
 * uuid given to the constructor and saves them through the same PersistentRetail instance. The
 * dialog closes with OK only when that save succeeds, and callers can then read retail_card_id.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using SybeTo.Global;
using SybeTo.Models.Errors;
using SybeTo.Models.Retail;
using SybeTo.Persistents.Retail;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
namespace SybeTo.Forms
{
    /// <summary>
    /// Модальное окно выбора чека
    /// </summary>
    public partial class frm_cheque_search : frm_base
    {
        /// <summary>
        /// ID розничного покупателя
        /// </summary>
        public long retail_card_id { get; private set; }
        /// <summary>
        /// Локальная БД с технологическими таблицами для работы программы
        /// </summary>
        private PersistentRetail _db;
        /// <summary>
        /// Текущий документ, куда уходят возвраты
        /// </summary>
        private string _current_doc_uuid;
        #region Конструктор
        /// <summary>
        /// Создает окно поиска чека для указанного документа
        /// </summary>
        public frm_cheque_search(string _current_doc_uuid)
            : base()
        {
            InitializeComponent();
            // The database object is created here, so it exists before any search or OK handler
            // can run.
            _db = new PersistentRetail();
            this._current_doc_uuid = _current_doc_uuid;
            InitializeForm();
        }
        #endregion
        #region Инициализация формы
        /// <summary>
        /// Инициализация формы
        /// </summary>
        private void frm_cheque_search_Load(object sender, EventArgs e)
        {
            // Focus goes to the search box, so a scanner's input lands there without a click.
            this.ActiveControl = txt_search;
            SetLanguage();
        }
        /// <summary>
        /// Установка надписей на языке интерфейса
        /// </summary>
        private void SetLanguage()
        {
            // The Russian captions are lookup keys for Languages; only the columns listed here are
            // translated, and the others keep their designer captions.
            page_name.Text = Languages.GetValue("Поиск чека");
            uuid.Caption = Languages.GetValue("UUID");
            date.Caption = Languages.GetValue("Дата");
            time.Caption = Languages.GetValue("Время");
            label.Caption = Languages.GetValue("Подпись");
            code.Caption = Languages.GetValue("Код");
            item_name.Caption = Languages.GetValue("Товар");
            quantity.Caption = Languages.GetValue("Кол-во");
            vat_value.Caption = Languages.GetValue("Сумма НДС");
            price.Caption = Languages.GetValue("Цена");
            total_sale_with_discount.Caption = Languages.GetValue("Сумма после скидки");
            total_sale_with_discount_and_vat.Caption = Languages.GetValue("Сумма с НДС");
            total_discount.Caption = Languages.GetValue("Сумма скидки");
            discount.Caption = Languages.GetValue("Скидка");
            cashback.Caption = Languages.GetValue("Начислено кешбека");
            btn_cancel.Text = Languages.GetValue("Закрыть");
        }
        /// <summary>
        /// Закрытие формы
        /// </summary>
        private void frm_cheque_search_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion
        #region Обработка событий формы
        /// <summary>
        /// Прокрутка строк списка колесом мыши
        /// </summary>
        private void gv_MouseWheel(object sender, MouseEventArgs e)
        {
            // The editor is closed first so that moving the focus does not leave a cell in edit
            // mode.
            GridView g = sender as GridView;
            g.CloseEditor();
            // Each wheel event moves the focus by exactly one row, whatever the size of Delta; a
            // negative Delta (wheel down) moves to the next row.
            if (e.Delta < 0)
                g.MoveNext();
            else if (e.Delta > 0)
                g.MovePrev();
            // Marking the event handled stops the grid from also scrolling in its own way.
            DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
        }
        /// <summary>
        /// Поиск чека по введенному тексту
        /// </summary>
        private void txt_search_EditValueChanging(object sender, EventArgs e)
        {
            GetSale(txt_search.Text);
        }
        #endregion
        /// <summary>
        /// Поиск чека
        /// </summary>
        private void GetSale(string 
            barcode)
        {
            
            // Blank input returns at once and leaves the current grid and error label unchanged.
            if (string.IsNullOrWhiteSpace(barcode))
                return;
            gc.DataSource = null;
            barcode = barcode.Trim();
            // The sale header is checked first; a database error is shown, but the code still goes
            // on to test the result.
            DocSale sale = _db.GetDocSale("", barcode);
            if (_db.ErrorNo > 0) XtraMessageBox.Show(new Error(_db.ErrorNo, _db.ErrorDescription).ToString());
            if (sale != null)
            {
                // по кассовому чеку найдем покупателя для которого сформирован документ,
                // далее в момент возврата добавим покупателя по умолчанию
                retail_card_id = sale.retail_card_id > 0 ? sale.retail_card_id : 0;
                lb_error.Text = "";
                lb_error.Visible = false;
            }
            else
            {
                lb_error.Text = Languages.GetValue("Чек не найден");
                lb_error.Visible = true;
                gc.DataSource = null;
                return;
            }
            // The same trimmed barcode then loads the operations offered for return; on a database
            // error the grid stays empty, because it was cleared at the start.
            StockOperation[] so = _db.GetStockOperations_REF_ForReturn(barcode.Trim(), true);
            if (_db.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(_db.ErrorNo, _db.ErrorDescription).ToString());
                return;
            }
            if (ArrayOpr.NotNullAndHasLength(so))
            {
                lb_error.Text = "";
                lb_error.Visible = false;
                // BeginUpdate and EndUpdate wrap the binding, so the grid redraws once with all
                // rows.
                gc.BeginUpdate();
                gc.DataSource = so;
                gc.EndUpdate();
            }
            else
            {
                // An empty list shows this label and leaves the grid empty.
                lb_error.Text = Languages.GetValue("Продажи найдены");
                lb_error.Visible = true;
                gc.DataSource = null;
            }
        }
        /// <summary>
        /// Очистка мести ввода при нажатии кнопки Х
        /// </summary>
        private void txt_search_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Close)
            {
                // The close button clears only the text; the grid keeps the last result until the
                // next search.
                txt_search.EditValue = null;
            }
        }
        /// <summary>
        /// Выбор чека при нажатии ENTER
        /// </summary>
        private void txt_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter searches and then empties the box with focus kept there, so the next scan can
            // follow straight away.
            if (e.KeyChar == (char)Keys.Return)
            {
                GetSale(txt_search.Text);
                txt_search.Text = "";
                this.ActiveControl = txt_search;
            }
        }
        /// <summary>
        /// Отрисовка текста столбца
        /// </summary>
        private void grid_item_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            GridView g = sender as GridView;
            if (e.Column.FieldName == quantity.FieldName)
            {
                // int.MinValue marks a total row, which has no unit type to read.
                if (e.ListSourceRowIndex == int.MinValue)
                    return; // итого

                // The unit type comes from the hidden unit_type_ column of the same source row.
                UnitType unit_type = (UnitType)g.GetListSourceRowCellValue(e.ListSourceRowIndex, unit_type_);
                decimal qty = Convert.ToDecimal(e.Value);
                switch (unit_type)
                {
                    // Weighed goods show FRACTIONAL_ROUNDING decimals: with a setting of 3, a
                    // quantity of 1.2346 shows as "1.235 кг". Piece goods show no decimals, so 2
                    // shows as "2 шт". Any other unit type keeps the default text.
                    case UnitType.non_pcs: e.DisplayText = string.Format("{0:F" + SybeTo.Global.Configuration.FRACTIONAL_ROUNDING + "} кг", qty); break;
                    case UnitType.pcs: e.DisplayText = string.Format("{0:F0} шт", qty); break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Событие клика на кнопке Выбрать
        /// </summary>
        private void btn_cheque_OK_Click(object sender, EventArgs e)
        {
            // With no rows ticked, the click does nothing.
            if (gv.SelectedRowsCount < 1)
                return;
            List<StockOperation> objs = new List<StockOperation>();
            try
            {
                // If reading a row throws, the message is shown in lb_error, and the rows
                // collected before the failure are still saved below.
                for (int i = 0; i < gv.SelectedRowsCount; i++)
                    objs.Add(gv.GetRow(gv.GetSelectedRows()[i]) as StockOperation);
            }
            catch (Exception ex)
            {
                lb_error.Text = ex.Message;
                lb_error.Visible = true;
            }
            List<StockOperationAdd> soa = new List<StockOperationAdd>();
            foreach (StockOperation so in objs)
            {
                // Every new operation is tied to the current document's uuid. The price, discount
                // price, VAT value, barcode and label are copied from the source row, and so.item
                // must not be null.
                soa.Add(
                    new StockOperationAdd
                    {
                        document_uuid = _current_doc_uuid,
                        item_id = so.item.id,
                        quantity = so.quantity,
                        price = so.price,
                        price2 = so.price2,
                        vat_value = so.vat_value,
                        barcode = so.barcode,
                        label = so.label
                    }
                );
            }
            bool result = _db.AddStockOperations(soa.ToArray());
            // On a database error the message is shown and the dialog stays open.
            if (_db.ErrorNo > 0)
            {
                XtraMessageBox.Show(new Error(_db.ErrorNo, _db.ErrorDescription).ToString());
                return;
            }
            // A false result without an error code also leaves the dialog open, with no message.
            if (result)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Обработка отпускания клавиши в поле поиска
        /// </summary>
        private void frm_cheque_search_KeyUp(object sender, KeyEventArgs e)
        {
            // The key goes on to the shared frm_base handler.
            base_KeyUp(sender, e);
        }
    }
}
