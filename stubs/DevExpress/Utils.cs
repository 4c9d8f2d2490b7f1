// Stands in for DevExpress: DevExpress.Utils (appearance, formats, image collections, layout panels) and DevExpress.Data,
// written on plain System.Windows.Forms with only the members 001 and 002 use. Styling is kept as plain settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ImageContentAnimationType { None, Slide, Push, OffDemand }
    public enum GroupStyle { Default, Light, Title }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>Which parts of an appearance are in force.</summary>
    public class AppearanceOptions
    {
        internal event EventHandler Changed;
        private bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions, useImage;
        public bool UseFont { get => useFont; set { useFont = value; OnChanged(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; OnChanged(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; OnChanged(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; OnChanged(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; OnChanged(); } }
        public bool UseImage { get => useImage; set { useImage = value; OnChanged(); } }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Text alignment and wrapping of an appearance.</summary>
    public class TextOptions
    {
        internal event EventHandler Changed;
        private HorzAlignment h; private VertAlignment v; private WordWrap w;
        public HorzAlignment HAlignment { get => h; set { h = value; OnChanged(); } }
        public VertAlignment VAlignment { get => v; set { v = value; OnChanged(); } }
        public WordWrap WordWrap { get => w; set { w = value; OnChanged(); } }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The WinForms ContentAlignment these options stand for (fallback where Default).</summary>
        public ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            int col = h == HorzAlignment.Near ? 0 : h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : -1;
            int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : -1;
            int fb = (int)Math.Log((int)fallback, 2);
            int fcol = fb % 4, frow = fb / 4;
            if (col < 0) col = fcol;
            if (row < 0) row = frow;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Colours, font and text options of a visual element.</summary>
    public class AppearanceObject
    {
        internal event EventHandler Changed;
        private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
            Options.Changed += (s, e) => OnChanged();
            TextOptions.Changed += (s, e) => OnChanged();
        }

        public static Font DefaultFont => Control.DefaultFont;
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public Font Font { get => font ?? DefaultFont; set { font = value; OnChanged(); } }
        internal bool HasFont => font != null;

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Puts the colours and font in force on a WinForms control.</summary>
        internal void ApplyTo(Control c, bool backColor = true)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (backColor && !this.backColor.IsEmpty) c.BackColor = this.backColor;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Display format of a value (column, editor).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            string fs = FormatString ?? "";
            if (FormatType == FormatType.None || fs.Length == 0) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (fs.Contains("{")) return string.Format(CultureInfo.CurrentCulture, fs, value);
                if (value is IFormattable f) return f.ToString(fs, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>A key combination (kept, shortcuts are not processed).</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    /// <summary>The serialized images of an ImageCollection (as a designer resource).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(IEnumerable<Image> images) { Images.AddRange(images); }
        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>The list of images of an ImageCollection.</summary>
    public class ImageCollectionImages : IEnumerable<Image>
    {
        private readonly List<Image> list = new List<Image>();
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public int Count => list.Count;
        public Image this[int index] => index >= 0 && index < list.Count ? list[index] : null;
        public Image this[string key]
        {
            get { foreach (var k in keys) if (k.Value == key) return this[k.Key]; return null; }
        }
        public void Add(Image image) { list.Add(image); }
        public void AddRange(IEnumerable<Image> images) { list.AddRange(images); }
        public void Clear() { list.Clear(); keys.Clear(); }
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public IEnumerator<Image> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>A list of images shared by buttons, grids and tree lists.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageCollectionStreamer stream;
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public ImageCollectionStreamer ImageStream
        {
            get => stream;
            set { stream = value; Images.Clear(); if (value != null) Images.AddRange(value.Images); }
        }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>An image from an ImageCollection or ImageList by index (null where there is none).</summary>
        internal static Image GetImage(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection ic) return ic.Images[index];
            if (images is ImageList il && index < il.Images.Count) return il.Images[index];
            return null;
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; kept as given (the stand-in draws no SVG).</summary>
    [Serializable]
    public class SvgImage
    {
    }
}

namespace DevExpress.Utils.Animation
{
    /// <summary>Animated transitions: none here.</summary>
    public class TransitionManager : Component
    {
        /// <summary>
        /// The class has no members beyond its constructors, so no transition can be set up or run,
        /// unlike DevExpress, whose TransitionManager animates the change of a control's content.
        /// </summary>
        public TransitionManager() { }
        public TransitionManager(IContainer container) { container?.Add(this); }
    }
}

namespace DevExpress.Utils.Extensions
{
    /// <summary>Marks the namespace that the code imports; it provides nothing used.</summary>
    public static class ExtensionsNamespace { }
}

namespace DevExpress.Utils.Layout
{
    public enum StackPanelLayoutDirection { LeftToRight, RightToLeft, TopDown, BottomUp }
    public enum LabelVertAlignment { Default, Top, Center, Bottom }

    public class XtraLayoutPanelBase : FlowLayoutPanel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Lays its children out in a row or column.</summary>
    public class StackPanel : XtraLayoutPanelBase
    {
        private StackPanelLayoutDirection dir;
        public StackPanel() { WrapContents = false; }
        public LabelVertAlignment LabelVertAlignment { get; set; }
        public StackPanelLayoutDirection LayoutDirection
        {
            get => dir;
            set
            {
                dir = value;
                FlowDirection = value == StackPanelLayoutDirection.TopDown ? FlowDirection.TopDown
                    : value == StackPanelLayoutDirection.BottomUp ? FlowDirection.BottomUp
                    : value == StackPanelLayoutDirection.RightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Marks the namespace that the code imports; skins are not used.</summary>
    public class UserLookAndFeel { }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Mask
{
    /// <summary>Names the numeric mask kind in MaskSettings.Set (masks are kept as settings).</summary>
    public class NumericMaskManager { }
}
