// Stands in for DevExpress: DevExpress.XtraEditors.Controls, .Mask and .Repository (editor buttons, masks and the
// settings objects that editors expose as Properties and grids use as ColumnEdit), with only the members 001 and 002 use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, Delete, Close, Plus }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum CheckStyles { Standard, Style14, Style16, UserDefined }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    /// <summary>A button at the side of a ButtonEdit.</summary>
    public class EditorButton
    {
        internal event EventHandler Changed;
        private string caption = "";
        private bool enabled = true, visible = true;
        private ButtonPredefines kind;

        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            // The hovered, pressed and disabled appearances, the super tip and the tooltip anchor
            // passed to this constructor are dropped in this stub, while DevExpress keeps each of
            // them on the button.
            this.kind = kind; this.caption = caption ?? ""; Width = width; this.enabled = enabled; this.visible = visible;
            IsLeft = isLeft; ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut;
            if (appearance != null) Appearance = appearance;
            ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get => kind; set { kind = value; OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event EventHandler Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item); item.Changed += ItemChanged; OnChanged();
        }
        protected override void RemoveItem(int index) { this[index].Changed -= ItemChanged; base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, EditorButton item) { base.SetItem(index, item); item.Changed += ItemChanged; OnChanged(); }
        protected override void ClearItems() { foreach (var b in this) b.Changed -= ItemChanged; base.ClearItems(); OnChanged(); }
        private void ItemChanged(object sender, EventArgs e) { OnChanged(); }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>A column of a lookup's drop-down.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption)
        {
            Width = width; FormatType = formatType; FormatString = formatString; Visible = visible;
            Alignment = alignment; SortOrder = sortOrder; AllowSort = allowSort;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;
        public void AddRange(object[] items) { foreach (var i in items) base.InsertItem(Count, i); OnChanged(); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, RegEx, DateTime, Simple, Regular }

    /// <summary>Input mask settings (kept; input is not masked).</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    /// <summary>Newer mask settings as name/value pairs (kept; input is not masked).</summary>
    public class MaskSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string name, object value) { values[name] = value; }
        internal object Get(string name) { values.TryGetValue(name, out var v); return v; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic, Vista, Fluent }

    /// <summary>Settings of an editor; an editor's Properties and a grid column's ColumnEdit.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event EventHandler PropertiesChanged;
        private bool readOnly;
        private BorderStyles borderStyle = BorderStyles.Default;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnPropertiesChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }

        public event EventHandler Click;
        public event ChangingEventHandler EditValueChanging;

        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }

        internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }

        /// <summary>The text shown for a value.</summary>
        internal virtual string GetDisplayText(object value) => DisplayFormat.GetDisplayText(value);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public Padding Padding { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;

        /// <summary>The value kept within MinValue..MaxValue (no limit where both are 0).</summary>
        internal decimal Clamp(decimal v)
        {
            if (MinValue == 0m && MaxValue == 0m) return v;
            if (v < MinValue) return MinValue;
            if (MaxValue > MinValue && v > MaxValue) return MaxValue;
            return v;
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool PopupSizeable { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }

        internal override string GetDisplayText(object value)
        {
            foreach (var item in ListItems.Of(dataSource, valueMember, displayMember))
                if (ListItems.SameValue(item.Value, value)) return item.Text;
            return base.GetDisplayText(value);
        }
    }

    /// <summary>
    /// Here the checked combo settings derive from the lookup settings and their Items hold plain
    /// objects, whereas in DevExpress they derive from the popup container settings and Items holds
    /// checked list box items with a check state and description.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemLookUpEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public char SeparatorChar { get; set; } = ',';
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean CalendarTimeEditing { get; set; } = DefaultBoolean.Default;
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public CalendarView CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;
        public int MaxDays { get; set; }
        public int MaxHours { get; set; }
        public int MaxMilliseconds { get; set; }
        public int MaxSeconds { get; set; }
        public int MinMinutes { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public bool ShowCaretInReadOnly { get; set; }
    }

    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
        public int ImageIndexChecked { get; set; } = -1;
        public object Images { get; set; }
        public SvgImage SvgImageChecked { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private string onText = "On", offText = "Off";
        private bool showText = true;
        public string OnText { get => onText; set { onText = value; OnPropertiesChanged(); } }
        public string OffText { get => offText; set { offText = value; OnPropertiesChanged(); } }
        public bool ShowText { get => showText; set { showText = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;
        public DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        public DefaultBoolean AllowZoom { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem { }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>A value/text pair read from a list data source through member names.</summary>
    internal class ListItems
    {
        public object Value { get; set; }
        public string Text { get; set; }
        public object Row { get; set; }
        public override string ToString() => Text;

        public static List<ListItems> Of(object dataSource, string valueMember, string displayMember)
        {
            var result = new List<ListItems>();
            IEnumerable list = dataSource is IListSource ls ? ls.GetList() : dataSource as IEnumerable;
            if (list == null || dataSource is string) return result;
            foreach (var row in list)
            {
                object v = string.IsNullOrEmpty(valueMember) ? row : Field(row, valueMember);
                object d = string.IsNullOrEmpty(displayMember) ? row : Field(row, displayMember);
                result.Add(new ListItems { Value = v, Text = Convert.ToString(d), Row = row });
            }
            return result;
        }

        public static object Field(object row, string member)
        {
            if (row == null) return null;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            if (pd != null) return pd.GetValue(row);
            int dot = member.IndexOf('.');
            // A dotted field name ("item.unit.type") walks the nested objects, as the grid binds them.
            if (dot > 0) return Field(Field(row, member.Substring(0, dot)), member.Substring(dot + 1));
            var f = row.GetType().GetField(member);
            return f?.GetValue(row);
        }

        public static bool SameValue(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (Equals(a, b)) return true;
            return Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture)
                == Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
