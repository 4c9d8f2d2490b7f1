// Stands in for DevExpress: DevExpress.XtraEditors (form, buttons, labels, panels, editors, message box), written on plain
// System.Windows.Forms with only the members 001 and 002 use. Editors hold EditValue and raise EditValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftCenter, RightCenter, TopCenter, BottomCenter }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter }
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum TileItemContentAlignment { Default, TopLeft, MiddleLeft, MiddleCenter }
    public enum TileItemImageScaleMode { Default, Squeeze }
    public enum WaitAnimationOptions { Default, Panel, Indicator }

    internal static class Look
    {
        private static ToolTip tips;

        /// <summary>Shows a hint over a control (none where the text is empty).</summary>
        public static void Tip(Control c, string text)
        {
            if (tips == null) tips = new ToolTip();
            tips.SetToolTip(c, string.IsNullOrEmpty(text) ? null : text);
        }

        /// <summary>WinForms border of a DevExpress border style.</summary>
        public static BorderStyle Border(BorderStyles s) =>
            s == BorderStyles.NoBorder ? BorderStyle.None : s == BorderStyles.Style3D ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
    }

    public class FormIconOptions
    {
        private readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set { if (value != null) form.Icon = value; } }
        /// <summary>
        /// Stored only; no image is shown in the title bar. In DevExpress this image replaces the
        /// form icon there.
        /// </summary>
        public Image Image { get; set; }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
    }

    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
        /// <summary>
        /// Stored only; no shadow or glow is drawn around the form. DevExpress draws one for Shadow
        /// and Glow.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
        public Image BackgroundImageStore { get => BackgroundImage; set => BackgroundImage = value; }
        public ImageLayout BackgroundImageLayoutStore { get => BackgroundImageLayout; set => BackgroundImageLayout = value; }
    }

    /// <summary>Shows a message box and returns the answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }

    public class ButtonImageOptions
    {
        internal event EventHandler Changed;
        private Image image; private int imageIndex = -1; private object imageList;
        private ImageAlignToText alignToText; private ImageLocation location;
        public Image Image { get => image; set { image = value; OnChanged(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; OnChanged(); } }
        public object ImageList { get => imageList; set { imageList = value; OnChanged(); } }
        public ImageAlignToText ImageToTextAlignment { get => alignToText; set { alignToText = value; OnChanged(); } }
        /// <summary>
        /// Stored only; the button layout never reads this indent.
        /// </summary>
        public int ImageToTextIndent { get; set; }
        public ImageLocation Location { get => location; set { location = value; OnChanged(); } }
        /// <summary>
        /// Stored only; Resolve never looks at SVG images, so a button given only an SvgImage shows
        /// no picture. DevExpress renders the vector image.
        /// </summary>
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        internal Image Resolve() => image ?? ImageCollection.GetImage(imageList, imageIndex);
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
        private bool allowFocus = true;
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) =>
            {
                Image = ImageOptions.Resolve();
                switch (ImageOptions.ImageToTextAlignment)
                {
                    case ImageAlignToText.LeftCenter: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageAlignToText.RightCenter: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageAlignToText.TopCenter: TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageAlignToText.BottomCenter: TextImageRelation = TextImageRelation.TextAboveImage; break;
                    default: TextImageRelation = TextImageRelation.Overlay; break;
                }
                ImageAlign = ImageOptions.Location == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft
                    : ImageOptions.Location == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight
                    : ImageOptions.Location == ImageLocation.TopCenter ? ContentAlignment.TopCenter : ContentAlignment.MiddleCenter;
            };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This object and the hovered and pressed appearances below are never applied. DevExpress
        /// paints the button with them in the matching state.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public ButtonImageOptions ImageOptions { get; } = new ButtonImageOptions();
        /// <summary>
        /// Stored only; the button keeps the standard WinForms look whatever style is set here.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public bool ShowToolTips { get; set; } = true;
        private string toolTip;
        /// <summary>
        /// ShowToolTips is read only when ToolTip is assigned, so changing ShowToolTips later does
        /// not add or remove the hint that is already set.
        /// </summary>
        public string ToolTip { get => toolTip; set { toolTip = value; Look.Tip(this, ShowToolTips ? value : null); } }
        public bool AllowFocus
        {
            get => allowFocus;
            set { allowFocus = value; SetStyle(ControlStyles.Selectable, value); }
        }
        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.MiddleCenter);
        }
    }

    public class LabelImageOptions
    {
        public Image Image { get; set; }
        public Size SvgImageSize { get; set; }
    }

    /// <summary>A text label.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            base.AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Default and Horizontal size the label to its text, Vertical wraps it at its width, None keeps its size.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0 || Dock == DockStyle.Fill || Dock == DockStyle.Left || Dock == DockStyle.Right) return;
            var sz = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            int h = sz.Height + Padding.Vertical;
            if (h != Height) Height = h;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
        /// <summary>
        /// Stored only; the label never draws an image or its alignment to the text, unlike
        /// DevExpress, which places the image beside the text.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }
        public LabelImageOptions ImageOptions { get; } = new LabelImageOptions();
        public Color LineColor { get; set; }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        /// <summary>
        /// Stored only; no shadow line is drawn.
        /// </summary>
        public bool ShowLineShadow { get; set; }
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = value == BorderStyles.Default || value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : Look.Border(value); } }
        private BorderStyles borderStyle = BorderStyles.Default;

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(ContentAlignment.TopLeft);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A vertical line orientation draws nothing here. DevExpress draws the line
            // vertically.
            if (LineVisible && LineOrientation != LabelLineOrientation.Vertical)
            {
                var sz = e.Graphics.MeasureString(Text ?? "", Font);
                int y = LineLocation == LineLocation.Top ? 1 : LineLocation == LineLocation.Bottom ? Height - 2 : Height / 2;
                int x0 = LineLocation == LineLocation.Center ? (int)sz.Width + 4 : 0;
                using (var pen = new Pen(LineColor.IsEmpty ? SystemColors.ControlDark : LineColor))
                    e.Graphics.DrawLine(pen, x0, y, Width, y);
            }
        }
    }

    /// <summary>A panel.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Stored only; the panel always uses the plain WinForms disabled look.
        /// </summary>
        public bool UseDisabledStatePainter { get; set; } = true;
        public new BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; base.BorderStyle = Look.Border(value); } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with a caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// This caption appearance and the header location, group style and border style below are
        /// stored only. The caption is drawn by GroupBox in its own style, unlike DevExpress, which
        /// paints it with these settings.
        /// </summary>
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public GroupElementLocation CustomHeaderButtonsLocation { get; set; }
        public GroupStyle GroupStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Base of the DevExpress controls that are not plain WinForms ones.</summary>
    public class BaseControl : Control
    {
        public BaseControl() { SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true); }
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
    }

    /// <summary>Base of the editors: EditValue, Properties, EditValueChanged.</summary>
    public class BaseEdit : BaseControl, ISupportInitialize
    {
        private object editValue;
        internal bool showing;
        internal readonly RepositoryItem properties;

        public BaseEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
        }

        internal virtual RepositoryItem CreateProperties() => new RepositoryItem();
        public void BeginInit() { }
        public void EndInit() { ApplyProperties(); }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// Stored only; no shared style from a controller is applied to the editor.
        /// </summary>
        public object StyleController { get; set; }
        public bool EnterMoveNextControl { get; set; }
        private string toolTip;
        public string ToolTip
        {
            get => toolTip;
            set { toolTip = value; Look.Tip(this, value); foreach (Control c in Controls) Look.Tip(c, value); }
        }
        private Timer buffer;
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }

        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value, true);
        }

        /// <summary>Takes a new value (from code or from the user), asks EditValueChanging, shows it, raises EditValueChanged.</summary>
        internal void SetEditValue(object value, bool show)
        {
            if (Equals(editValue, value))
            {
                if (show) Show(editValue);
                return;
            }
            var ce = new ChangingEventArgs(editValue, value);
            properties.RaiseEditValueChanging(this, ce);
            if (ce.Cancel) { Show(editValue); return; }
            editValue = ce.NewValue;
            if (show) Show(editValue);
            if (!show && properties.EditValueChangedFiringMode == EditValueChangedFiringMode.Buffered)
            {
                // Typed changes are reported once typing pauses.
                if (buffer == null)
                {
                    buffer = new Timer();
                    buffer.Tick += (s, e) => { buffer.Stop(); OnEditValueChanged(); };
                }
                buffer.Stop();
                buffer.Interval = properties.EditValueChangedDelay > 0 ? properties.EditValueChangedDelay : 300;
                buffer.Start();
                return;
            }
            if (buffer != null && buffer.Enabled) buffer.Stop();
            OnEditValueChanged();
        }

        private void Show(object value)
        {
            if (showing) return;
            showing = true;
            try { ShowValue(value); } finally { showing = false; }
        }

        internal virtual void ShowValue(object value) { }
        internal virtual void ApplyProperties()
        {
            if (properties.Appearance.HasFont) Font = properties.Appearance.Font;
            if (!properties.Appearance.ForeColor.IsEmpty) ForeColor = properties.Appearance.ForeColor;
            if (!properties.Appearance.BackColor.IsEmpty) BackColor = properties.Appearance.BackColor;
        }
        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>Forwards keys and mouse events of an inner control to this editor.</summary>
        internal void Forward(Control inner)
        {
            inner.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter) { Parent?.SelectNextControl(this, true, true, true, true); e.Handled = true; }
            };
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) =>
            {
                OnKeyPress(e);
                if (!e.Handled && NumericInput) FilterNumeric(inner, e);
            };
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
        }

        /// <summary>Whether the editor takes numbers only (numeric mask, spin and calc editors).</summary>
        internal virtual bool NumericInput
        {
            get
            {
                // Only the mask type is checked, so the filter admits any number of digits and
                // decimals. A DevExpress numeric mask also holds input to the digits and decimal
                // places of its EditMask.
                return properties is RepositoryItemTextEdit t && (t.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.Numeric
                    || t.MaskSettings.Get("MaskManagerType") as Type == typeof(DevExpress.Data.Mask.NumericMaskManager));
            }
        }

        /// <summary>Lets digits, one decimal separator (either '.' or ',') and a leading minus through.</summary>
        private static void FilterNumeric(Control inner, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            if (char.IsControl(ch) || char.IsDigit(ch)) return;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            var tb = inner as TextBox;
            string text = inner.Text ?? "";
            string rest = tb != null ? text.Remove(tb.SelectionStart, tb.SelectionLength) : text;
            if ((ch == '.' || ch == ',') && sep.Length == 1 && !rest.Contains(sep)) { e.KeyChar = sep[0]; return; }
            if (ch == '-' && (tb == null || tb.SelectionStart == 0) && !rest.Contains("-")) return;
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            var first = Controls.Cast<Control>().FirstOrDefault(c => c.Visible && c.CanSelect && !(c is Button));
            first?.Focus();
        }
    }

    /// <summary>A single-line text editor.</summary>
    public class TextEdit : BaseEdit
    {
        internal Control editor;
        internal Panel buttonPanel;

        public TextEdit()
        {
            editor = CreateEditor();
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            Forward(editor);
            editor.TextChanged += (s, e) =>
            {
                OnTextChanged(EventArgs.Empty);
                if (!showing) { showing = true; try { SetEditValue(ParseText(editor.Text), false); } finally { showing = false; } }
            };
            editor.Leave += (s, e) => { if (!showing) ShowValue(EditValue); };
            ApplyProperties();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (editor != null && BackColor.A == 255) editor.BackColor = BackColor;
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        internal virtual Control CreateEditor() => new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)properties;

        /// <summary>The value a typed text stands for.</summary>
        internal virtual object ParseText(string text) => text;
        internal virtual string FormatValue(object value) => value == null ? "" : properties.GetDisplayText(value);

        internal override void ShowValue(object value)
        {
            string t = FormatValue(value);
            if (editor.Text != t) editor.Text = t;
        }

        public override string Text
        {
            get => editor?.Text ?? base.Text;
            set { if (editor != null) editor.Text = value ?? ""; else base.Text = value; }
        }

        internal TextBox TextBox => editor as TextBox;
        public int SelectionStart
        {
            get => TextBox?.SelectionStart ?? (editor as ComboBox)?.SelectionStart ?? 0;
            set { if (TextBox != null) TextBox.SelectionStart = value; else if (editor is ComboBox c) c.SelectionStart = value; }
        }
        public int SelectionLength
        {
            get => TextBox?.SelectionLength ?? (editor as ComboBox)?.SelectionLength ?? 0;
            set { if (TextBox != null) TextBox.SelectionLength = value; else if (editor is ComboBox c) c.SelectionLength = value; }
        }
        public void SelectAll() { TextBox?.SelectAll(); (editor as ComboBox)?.SelectAll(); }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (editor == null) return;
            var p = properties as RepositoryItemTextEdit;
            if (editor is TextBox tb)
            {
                if (p != null)
                {
                    tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                    tb.PasswordChar = p.PasswordChar;
                }
                tb.ReadOnly = properties.ReadOnly || (properties is RepositoryItemButtonEdit be && be.TextEditStyle != TextEditStyles.Standard);
                tb.BorderStyle = Look.Border(properties.BorderStyle);
                if (properties.Appearance.Options.UseTextOptions || properties.Appearance.TextOptions.HAlignment != HorzAlignment.Default)
                    tb.TextAlign = properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                        : properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
                if (!properties.Appearance.BackColor.IsEmpty) tb.BackColor = properties.Appearance.BackColor;
            }
        }
    }

    /// <summary>A text editor with buttons at its side.</summary>
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            buttonPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            Controls.Add(buttonPanel);
            editor.BringToFront();
            RebuildButtons();
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)properties;

        public event ButtonPressedEventHandler ButtonClick
        {
            add => Properties.ButtonClick += value;
            remove => Properties.ButtonClick -= value;
        }

        /// <summary>Raises ButtonClick for an editor button.</summary>
        internal void PerformClick(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            RebuildButtons();
        }

        /// <summary>Whether a button of this kind is drawn by the inner control itself.</summary>
        internal virtual bool BuiltIn(EditorButton b) => false;
        internal virtual string Symbol(EditorButton b)
        {
            if (!string.IsNullOrEmpty(b.Caption)) return b.Caption;
            switch (b.Kind)
            {
                case ButtonPredefines.Combo: return "\u25BC";
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Delete: return "\u2715";
                case ButtonPredefines.Close: return "\u2715";
                case ButtonPredefines.Plus: return "+";
                default: return "";
            }
        }

        internal virtual IEnumerable<Button> MakeButtons(EditorButton b)
        {
            var btn = new Button
            {
                Text = Symbol(b), Enabled = b.Enabled, Dock = DockStyle.Right, TabStop = false,
                Width = b.Width > 0 ? b.Width : Math.Max(20, Height), Image = b.ImageOptions?.Image,
                FlatStyle = FlatStyle.Standard
            };
            btn.Click += (s, e) => OnButtonPressed(b);
            yield return btn;
        }

        internal virtual void OnButtonPressed(EditorButton b)
        {
            PerformClick(b);
        }

        internal void RebuildButtons()
        {
            if (buttonPanel == null) return;
            var p = properties as RepositoryItemButtonEdit;
            buttonPanel.SuspendLayout();
            foreach (Control c in buttonPanel.Controls.Cast<Control>().ToList()) c.Dispose();
            buttonPanel.Controls.Clear();
            int width = 0;
            if (p != null)
                foreach (var b in p.Buttons.Reverse())
                {
                    if (!b.Visible || BuiltIn(b)) continue;
                    foreach (var btn in MakeButtons(b)) { buttonPanel.Controls.Add(btn); width += btn.Width; }
                }
            buttonPanel.Width = width;
            buttonPanel.ResumeLayout();
            if (editor != null) editor.Visible = p == null || p.TextEditStyle != TextEditStyles.HideTextEditor;
            if (editor != null && !editor.Visible) buttonPanel.Dock = DockStyle.Fill; else buttonPanel.Dock = DockStyle.Right;
        }
    }

    internal static class Numbers
    {
        /// <summary>A decimal read from typed text in the current or invariant culture (null where it is no number).</summary>
        public static decimal? Parse(string text)
        {
            text = (text ?? "").Trim().Replace(" ", "").Replace("\u00A0", "");
            if (text.Length == 0) return null;
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return d;
            if (decimal.TryParse(text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
            return null;
        }

        public static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is string s) return Parse(s) ?? 0m;
            try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture); } catch { return 0m; }
        }
    }

    /// <summary>A number editor with spin buttons; Value is a decimal.</summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            base.EditValue = 0m;
            MouseWheel += (s, e) => { if (Properties.AllowMouseWheel && !Properties.ReadOnly) Value += e.Delta > 0 ? Properties.Increment : -Properties.Increment; };
        }
        internal override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        internal override bool NumericInput => true;
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)properties;

        public decimal Value
        {
            get => Numbers.ToDecimal(EditValue);
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value == null || value is DBNull ? value : (object)Properties.Clamp(Numbers.ToDecimal(value));
        }

        internal override object ParseText(string text)
        {
            var d = Numbers.Parse(text);
            return d.HasValue ? (object)Properties.Clamp(Properties.IsFloatValue ? d.Value : decimal.Truncate(d.Value)) : base.EditValue;
        }

        internal override bool BuiltIn(EditorButton b) => false;
        internal override IEnumerable<Button> MakeButtons(EditorButton b)
        {
            if (b.Kind != ButtonPredefines.Combo || !string.IsNullOrEmpty(b.Caption))
            {
                foreach (var x in base.MakeButtons(b)) yield return x;
                yield break;
            }
            var up = new Button { Text = "\u25B2", Dock = DockStyle.Right, Width = 20, TabStop = false, Enabled = b.Enabled };
            var down = new Button { Text = "\u25BC", Dock = DockStyle.Right, Width = 20, TabStop = false, Enabled = b.Enabled };
            up.Click += (s, e) => { if (!Properties.ReadOnly) Value += Properties.Increment; };
            down.Click += (s, e) => { if (!Properties.ReadOnly) Value -= Properties.Increment; };
            yield return down;
            yield return up;
        }
    }

    /// <summary>A number editor (calculator drop-down not provided); Value is a decimal.</summary>
    public class CalcEdit : ButtonEdit
    {
        /// <summary>
        /// The Combo button counts as built in, yet the inner TextBox draws none, so no drop-down
        /// button and no calculator appear. DevExpress opens a calculator from that button.
        /// </summary>
        public CalcEdit() { base.EditValue = 0m; }
        internal override RepositoryItem CreateProperties() => new RepositoryItemCalcEdit();
        internal override bool NumericInput => true;
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)properties;
        public decimal Value
        {
            get => Numbers.ToDecimal(EditValue);
            set => EditValue = value;
        }
        internal override object ParseText(string text) => (object)Numbers.Parse(text) ?? base.EditValue;
        internal override bool BuiltIn(EditorButton b) => b.Kind == ButtonPredefines.Combo;
    }

    /// <summary>A drop-down list of items (Properties.Items).</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        internal ComboBox Combo => (ComboBox)editor;

        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (showing) return;
                showing = true;
                try { SetEditValue(Combo.SelectedItem ?? (object)Combo.Text, false); } finally { showing = false; }
            };
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        internal override Control CreateEditor() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FlatStyle = FlatStyle.Standard };
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)properties;

        public int SelectedIndex
        {
            get => Combo.SelectedIndex;
            set => Combo.SelectedIndex = value >= 0 && value < Combo.Items.Count ? value : -1;
        }
        public object SelectedItem
        {
            get => Combo.SelectedItem;
            set => Combo.SelectedItem = value;
        }

        internal override bool BuiltIn(EditorButton b) => b.Kind == ButtonPredefines.Combo;
        internal override object ParseText(string text)
        {
            foreach (var item in Properties.Items) if (Convert.ToString(item) == text) return item;
            return text;
        }

        internal override void ShowValue(object value)
        {
            int i = value == null ? -1 : Properties.Items.IndexOf(value);
            if (i < 0 && value != null) i = Properties.Items.ToList().FindIndex(x => ListItems.SameValue(x, value));
            if (i >= 0 && i < Combo.Items.Count) Combo.SelectedIndex = i;
            else { if (Combo.DropDownStyle == ComboBoxStyle.DropDownList) Combo.SelectedIndex = -1; else Combo.Text = FormatValue(value); }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = properties as RepositoryItemComboBox;
            if (p == null || !(editor is ComboBox c)) return;
            bool wasShowing = showing;
            showing = true;
            try
            {
                var sel = EditValue;
                c.BeginUpdate();
                c.Items.Clear();
                foreach (var item in p.Items) c.Items.Add(item ?? "");
                c.EndUpdate();
                c.MaxDropDownItems = Math.Max(1, p.DropDownRows);
                c.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                c.Enabled = !p.ReadOnly;
                ShowValue(sel);
            }
            finally { showing = wasShowing; }
        }
    }

    /// <summary>A drop-down list over a data source (DataSource, DisplayMember, ValueMember); EditValue is the value member.</summary>
    public class LookUpEdit : ButtonEdit
    {
        private List<ListItems> items = new List<ListItems>();
        internal ComboBox Combo => (ComboBox)editor;

        public LookUpEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (showing) return;
                showing = true;
                try { SetEditValue(Combo.SelectedItem is ListItems li ? li.Value : null, false); } finally { showing = false; }
            };
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        /// <summary>
        /// The list shows one text per row. DevExpress LookUpEdit drops down a grid of columns with
        /// headers.
        /// </summary>
        internal override Control CreateEditor() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)properties;
        internal override bool BuiltIn(EditorButton b) => b.Kind == ButtonPredefines.Combo;
        internal override object ParseText(string text) => EditValue;

        public override string Text
        {
            get => Combo.SelectedItem is ListItems li ? li.Text : "";
            set { }
        }

        internal override void ShowValue(object value)
        {
            int i = items.FindIndex(x => ListItems.SameValue(x.Value, value));
            if (i < Combo.Items.Count) Combo.SelectedIndex = i;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(properties is RepositoryItemLookUpEdit p) || !(editor is ComboBox c)) return;
            bool wasShowing = showing;
            showing = true;
            try
            {
                items = ListItems.Of(p.DataSource, p.ValueMember, p.DisplayMember);
                c.BeginUpdate();
                c.Items.Clear();
                foreach (var li in items) c.Items.Add(li);
                c.EndUpdate();
                c.Enabled = !p.ReadOnly;
                ShowValue(EditValue);
            }
            finally { showing = wasShowing; }
        }
    }

    /// <summary>A drop-down of check boxes; EditValue is the checked values joined by ", ".</summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        private readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private List<ListItems> items = new List<ListItems>();
        private ToolStripDropDown dropDown;

        public CheckedComboBoxEdit()
        {
            // Each check is written to EditValue at once. DevExpress, by default, shows OK and
            // Cancel buttons in the drop-down and applies the checks only on OK.
            list.ItemCheck += (s, e) => BeginInvokeIfCreated(UpdateValueFromChecks);
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)properties;
        internal override object ParseText(string text) => EditValue;

        private void BeginInvokeIfCreated(Action a)
        {
            if (IsHandleCreated) BeginInvoke(a); else a();
        }

        public void CheckAll()
        {
            for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true);
            UpdateValueFromChecks();
        }

        private void UpdateValueFromChecks()
        {
            var values = new List<string>();
            for (int i = 0; i < list.Items.Count; i++)
                if (list.GetItemChecked(i)) values.Add(Convert.ToString(items[i].Value, CultureInfo.InvariantCulture));
            SetEditValue(values.Count == 0 ? null : string.Join(Properties.SeparatorChar + " ", values), true);
        }

        internal override void ShowValue(object value)
        {
            var parts = new HashSet<string>((Convert.ToString(value, CultureInfo.InvariantCulture) ?? "")
                .Split(Properties.SeparatorChar).Select(x => x.Trim()).Where(x => x.Length > 0));
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, parts.Contains(Convert.ToString(items[i].Value, CultureInfo.InvariantCulture)));
            var texts = new List<string>();
            for (int i = 0; i < list.Items.Count; i++) if (list.GetItemChecked(i)) texts.Add(items[i].Text);
            editor.Text = string.Join(Properties.SeparatorChar + " ", texts);
        }

        internal override void OnButtonPressed(EditorButton b)
        {
            if (b.Kind == ButtonPredefines.Combo) { ShowDropDown(); return; }
            base.OnButtonPressed(b);
        }

        private void ShowDropDown()
        {
            if (dropDown == null)
            {
                var host = new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(host);
            }
            var hostItem = dropDown.Items[0];
            hostItem.Size = new Size(Math.Max(Width, 120), Math.Min(Math.Max(1, list.Items.Count), Math.Max(1, Properties.DropDownRows)) * list.ItemHeight + 8);
            dropDown.Show(this, new Point(0, Height));
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(properties is RepositoryItemCheckedComboBoxEdit p) || list == null) return;
            items = p.DataSource != null ? ListItems.Of(p.DataSource, p.ValueMember, p.DisplayMember)
                : p.Items.Select(x => new ListItems { Value = x, Text = Convert.ToString(x), Row = x }).ToList();
            bool wasShowing = showing;
            showing = true;
            try
            {
                list.Items.Clear();
                foreach (var li in items) list.Items.Add(li);
                if (p.AppearanceDropDown.HasFont) list.Font = p.AppearanceDropDown.Font;
                ShowValue(EditValue);
            }
            finally { showing = wasShowing; }
            if (TextBox != null) TextBox.ReadOnly = true;
        }
    }

    /// <summary>A date editor; EditValue is a DateTime or null.</summary>
    public class DateEdit : ButtonEdit
    {
        private DateTimePickerFormat format = DateTimePickerFormat.Short;
        private string customFormat;
        private bool blank;

        internal DateTimePicker Picker => (DateTimePicker)editor;

        public DateEdit()
        {
            Picker.ValueChanged += (s, e) =>
            {
                if (showing) return;
                showing = true;
                try { ShowFormat(true); SetEditValue(Picker.Value, false); } finally { showing = false; }
            };
            ShowFormat(false);
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        internal override Control CreateEditor() => new DateTimePicker { Format = DateTimePickerFormat.Short };
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)properties;
        internal override bool BuiltIn(EditorButton b) => b.Kind == ButtonPredefines.Combo;
        internal override object ParseText(string text) => EditValue;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                if (value is string s && DateTime.TryParse(s, out var d)) value = d;
                base.EditValue = value is DBNull ? null : value;
            }
        }

        /// <summary>Shows the date in the display format, or an empty box where there is no date.</summary>
        private void ShowFormat(bool hasDate)
        {
            blank = !hasDate;
            if (blank) { Picker.Format = DateTimePickerFormat.Custom; Picker.CustomFormat = " "; }
            else { Picker.CustomFormat = customFormat; Picker.Format = format; }
        }

        internal override void ShowValue(object value)
        {
            if (value is DateTime d)
            {
                if (d < Picker.MinDate) d = Picker.MinDate;
                if (d > Picker.MaxDate) d = Picker.MaxDate;
                Picker.Value = d;
                ShowFormat(true);
            }
            else ShowFormat(false);
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(properties is RepositoryItemDateEdit p) || !(editor is DateTimePicker dp)) return;
            string fs = p.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(fs) && fs.Length > 1) { format = DateTimePickerFormat.Custom; customFormat = fs; }
            else if (p.CalendarTimeEditing == DefaultBoolean.True) { format = DateTimePickerFormat.Custom; customFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm"; }
            ShowFormat(!blank);
            dp.Enabled = !p.ReadOnly;
        }
    }

    /// <summary>A time span editor; EditValue and TimeSpan are a TimeSpan.</summary>
    public class TimeSpanEdit : ButtonEdit
    {
        /// <summary>
        /// The Combo button counts as built in, but the inner TextBox draws none, so no drop-down
        /// button or time picker appears. Values can only be typed in the invariant format below.
        /// </summary>
        public TimeSpanEdit() { base.EditValue = TimeSpan.Zero; }
        internal override RepositoryItem CreateProperties() => new RepositoryItemTimeSpanEdit();
        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)properties;
        internal override bool BuiltIn(EditorButton b) => b.Kind == ButtonPredefines.Combo;

        public TimeSpan TimeSpan
        {
            get => EditValue is TimeSpan t ? t : TimeSpan.Zero;
            set => EditValue = value;
        }

        internal override object ParseText(string text) => TimeSpan.TryParse((text ?? "").Trim(), CultureInfo.InvariantCulture, out var t) ? (object)t : EditValue;
        internal override string FormatValue(object value) => value is TimeSpan t ? t.ToString(t.Days > 0 ? @"d\.hh\:mm\:ss" : @"hh\:mm\:ss", CultureInfo.InvariantCulture) : "";
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        internal override Control CreateEditor() => new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        internal override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)properties;
    }

    /// <summary>A check box; EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoSize = false };

        public CheckEdit()
        {
            BackColor = Color.Transparent;
            Controls.Add(box);
            Forward(box);
            box.CheckedChanged += (s, e) =>
            {
                if (!showing) { showing = true; try { SetEditValue(box.Checked, false); } finally { showing = false; } }
                OnCheckedChanged(EventArgs.Empty);
            };
            base.EditValue = false;
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)properties;
        public event EventHandler CheckedChanged;
        protected virtual void OnCheckedChanged(EventArgs e) { CheckedChanged?.Invoke(this, e); }

        public bool Checked
        {
            get => box.Checked;
            set => EditValue = value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is bool ? value : value == null || value is DBNull ? false : (object)Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        internal override void ShowValue(object value) { box.Checked = value is bool b && b; }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (box == null || !(properties is RepositoryItemCheckEdit p)) return;
            box.Text = p.Caption;
            box.AutoCheck = !p.ReadOnly;
            if (p.GlyphAlignment == HorzAlignment.Center) { box.CheckAlign = ContentAlignment.MiddleCenter; }
            else if (p.GlyphAlignment == HorzAlignment.Far) { box.CheckAlign = ContentAlignment.MiddleRight; box.TextAlign = ContentAlignment.MiddleRight; }
            else box.CheckAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>An on/off switch; IsOn, Toggle and Toggled.</summary>
    public class ToggleSwitch : BaseEdit
    {
        /// <summary>
        /// The switch is drawn as a push-like check box button showing OnText or OffText, not as
        /// the sliding thumb DevExpress draws.
        /// </summary>
        private readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, Appearance = Appearance.Button, TextAlign = ContentAlignment.MiddleCenter };

        public ToggleSwitch()
        {
            Controls.Add(box);
            Forward(box);
            box.CheckedChanged += (s, e) =>
            {
                if (!showing) { showing = true; try { SetEditValue(box.Checked, false); } finally { showing = false; } }
                ApplyProperties();
            };
            base.EditValue = false;
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemToggleSwitch();
        public RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)properties;
        public event EventHandler Toggled;

        public bool IsOn
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        public void Toggle() { IsOn = !IsOn; }

        public override object EditValue
        {
            get => base.EditValue;
            set => base.EditValue = value is bool ? value : value == null || value is DBNull ? false : (object)Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Toggled?.Invoke(this, EventArgs.Empty);
        }

        internal override void ShowValue(object value) { box.Checked = value is bool b && b; ApplyProperties(); }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (box == null || !(properties is RepositoryItemToggleSwitch p)) return;
            box.Text = p.ShowText ? (box.Checked ? p.OnText : p.OffText) : "";
            box.AutoCheck = !p.ReadOnly;
        }
    }

    /// <summary>A picture; EditValue is an Image (or image bytes).</summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public PictureEdit()
        {
            Controls.Add(box);
            Forward(box);
        }

        internal override RepositoryItem CreateProperties() => new RepositoryItemPictureEdit();
        public RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)properties;

        public Image Image
        {
            get => box.Image;
            set => EditValue = value;
        }

        /// <summary>Loads a picture from a file path or URL in the background and shows it.</summary>
        public void LoadAsync(string url)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    byte[] data;
                    if (System.IO.File.Exists(url)) data = System.IO.File.ReadAllBytes(url);
                    else using (var wc = new System.Net.WebClient()) data = wc.DownloadData(url);
                    var img = Image.FromStream(new System.IO.MemoryStream(data));
                    if (IsHandleCreated) BeginInvoke(new Action(() => EditValue = img)); else EditValue = img;
                }
                catch (Exception ex) when (ex is System.Net.WebException || ex is System.IO.IOException || ex is ArgumentException
                    || ex is UriFormatException || ex is NotSupportedException || ex is InvalidOperationException) { }
            });
        }

        internal override void ShowValue(object value)
        {
            if (value is Image img) box.Image = img;
            else if (value is byte[] bytes && bytes.Length > 0)
            {
                try { box.Image = Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { box.Image = null; }
            }
            else box.Image = null;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (box == null || !(properties is RepositoryItemPictureEdit p)) return;
            box.SizeMode = p.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                : p.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
            box.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }

    /// <summary>A progress bar that runs without end.</summary>
    public class MarqueeProgressBarControl : BaseEdit
    {
        /// <summary>
        /// The speed is fixed here, and Properties is never read for marquee settings, unlike
        /// DevExpress, which takes the animation speed from its properties.
        /// </summary>
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30 };
        public MarqueeProgressBarControl() { Controls.Add(bar); }
        internal override RepositoryItem CreateProperties() => new RepositoryItemMarqueeProgressBar();
        public RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)properties;
    }

    /// <summary>Draws a bar code of its Text with the chosen symbology.</summary>
    public class BarCodeControl : BaseControl
    {
        public BarCodeControl() { BackColor = Color.White; ForeColor = Color.Black; SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public HorzAlignment HorizontalAlignment { get; set; }
        public VertAlignment VerticalAlignment { get; set; }
        public double Module { get; set; } = 2;
        /// <summary>
        /// Stored only; OnPaint never rotates or flips the symbol. DevExpress draws it in the
        /// chosen orientation.
        /// </summary>
        public BarCodeOrientation Orientation { get; set; }
        public bool ShowText { get; set; } = true;
        public BarCodeGeneratorBase Symbology { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.Clear(BackColor);
            string text = Text ?? "";
            int textHeight = ShowText ? Font.Height + 2 : 0;
            var area = new Rectangle(2, 2, Math.Max(1, Width - 4), Math.Max(1, Height - 4 - textHeight));
            bool[,] matrix = Symbology?.Encode(text);
            if (matrix != null)
            {
                int cols = matrix.GetLength(0), rows = matrix.GetLength(1);
                float mw = Math.Max(1f, Math.Min((float)Module, area.Width / (float)cols));
                float mh = rows == 1 ? area.Height : Math.Max(1f, Math.Min(mw, area.Height / (float)rows));
                if (rows > 1) mw = mh = Math.Min(area.Width / (float)cols, area.Height / (float)rows);
                float totalW = mw * cols, totalH = rows == 1 ? area.Height : mh * rows;
                float x0 = HorizontalAlignment == HorzAlignment.Near ? area.X : HorizontalAlignment == HorzAlignment.Far ? area.Right - totalW : area.X + (area.Width - totalW) / 2;
                float y0 = VerticalAlignment == VertAlignment.Bottom ? area.Bottom - totalH : VerticalAlignment == VertAlignment.Center ? area.Y + (area.Height - totalH) / 2 : area.Y;
                using (var b = new SolidBrush(ForeColor))
                    for (int c = 0; c < cols; c++)
                        for (int r = 0; r < rows; r++)
                            if (matrix[c, r]) g.FillRectangle(b, x0 + c * mw, y0 + r * mh, mw, rows == 1 ? totalH : mh);
            }
            if (ShowText)
                TextRenderer.DrawText(g, text, Font, new Rectangle(0, Height - textHeight - 1, Width, textHeight), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>An element of a tile (text).</summary>
    public class TileItemElement
    {
        public string Text { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows error marks beside controls.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableLength
    {
        public double Value { get; set; } = 1;
    }

    public class TableRowDefinition
    {
        public TableLength Length { get; } = new TableLength();
    }

    public class TableColumnDefinition
    {
        public TableLength Length { get; } = new TableLength();
    }

    public class TableSpan
    {
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; } = 1;
        public int ColumnSpan { get; set; } = 1;
    }
}
