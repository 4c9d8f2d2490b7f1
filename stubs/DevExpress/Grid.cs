// Stands in for DevExpress: DevExpress.XtraGrid and its views (GridView, BandedGridView, TileView), written on a plain
// System.Windows.Forms DataGridView with only the members 001 and 002 use. A view shows the rows of the grid's
// DataSource (DataTable, DataView, arrays, lists) in its columns' FieldNames; unbound columns come from
// UnboundExpression or CustomUnboundColumnData. Row handles are the shown row positions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    /// <summary>Hosts a view that shows the rows of DataSource.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;
        private BaseView mainView;
        private object dataSource;
        private int updating;
        /// <summary>
        /// ShowLoadingPanel covers the grid with this plain label. DevExpress shows an animated
        /// wait indicator instead.
        /// </summary>
        private readonly Label loading = new Label { Text = "...", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill, Visible = false, BackColor = SystemColors.Info };

        private IBindingList watched;
        private System.Collections.Specialized.INotifyCollectionChanged observed;

        /// <summary>An observable collection changed (possibly on another thread): the view reloads when next read or painted.</summary>
        private void SourceCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ReferenceEquals(sender, observed)) mainView?.MarkDirty();
        }

        public GridControl()
        {
            Size = new Size(400, 200);
            Controls.Add(loading);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            mainView?.Focus();
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                if (mainView?.Host != null) Controls.Remove(mainView.Host);
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.AttachTo(this);
                value.Host.Dock = DockStyle.Fill;
                Controls.Add(value.Host);
                value.Host.BringToFront();
                loading.BringToFront();
                value.RefreshData();
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                if (watched != null) watched.ListChanged -= SourceListChanged;
                if (observed != null) observed.CollectionChanged -= SourceCollectionChanged;
                watched = (value is IListSource ls ? ls.GetList() : value) as IBindingList;
                observed = watched == null ? value as System.Collections.Specialized.INotifyCollectionChanged : null;
                if (watched != null) watched.ListChanged += SourceListChanged;
                if (observed != null) observed.CollectionChanged += SourceCollectionChanged;
                RefreshDataSource();
            }
        }

        /// <summary>A change in a watched list: one row is redrawn, otherwise the view reloads when next read or painted.</summary>
        private void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (!ReferenceEquals(sender, watched) || mainView == null) return;
            if (InvokeRequired) { mainView.MarkDirty(); return; }
            if (e.ListChangedType == ListChangedType.ItemChanged && !mainView.Dirty && mainView.RefreshSourceRow(e.NewIndex)) return;
            mainView.MarkDirty();
        }

        public void RefreshDataSource()
        {
            if (mainView == null) return;
            if (updating == 0) mainView.RefreshData(); else mainView.Dirty = true;
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) RefreshDataSource(); }
        public void BeginInit() { updating++; }
        public void EndInit() { EndUpdate(); }

        internal void ShowLoading(bool show)
        {
            loading.Visible = show;
            if (show) loading.BringToFront();
        }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    public class GridColumnImageOptions
    {
        public StringAlignment Alignment { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A column of a view: shows the FieldName of each row.</summary>
    public class GridColumn : Component
    {
        private int visibleIndex = -1;
        private ColumnSortOrder sortOrder;

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public int Width { get; set; } = 75;
        public string ToolTip { get; set; }
        public FixedStyle Fixed { get; set; }
        private RepositoryItem columnEdit;
        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set
            {
                if (columnEdit != null) columnEdit.PropertiesChanged -= EditChanged;
                columnEdit = value;
                if (value != null) value.PropertiesChanged += EditChanged;
            }
        }
        private void EditChanged(object sender, EventArgs e) { View?.MarkDirty(); }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; } = "";
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public ColumnView View { get; internal set; }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                if (value) visibleIndex = View == null ? 0 : View.Columns.Where(c => c.Visible).Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() + 1;
                else visibleIndex = -1;
                View?.LayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; View?.LayoutChanged(); }
        }

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; View?.RefreshData(); }
        }

        internal void SortOrderSilently(ColumnSortOrder order) { sortOrder = order; }
        internal bool IsUnbound => UnboundType != UnboundColumnType.Bound;
        internal string HeaderText => Caption ?? FieldName;
        public override string ToString() => HeaderText;
    }

    public class TileViewColumn : GridColumn { }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) Add(c);
        }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        internal GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
            ?? this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            view.LayoutChanged();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.LayoutChanged(); }
        protected override void ClearItems() { base.ClearItems(); view.LayoutChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex, int rowHandle)
        {
            Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; GroupRowHandle = rowHandle;
        }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
        public int GroupRowHandle { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData;
        }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        /// <summary>
        /// This flag is only stored, and this stub never creates columns from the data source, so a
        /// view whose column list is empty shows no rows. DevExpress fills an empty column list
        /// from the source's fields while this is true.
        /// </summary>
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool ClearFindOnClose { get; set; } = true;
    }

    /// <summary>A view of a grid: owns nothing but the grid it is shown in.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        internal int updating;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        private bool refreshPosted;
        internal bool Dirty { get; set; }

        internal void AttachTo(GridControl gc) { gridControl = gc; }
        internal abstract Control Host { get; }
        internal virtual Control FocusTarget => Host;

        /// <summary>The data changed: reload when next read, or soon on the UI thread.</summary>
        internal void MarkDirty()
        {
            Dirty = true;
            if (refreshPosted || Host == null || !Host.IsHandleCreated) return;
            refreshPosted = true;
            Host.BeginInvoke(new Action(() => { refreshPosted = false; EnsureData(); }));
        }

        internal bool refreshing;
        internal int painting;

        /// <summary>Reloads stale data before it is read; never while the grid paints (then it reloads right after).</summary>
        internal void EnsureData()
        {
            if (!Dirty || updating > 0 || refreshing) return;
            if (painting > 0 || (Host != null && Host.IsHandleCreated && Host.InvokeRequired)) { MarkDirty(); return; }
            RefreshData();
        }
        internal abstract void RefreshData();
        internal virtual bool RefreshSourceRow(int listSourceIndex) => false;
        public abstract int RowCount { get; }

        public object DataSource => gridControl?.DataSource;

        public virtual void BeginUpdate() { updating++; }
        public virtual void EndUpdate() { if (updating > 0 && --updating == 0) RefreshData(); }
        public void BeginInit() { updating++; }
        public void EndInit() { EndUpdate(); }
        public void ShowLoadingPanel() { gridControl?.ShowLoading(true); }
        public void HideLoadingPanel() { gridControl?.ShowLoading(false); }
        public void Focus() { FocusTarget?.Focus(); }
        internal void LayoutChanged() { RefreshData(); }
    }

    /// <summary>A view with columns over the rows of the data source.</summary>
    public abstract class ColumnView : BaseView
    {
        internal List<object> source = new List<object>();
        internal List<int> order = new List<int>();
        private int focused = GridControl.InvalidRowHandle;

        protected ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        /// <summary>
        /// This flag is only stored, and the stub has no filtering or find panel, so every row of
        /// the data source is shown whatever this and OptionsFind hold. DevExpress hides rows that
        /// fail the active filter while this is true.
        /// </summary>
        public bool ActiveFilterEnabled { get; set; } = true;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        /// <summary>
        /// No group rows are ever formed here, so RowCount and DataRowCount are equal and every
        /// handle from 0 up is a data row. In DevExpress, RowCount also counts group rows, which
        /// have negative handles.
        /// </summary>
        public override int RowCount { get { EnsureData(); return order.Count; } }
        public int DataRowCount => RowCount;

        internal bool IsValidRowHandle(int rowHandle) { EnsureData(); return rowHandle >= 0 && rowHandle < order.Count; }

        public int FocusedRowHandle
        {
            get { EnsureData(); return focused; }
            set => SetFocused(IsValidRowHandle(value) ? value : order.Count == 0 ? GridControl.InvalidRowHandle : focused, true);
        }

        internal int FocusedRowHandleRaw => focused;

        internal void SetFocused(int handle, bool moveHost)
        {
            int prev = focused;
            focused = handle;
            if (moveHost) ShowFocused();
            if (prev != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        internal virtual void ShowFocused() { }

        public void MoveNext() { if (focused + 1 < RowCount) FocusedRowHandle = focused + 1; }
        public void MovePrev() { if (focused > 0) FocusedRowHandle = focused - 1; }

        /// <summary>The position in the data source of a row handle (-1 where none).</summary>
        internal int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? order[rowHandle] : -1;
        internal int GetRowHandle(int dataSourceIndex) { EnsureData(); return order.IndexOf(dataSourceIndex); }

        public object GetRow(int rowHandle)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            return i < 0 ? null : source[i];
        }

        public object GetFocusedRow() => GetRow(focused);

        private GridColumn Col(string fieldName) => Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName };

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetListSourceRowCellValue(GetDataSourceRowIndex(rowHandle), column);
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Col(fieldName));
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focused, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focused, fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => DisplayText(GetDataSourceRowIndex(rowHandle), rowHandle, column);
        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Col(fieldName));
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(focused, column);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetListSourceRowCellValue(listSourceRowIndex, Col(fieldName));

        public object GetListSourceRowCellValue(int listSourceRowIndex, GridColumn column)
        {
            if (column == null || listSourceRowIndex < 0 || listSourceRowIndex >= source.Count) return null;
            object row = source[listSourceRowIndex];
            if (column.IsUnbound)
            {
                if (!string.IsNullOrWhiteSpace(column.UnboundExpression))
                    return Evaluate(column, row, listSourceRowIndex);
                var e = new CustomColumnDataEventArgs(column, listSourceRowIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return FieldValue(row, column.FieldName);
        }

        internal static object FieldValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            return ListItems.Field(row, field);
        }

        /// <summary>Computes an unbound column's expression ([field] arithmetic) with System.Data's expression engine.</summary>
        private object Evaluate(GridColumn column, object row, int listSourceRowIndex)
        {
            try
            {
                var table = new DataTable { Locale = CultureInfo.InvariantCulture };
                var names = Regex.Matches(column.UnboundExpression, @"\[([^\]]+)\]").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
                var values = new List<object>();
                foreach (var n in names)
                {
                    object v = Columns.ColumnByFieldName(n) is GridColumn c && c != column ? GetListSourceRowCellValue(listSourceRowIndex, c) : FieldValue(row, n);
                    Type t = v == null || v is DBNull ? typeof(decimal) : v.GetType();
                    if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(double) || t == typeof(float) || t == typeof(byte)) { t = typeof(decimal); v = Convert.ToDecimal(v); }
                    table.Columns.Add(n, t);
                    values.Add(v ?? DBNull.Value);
                }
                Type rt = column.UnboundType == UnboundColumnType.Decimal ? typeof(decimal)
                    : column.UnboundType == UnboundColumnType.Integer ? typeof(int)
                    : column.UnboundType == UnboundColumnType.String ? typeof(string)
                    : column.UnboundType == UnboundColumnType.Boolean ? typeof(bool)
                    : column.UnboundType == UnboundColumnType.DateTime ? typeof(DateTime) : typeof(object);
                // The expression is read with DataColumn expression syntax, not DevExpress's
                // criteria language. An expression that uses functions or operators only that
                // language has fails here, and the cell gets null.
                table.Columns.Add("\u0001result", rt, column.UnboundExpression);
                table.Rows.Add(values.Concat(new object[] { null }).ToArray());
                object r = table.Rows[0]["\u0001result"];
                return r is DBNull ? null : r;
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is InvalidCastException || ex is FormatException || ex is ArgumentException)
            {
                return null;
            }
        }

        /// <summary>The text shown in a cell: column edit or display format, then CustomColumnDisplayText.</summary>
        internal string DisplayText(int listSourceIndex, int rowHandle, GridColumn column)
        {
            object value = GetListSourceRowCellValue(listSourceIndex, column);
            string text = column.ColumnEdit != null && column.DisplayFormat.FormatType == FormatType.None
                ? column.ColumnEdit.GetDisplayText(value) : column.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, value, text, listSourceIndex, rowHandle);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int i = GetDataSourceRowIndex(rowHandle);
            if (i < 0 || column == null) return;
            object row = source[i];
            if (column.IsUnbound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, i, row, value, false));
            }
            else if (row is DataRowView drv)
            {
                if (drv.Row.Table.Columns.Contains(column.FieldName))
                {
                    var dc = drv.Row.Table.Columns[column.FieldName];
                    drv.Row[dc] = value == null ? DBNull.Value : ConvertTo(value, dc.DataType);
                }
            }
            else if (row != null)
            {
                var pd = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
                if (pd != null && !pd.IsReadOnly) pd.SetValue(row, ConvertTo(value, pd.PropertyType));
                else
                {
                    var f = row.GetType().GetField(column.FieldName);
                    f?.SetValue(row, ConvertTo(value, f.FieldType));
                }
            }
            RefreshShownRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Col(fieldName), value);

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s)
            {
                if (t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long))
                    return Convert.ChangeType(Numbers.ToDecimal(s), t, CultureInfo.InvariantCulture);
                if (t == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.CurrentCulture);
            }
            if (t.IsEnum) return Enum.ToObject(t, value);
            return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        /// <summary>The handle of the first row whose field equals the value (InvalidRowHandle where none).</summary>
        public int LocateByValue(string fieldName, object value)
        {
            var col = Col(fieldName);
            // Text is matched without regard to case (the sale screen looks its line uuid up upper-cased).
            for (int h = 0; h < order.Count; h++)
            {
                object v = GetRowCellValue(h, col);
                if (ListItems.SameValue(v, value) || (value is string t && string.Equals(v as string, t, StringComparison.OrdinalIgnoreCase))) return h;
            }
            return GridControl.InvalidRowHandle;
        }

        public void ClearSorting()
        {
            foreach (var c in Columns) c.SortOrderSilently(ColumnSortOrder.None);
            RefreshData();
        }

        /// <summary>
        /// This method does nothing in this stub; a value typed in a cell reaches the row through
        /// CellValuePushed when the DataGridView commits it. DevExpress's CloseEditor hides the
        /// active editor and saves its value at once.
        /// </summary>
        public void CloseEditor() { }

        /// <summary>Reads the rows of the data source and orders them by the sorted columns.</summary>
        internal void LoadRows()
        {
            Dirty = false;
            source = new List<object>();
            object ds = DataSource;
            if (ds is DataSet set && set.Tables.Count > 0) ds = set.Tables[0];
            IEnumerable list = ds is IListSource ls ? ls.GetList() : ds as IEnumerable;
            if (list != null && !(ds is string))
                for (int attempt = 0; ; attempt++)
                {
                    try { foreach (var row in list) source.Add(row); break; }
                    catch (InvalidOperationException) when (attempt < 3)
                    {
                        // Changed by another thread while being read: read again.
                        source.Clear();
                    }
                }
            order = Enumerable.Range(0, source.Count).ToList();
            var sorted = Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList();
            if (sorted.Count > 0)
            {
                IOrderedEnumerable<int> q = null;
                foreach (var c in sorted)
                {
                    Func<int, object> key = i => Comparable(GetListSourceRowCellValue(i, c));
                    if (q == null) q = c.SortOrder == ColumnSortOrder.Ascending ? order.OrderBy(key, ValueComparer.Instance) : order.OrderByDescending(key, ValueComparer.Instance);
                    else q = c.SortOrder == ColumnSortOrder.Ascending ? q.ThenBy(key, ValueComparer.Instance) : q.ThenByDescending(key, ValueComparer.Instance);
                }
                order = q.ToList();
            }
        }

        private static object Comparable(object v) => v is DBNull ? null : v;

        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
                catch { return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture); }
            }
        }

        /// <summary>After a reload keeps a focused row where there are rows.</summary>
        internal void FixFocus()
        {
            if (order.Count == 0) SetFocused(GridControl.InvalidRowHandle, false);
            else if (!IsValidRowHandle(focused)) SetFocused(0, false);
            else if (focused >= order.Count) SetFocused(order.Count - 1, false);
        }

        internal virtual void RefreshShownRow(int rowHandle) { RefreshData(); }

        /// <summary>Writes the columns' order, width and visibility.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            var doc = new XElement("layout", Columns.Select(c => new XElement("column",
                new XAttribute("name", c.Name ?? c.FieldName ?? ""), new XAttribute("width", c.Width),
                new XAttribute("visibleIndex", c.VisibleIndex))));
            doc.Save(xmlFile);
        }

        /// <summary>Reads what SaveLayoutToXml wrote (nothing where the file is missing).</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            XElement doc;
            try { doc = XElement.Load(xmlFile); } catch (System.Xml.XmlException) { return; }
            BeginUpdate();
            foreach (var x in doc.Elements("column"))
            {
                var c = Columns.FirstOrDefault(k => (k.Name ?? k.FieldName ?? "") == (string)x.Attribute("name"));
                if (c == null) continue;
                c.Width = (int?)x.Attribute("width") ?? c.Width;
                c.VisibleIndex = (int?)x.Attribute("visibleIndex") ?? c.VisibleIndex;
            }
            EndUpdate();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, EmptyRow, Column, RowIndicator }

    /// <summary>What lies under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>
    /// Of these appearances the stub reads only Empty, FooterPanel, HeaderPanel, Row and EvenRow.
    /// BandPanel, FocusedRow and SelectedRow are only stored, so focused and selected rows keep the
    /// DataGridView's own colours, unlike DevExpress, which paints them with these.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; } = DefaultBoolean.Default;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool CustomizationFormSearchBoxVisible { get; set; }
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; } = true;
    }

    public class GridOptionsImageLoad
    {
        public ImageContentAnimationType AnimationType { get; set; }
        public bool AsyncLoad { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DefaultBoolean ShowAddNewSummaryItem { get; set; } = DefaultBoolean.Default;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal event EventHandler Changed;
        private bool multiSelect;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// This mode is only stored, and the DataGridView always selects whole rows here, so
        /// CellSelect and CheckBoxRowSelect act as RowSelect. DevExpress selects single cells for
        /// CellSelect and shows a check box column for CheckBoxRowSelect.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public DefaultBoolean ShowErrorPanel { get; set; } = DefaultBoolean.Default;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        /// <summary>
        /// This flag is only stored, like the grouping flags of OptionsCustomization and
        /// OptionsColumn, so no group panel is shown and rows are never grouped. DevExpress shows
        /// the group panel while this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public bool ShowIndicator { get; set; } = true;
        public WaitAnimationOptions WaitAnimationOptions { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo, Point point) { HitInfo = hitInfo; Point = point; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>A drop-down column whose items are a lookup's value/text pairs (shown by their text).</summary>
    internal class LookupColumn : DataGridViewComboBoxColumn
    {
        internal List<ListItems> Choices = new List<ListItems>();
        public override object Clone()
        {
            var c = (LookupColumn)base.Clone();
            c.Choices = Choices;
            return c;
        }
    }

    /// <summary>A DataGridView that, like the DevExpress grid, reports Enter as a key instead of moving down a row.</summary>
    internal class GridSurface : DataGridView
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && !IsCurrentCellInEditMode)
            {
                OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter && !IsCurrentCellInEditMode) return true;
            return base.ProcessDataGridViewKey(e);
        }
    }

    /// <summary>A table of rows and columns, shown in a DataGridView.</summary>
    public class GridView : ColumnView
    {
        internal readonly DataGridView grid;
        private readonly Panel host = new Panel();
        private readonly Label footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        private bool filling;

        public GridView()
        {
            grid = new GridSurface
            {
                Dock = DockStyle.Fill, ReadOnly = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, BackgroundColor = SystemColors.Window, RowHeadersWidth = 24,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing
            };
            host.Controls.Add(grid);
            host.Controls.Add(footer);
            grid.BringToFront();
            grid.CurrentCellChanged += (s, e) =>
            {
                if (filling || grid.CurrentCell == null) return;
                painting++;
                try { SetFocused(grid.CurrentCell.RowIndex, false); } finally { painting--; }
            };
            grid.CellFormatting += (s, e) => { painting++; try { Grid_CellFormatting(s, e); } finally { painting--; } };
            grid.VirtualMode = true;
            grid.CellValueNeeded += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                painting++;
                try { e.Value = CellValue(e.RowIndex, grid.Columns[e.ColumnIndex]); } finally { painting--; }
            };
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.DataError += (s, e) => { e.ThrowException = false; };
            grid.CellBeginEdit += (s, e) => { if (!OptionsBehavior.Editable) e.Cancel = true; };
            grid.CellContentClick += Grid_CellContentClick;
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            grid.Click += (s, e) => Click?.Invoke(this, e);
            grid.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            grid.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            grid.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            grid.MouseWheel += (s, e) => MouseWheel?.Invoke(this, e);
            grid.MouseDown += Grid_MouseDown;
            grid.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.ColumnWidthChanged += (s, e) => { if (!filling && e.Column.Tag is GridColumn c) c.Width = e.Column.Width; };
            OptionsSelection.Changed += (s, e) => grid.MultiSelect = OptionsSelection.MultiSelect;
        }

        internal override Control Host => host;
        internal override Control FocusTarget => grid;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsImageLoad OptionsImageLoad { get; } = new GridOptionsImageLoad();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int ViewCaptionHeight { get; set; } = -1;

        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseWheel;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowClickEventHandler RowClick;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public int SelectedRowsCount => grid.SelectedRows.Count;
        public int[] GetSelectedRows() => grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && rowHandle < grid.Rows.Count) grid.Rows[rowHandle].Selected = true; }
        public void ClearSelection() { grid.ClearSelection(); }

        public void BestFitColumns()
        {
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>What lies under a point given in the grid control's coordinates.</summary>
        internal GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (GridControl != null) pt = grid.PointToClient(GridControl.PointToScreen(pt));
            var h = grid.HitTest(pt.X, pt.Y);
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.HitTest = GridHitTest.RowCell; info.RowHandle = h.RowIndex; info.Column = grid.Columns[h.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.RowHeader:
                    info.HitTest = GridHitTest.RowIndicator; info.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column; info.Column = grid.Columns[h.ColumnIndex].Tag as GridColumn; break;
                case DataGridViewHitTestType.None:
                    info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }

        internal override void ShowFocused()
        {
            int h = FocusedRowHandle;
            if (h < 0 || h >= grid.Rows.Count) return;
            var cell = grid.Rows[h].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            if (cell == null) return;
            bool was = filling;
            filling = true;
            try
            {
                grid.CurrentCell = cell;
                if (!grid.MultiSelect) { grid.ClearSelection(); grid.Rows[h].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { filling = was; }
        }

        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
            var h = grid.HitTest(e.X, e.Y);
            if (h.RowIndex >= 0 && (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader))
            {
                if (e.Button == MouseButtons.Right && FocusedRowHandle != h.RowIndex) FocusedRowHandle = h.RowIndex;
                RowClick?.Invoke(this, new RowClickEventArgs(e, h.RowIndex));
            }
            if (e.Button == MouseButtons.Right && PopupMenuShowing != null)
            {
                var pt = GridControl != null ? GridControl.PointToClient(grid.PointToScreen(e.Location)) : e.Location;
                PopupMenuShowing(this, new PopupMenuShowingEventArgs(CalcHitInfo(pt), pt));
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort) return;
            if (!(grid.Columns[e.ColumnIndex].Tag is GridColumn c) || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var other in Columns) if (other != c) other.SortOrderSilently(ColumnSortOrder.None);
            c.SortOrder = next;
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            if (c.ColumnEdit is RepositoryItemButtonEdit be && grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                FocusedRowHandle = e.RowIndex;
                be.RaiseClick(this);
                var b = be.Buttons.FirstOrDefault();
                if (b != null) be.RaiseButtonClick(this, new ButtonPressedEventArgs(b));
            }
        }

        /// <summary>A value typed or ticked in a cell: asks the column edit's EditValueChanging, then writes it to the row.</summary>
        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (filling || e.RowIndex < 0 || e.ColumnIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            object newValue = e.Value is ListItems li ? li.Value : e.Value;
            object old = GetRowCellValue(e.RowIndex, c);
            if (c.ColumnEdit != null)
            {
                var ce = new ChangingEventArgs(old, newValue is string s && (old is decimal || old is int || old is double || old is long) ? (object)Numbers.ToDecimal(s) : newValue);
                c.ColumnEdit.RaiseEditValueChanging(this, ce);
                if (ce.Cancel) { RefreshShownRow(e.RowIndex); return; }
                newValue = ce.NewValue;
            }
            try { SetRowCellValue(e.RowIndex, c, newValue); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException) { RefreshShownRow(e.RowIndex); }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || filling) return;
            if (RowStyle != null)
            {
                var a = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(e.RowIndex, a));
                Apply(a, e.CellStyle);
            }
            if (RowCellStyle != null && grid.Columns[e.ColumnIndex].Tag is GridColumn c)
            {
                var a = new AppearanceObject();
                if (e.CellStyle.Font != null) a.Font = e.CellStyle.Font;
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, c, GetRowCellValue(e.RowIndex, c), a));
                Apply(a, e.CellStyle);
            }
        }

        private static void Apply(AppearanceObject a, DataGridViewCellStyle style)
        {
            if (!a.BackColor.IsEmpty) { style.BackColor = a.BackColor; style.SelectionBackColor = ControlPaint.Dark(a.BackColor, 0.1f); }
            if (!a.ForeColor.IsEmpty) { style.ForeColor = a.ForeColor; style.SelectionForeColor = a.ForeColor; }
            if (a.HasFont) style.Font = a.Font;
        }

        private static DataGridViewContentAlignment Align(HorzAlignment h) =>
            h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
            : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;

        internal override void RefreshShownRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle) || rowHandle >= grid.RowCount) { RefreshData(); return; }
            UpdateFooter();
            grid.InvalidateRow(rowHandle);
        }

        internal override bool RefreshSourceRow(int listSourceIndex)
        {
            int h = GetRowHandle(listSourceIndex);
            if (h < 0 || Columns.Any(c => c.SortOrder != ColumnSortOrder.None)) return false;
            RefreshShownRow(h);
            return true;
        }

        private readonly System.Runtime.CompilerServices.ConditionalWeakTable<byte[], Image> pictures = new System.Runtime.CompilerServices.ConditionalWeakTable<byte[], Image>();

        /// <summary>What a cell shows: a tick, a picture, a button caption or the display text.</summary>
        private object CellValue(int handle, DataGridViewColumn dc)
        {
            var c = (GridColumn)dc.Tag;
            int src = GetDataSourceRowIndex(handle);
            if (src < 0) return null;
            if (dc is DataGridViewCheckBoxColumn)
            {
                object v = GetListSourceRowCellValue(src, c);
                string t = Convert.ToString(v, CultureInfo.InvariantCulture);
                return v is bool b ? b : v != null && !(v is DBNull) && t != "0" && t != "" && !"false".Equals(t, StringComparison.OrdinalIgnoreCase);
            }
            if (dc is DataGridViewImageColumn)
            {
                object v = GetListSourceRowCellValue(src, c);
                if (v is byte[] bytes && bytes.Length > 0)
                    v = pictures.GetValue(bytes, k => { try { return Image.FromStream(new MemoryStream(k)); } catch (ArgumentException) { return null; } });
                return v as Image;
            }
            if (dc is LookupColumn lc)
            {
                object v = GetListSourceRowCellValue(src, c);
                return lc.Choices.FirstOrDefault(li => ListItems.SameValue(li.Value, v is DBNull ? null : v));
            }
            if (dc is DataGridViewComboBoxColumn)
            {
                object v = GetListSourceRowCellValue(src, c);
                return v is DBNull ? null : v;
            }
            if (dc is DataGridViewButtonColumn && c.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0 && be.Buttons[0].Caption.Length > 0)
                return be.Buttons[0].Caption;
            return DisplayText(src, handle, c);
        }

        private DataGridViewColumn MakeColumn(GridColumn c)
        {
            DataGridViewColumn dc;
            if (c.ColumnEdit is RepositoryItemCheckEdit) dc = new DataGridViewCheckBoxColumn();
            else if (c.ColumnEdit is RepositoryItemPictureEdit) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
            else if (c.ColumnEdit is RepositoryItemLookUpEdit le && !(le is RepositoryItemCheckedComboBoxEdit))
            {
                var lookup = new LookupColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                lookup.Choices = ListItems.Of(le.DataSource, le.ValueMember, le.DisplayMember);
                lookup.Items.AddRange(lookup.Choices.ToArray());
                dc = lookup;
            }
            else if (c.ColumnEdit is RepositoryItemComboBox cb)
            {
                var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
                combo.Items.AddRange(cb.Items.Where(i => i != null).ToArray());
                dc = combo;
            }
            else if (c.ColumnEdit is RepositoryItemButtonEdit be && !(be is RepositoryItemSpinEdit) && be.TextEditStyle != TextEditStyles.Standard)
                dc = new DataGridViewButtonColumn();
            else dc = new DataGridViewTextBoxColumn();
            dc.Name = c.Name ?? c.FieldName;
            dc.HeaderText = c.OptionsColumn.ShowCaption ? c.HeaderText : "";
            dc.Width = Math.Max(5, c.Width);
            dc.Tag = c;
            dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            dc.Resizable = c.OptionsColumn.AllowSize && OptionsCustomization.AllowColumnResizing ? DataGridViewTriState.True : DataGridViewTriState.False;
            dc.ReadOnly = !(OptionsBehavior.Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly) || (c.IsUnbound && !(dc is DataGridViewCheckBoxColumn));
            dc.ToolTipText = c.ToolTip;
            if (c.AppearanceCell.HasFont) dc.DefaultCellStyle.Font = c.AppearanceCell.Font;
            if (!c.AppearanceCell.ForeColor.IsEmpty) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
            if (!c.AppearanceCell.BackColor.IsEmpty) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
            if (c.AppearanceCell.TextOptions.HAlignment != HorzAlignment.Default) dc.DefaultCellStyle.Alignment = Align(c.AppearanceCell.TextOptions.HAlignment);
            else if (c.DisplayFormat.FormatType == FormatType.Numeric) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (c.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap) dc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            if (c.AppearanceHeader.HasFont) dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
            if (c.AppearanceHeader.TextOptions.HAlignment != HorzAlignment.Default) dc.HeaderCell.Style.Alignment = Align(c.AppearanceHeader.TextOptions.HAlignment);
            if (c.SortOrder != ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            return dc;
        }

        /// <summary>Rebuilds columns and rows from the columns and the data source, keeping the focused row.</summary>
        internal override void RefreshData()
        {
            if (updating > 0 || (GridControl != null && GridControl.MainView != this)) { Dirty = true; return; }
            if (refreshing) { Dirty = true; return; }
            if (painting > 0) { MarkDirty(); return; }
            refreshing = true;
            try { Rebuild(); } finally { refreshing = false; }
        }

        private void Rebuild()
        {
            int keep = FocusedRowHandleRaw;
            filling = true;
            try
            {
                LoadRows();
                grid.SuspendLayout();
                grid.Rows.Clear();
                grid.Columns.Clear();
                grid.RowHeadersVisible = OptionsView.ShowIndicator;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
                grid.ReadOnly = !OptionsBehavior.Editable;
                if (Appearance.Row.HasFont) grid.DefaultCellStyle.Font = Appearance.Row.Font;
                if (!Appearance.Row.BackColor.IsEmpty) grid.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
                if (!Appearance.Row.ForeColor.IsEmpty) grid.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
                if (Appearance.Row.TextOptions.HAlignment != HorzAlignment.Default) grid.DefaultCellStyle.Alignment = Align(Appearance.Row.TextOptions.HAlignment);
                if (Appearance.HeaderPanel.HasFont) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                if (Appearance.HeaderPanel.TextOptions.HAlignment != HorzAlignment.Default) grid.ColumnHeadersDefaultCellStyle.Alignment = Align(Appearance.HeaderPanel.TextOptions.HAlignment);
                if (!Appearance.Empty.BackColor.IsEmpty) grid.BackgroundColor = Appearance.Empty.BackColor;
                if (ColumnPanelRowHeight > 0) grid.ColumnHeadersHeight = ColumnPanelRowHeight;
                if (RowHeight > 0) grid.RowTemplate.Height = RowHeight;
                else if (Appearance.Row.HasFont) grid.RowTemplate.Height = Math.Max(grid.RowTemplate.Height, Appearance.Row.Font.Height + 6); // rows fit their font
                if (OptionsView.RowAutoHeight) grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                if (OptionsView.EnableAppearanceEvenRow) grid.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor.IsEmpty ? Color.FromArgb(245, 245, 245) : Appearance.EvenRow.BackColor;

                var shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                foreach (var c in shown)
                {
                    var dc = MakeColumn(c);
                    grid.Columns.Add(dc);
                }
                // Only columns fixed Left are frozen, so a column fixed Right scrolls with the
                // rest here. DevExpress keeps such a column pinned at the right edge.
                foreach (var c in shown.Where(c => c.Fixed == FixedStyle.Left))
                    grid.Columns[shown.IndexOf(c)].Frozen = true;
                if (grid.Columns.Count > 0) grid.RowCount = order.Count;
                grid.ResumeLayout();
            }
            finally { filling = false; }
            UpdateFooter();
            if (IsValidRowHandle(keep)) SetFocused(keep, true);
            else { FixFocus(); ShowFocused(); }
            if (!grid.MultiSelect && IsValidRowHandle(FocusedRowHandle)) ShowFocused();
        }

        /// <summary>
        /// All summaries of the visible columns are joined into one right-aligned label under the
        /// grid, each as caption, colon and text. DevExpress draws each summary in the footer cell
        /// under its own column.
        /// </summary>
        private void UpdateFooter()
        {
            footer.Visible = OptionsView.ShowFooter;
            if (!OptionsView.ShowFooter) return;
            if (Appearance.FooterPanel.HasFont) footer.Font = Appearance.FooterPanel.Font;
            var parts = new List<string>();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                foreach (var s in c.Summary)
                {
                    var col = Columns.ColumnByFieldName(s.FieldName ?? c.FieldName) ?? c;
                    object value;
                    if (s.SummaryType == SummaryItemType.Count) value = RowCount;
                    else
                    {
                        var nums = Enumerable.Range(0, RowCount).Select(h => GetRowCellValue(h, col)).Where(v => v != null && !(v is DBNull)).Select(Numbers.ToDecimal).ToList();
                        // A Custom summary type falls through to empty text here, because this
                        // stub has no CustomSummaryCalculate event. DevExpress raises that event
                        // to compute such a summary.
                        value = s.SummaryType == SummaryItemType.Sum ? nums.Sum()
                            : s.SummaryType == SummaryItemType.Min ? (nums.Count > 0 ? nums.Min() : 0m)
                            : s.SummaryType == SummaryItemType.Max ? (nums.Count > 0 ? nums.Max() : 0m)
                            : s.SummaryType == SummaryItemType.Average ? (nums.Count > 0 ? nums.Average() : 0m) : (object)"";
                    }
                    string text;
                    try { text = string.IsNullOrEmpty(s.DisplayFormat) ? Convert.ToString(value) : string.Format(s.DisplayFormat, value); }
                    catch (FormatException) { text = Convert.ToString(value); }
                    parts.Add(c.HeaderText + ": " + text);
                }
            footer.Text = string.Join("    ", parts);
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn { }

    public class GridBandColumnCollection : Collection<BandedGridColumn> { }

    public class GridBand : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
    }

    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
    }

    /// <summary>A grid view whose columns stand under bands (the bands are not drawn).</summary>
    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileItemElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    public class TileItemElementImageOptions
    {
        public TileItemContentAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; } = -1;
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public Size ImageSize { get; set; }
    }

    /// <summary>An element of a tile: a column's value or a fixed text.</summary>
    public class TileViewItemElement : TileItemElement
    {
        public TileItemElementAppearances Appearance { get; } = new TileItemElementAppearances();
        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
        public GridColumn Column { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        public string Name { get; set; }
        public bool StretchVertical { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public Point TextLocation { get; set; }
        public bool TextVisible { get; set; } = true;
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }

        internal TileViewItemElement Copy() => new TileViewItemElement
        {
            Column = Column, ColumnIndex = ColumnIndex, RowIndex = RowIndex, Name = Name, Text = Text,
            TextAlignment = TextAlignment, TextVisible = TextVisible, ImageIndex = ImageIndex
        };
    }

    public class TileViewElementCollection : Collection<TileViewItemElement> { }

    public class TileViewItemTemplate
    {
        public string Name { get; set; }
        public TileViewElementCollection Elements { get; } = new TileViewElementCollection();
    }

    public class TileViewItemTemplateCollection : Collection<TileViewItemTemplate>
    {
        public TileViewItemTemplate this[string name] => this.FirstOrDefault(t => t.Name == name);
    }

    /// <summary>A shown tile: its row and its elements.</summary>
    public class TileViewItem
    {
        internal TileViewItem(int rowHandle, IEnumerable<TileViewItemElement> elements) { RowHandle = rowHandle; Elements.AddRange(elements); }
        public int RowHandle { get; }
        public List<TileViewItemElement> Elements { get; } = new List<TileViewItemElement>();
    }

    public class TileViewItemClickEventArgs : EventArgs
    {
        public TileViewItemClickEventArgs(TileViewItem item) { Item = item; }
        public TileViewItem Item { get; }
    }
    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);

    public class TileViewItemCustomizeEventArgs : EventArgs
    {
        public TileViewItemCustomizeEventArgs(TileViewItem item) { Item = item; }
        public TileViewItem Item { get; }
        public int RowHandle => Item.RowHandle;
    }
    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);

    public class TileViewCustomItemTemplateEventArgs : EventArgs
    {
        public TileViewCustomItemTemplateEventArgs(int rowHandle, TileViewItemTemplateCollection templates) { RowHandle = rowHandle; Templates = templates; }
        public int RowHandle { get; }
        public TileViewItemTemplateCollection Templates { get; }
        public TileViewItemTemplate Template { get; set; }
    }
    public delegate void TileViewCustomItemTemplateEventHandler(object sender, TileViewCustomItemTemplateEventArgs e);

    public class TileViewOptionsTiles
    {
        public Size ItemSize { get; set; } = new Size(150, 80);
        public int RowCount { get; set; }
    }

    /// <summary>Shows each row as a tile (a button with the template's texts) in a flowing panel.</summary>
    public class TileView : ColumnView
    {
        private readonly FlowLayoutPanel host = new FlowLayoutPanel { AutoScroll = true, BackColor = SystemColors.Window };

        internal override Control Host => host;
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public List<TableColumnDefinition> TileColumns { get; } = new List<TableColumnDefinition>();
        public List<TableRowDefinition> TileRows { get; } = new List<TableRowDefinition>();
        public List<TableSpan> TileSpans { get; } = new List<TableSpan>();
        public TileViewElementCollection TileTemplate { get; } = new TileViewElementCollection();
        public TileViewItemTemplateCollection Templates { get; } = new TileViewItemTemplateCollection();
        public string ViewCaption { get; set; }
        public object Images { get; set; }

        public event TileViewItemClickEventHandler ItemClick;
        public event TileViewItemCustomizeEventHandler ItemCustomize;
        public event TileViewCustomItemTemplateEventHandler CustomItemTemplate;

        internal override void RefreshData()
        {
            if (updating > 0 || (GridControl != null && GridControl.MainView != this) || refreshing) { Dirty = true; return; }
            refreshing = true;
            try { Rebuild(); } finally { refreshing = false; }
        }

        private void Rebuild()
        {
            LoadRows();
            host.SuspendLayout();
            foreach (Control c in host.Controls.Cast<Control>().ToList()) c.Dispose();
            host.Controls.Clear();
            for (int h = 0; h < order.Count; h++)
            {
                IEnumerable<TileViewItemElement> template = TileTemplate;
                if (CustomItemTemplate != null)
                {
                    var te = new TileViewCustomItemTemplateEventArgs(h, Templates);
                    CustomItemTemplate(this, te);
                    if (te.Template != null) template = te.Template.Elements;
                }
                var item = new TileViewItem(h, template.Select(t => t.Copy()));
                ItemCustomize?.Invoke(this, new TileViewItemCustomizeEventArgs(item));
                var texts = item.Elements.Where(el => el.TextVisible)
                    .Select(el => el.Column != null ? DisplayText(GetDataSourceRowIndex(h), h, el.Column) : el.Text)
                    .Where(t => !string.IsNullOrEmpty(t));
                // Each tile is a plain Button whose text is the visible elements' texts, one per
                // line. The TileColumns, TileRows and TileSpans table layout, element positions
                // and element appearances are only stored, whereas DevExpress places and styles
                // each element by them.
                var tile = new Button
                {
                    Size = OptionsTiles.ItemSize.IsEmpty ? new Size(150, 80) : OptionsTiles.ItemSize,
                    Text = string.Join(Environment.NewLine, texts), Tag = h, TextAlign = ContentAlignment.MiddleCenter,
                    TextImageRelation = TextImageRelation.ImageAboveText
                };
                // A tile shows at most one image, taken from the first element with a non-negative
                // ImageIndex. DevExpress draws each element's own image.
                var imageIndex = item.Elements.Select(el => el.ImageIndex).FirstOrDefault(i => i >= 0);
                var img = ImageCollection.GetImage(Images, item.Elements.Any(el => el.ImageIndex >= 0) ? imageIndex : -1);
                if (img != null) tile.Image = img;
                tile.Click += (s, e) =>
                {
                    int handle = (int)((Control)s).Tag;
                    FocusedRowHandle = handle;
                    ItemClick?.Invoke(this, new TileViewItemClickEventArgs(item));
                };
                host.Controls.Add(tile);
            }
            host.ResumeLayout();
            FixFocus();
        }
    }
}
