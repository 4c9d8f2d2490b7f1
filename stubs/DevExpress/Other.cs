// Stands in for DevExpress: DevExpress.XtraTab, .XtraSplashScreen, .XtraLayout, .XtraBars and .XtraTreeList (tabs, wait
// overlays, layout items, menus and tool bars, tree lists), written on plain System.Windows.Forms with only the members
// 001 and 002 use; also the namespaces the code only imports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }

    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);

    public class TabPageImageOptions
    {
        public Image Image { get; set; }
    }

    public class XtraTabPage : TabPage
    {
        public TabPageImageOptions ImageOptions { get; } = new TabPageImageOptions();
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    /// <summary>Tabs of pages.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private TabHeaderLocation headerLocation;

        /// <summary>
        /// The page header appearances are stored but never applied to the tabs here, unlike
        /// DevExpress, which paints headers and the active header with them.
        /// </summary>
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        /// <summary>
        /// HeaderAutoFill and HeaderOrientation are only stored in this stub. In DevExpress,
        /// HeaderAutoFill stretches the headers to fill the strip and HeaderOrientation turns the
        /// header text.
        /// </summary>
        public DefaultBoolean HeaderAutoFill { get; set; } = DefaultBoolean.Default;
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean MultiLine { get => Multiline ? DefaultBoolean.True : DefaultBoolean.False; set => Multiline = value == DefaultBoolean.True; }

        public TabHeaderLocation HeaderLocation
        {
            get => headerLocation;
            set
            {
                headerLocation = value;
                Alignment = value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right
                    : value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public new event TabPageEventHandler Selected;
        protected override void OnSelected(TabControlEventArgs e)
        {
            base.OnSelected(e);
            Selected?.Invoke(this, new TabPageEventArgs(e.TabPage as XtraTabPage));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A shown wait overlay.</summary>
    public interface IOverlaySplashScreenHandle : IDisposable
    {
        void Close();
    }

    /// <summary>Covers a form's client area with a "please wait" panel until closed.</summary>
    internal class OverlayHandle : IOverlaySplashScreenHandle
    {
        private readonly Control owner;
        private Control panel;

        internal OverlayHandle(Control owner)
        {
            this.owner = owner;
            // An opaque label filled with one glyph covers the owner's client area here.
            // DevExpress instead draws a translucent overlay with an animated wait indicator over
            // the control.
            panel = new Label
            {
                Text = "\u231B", Font = new Font(FontFamily.GenericSansSerif, 28f), TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.FromArgb(235, 235, 235), ForeColor = Color.DimGray, Bounds = owner.ClientRectangle,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            owner.Controls.Add(panel);
            panel.BringToFront();
            panel.Refresh();
        }

        public void Close()
        {
            var p = panel;
            panel = null;
            if (p == null) return;
            if (owner.InvokeRequired && owner.IsHandleCreated) owner.BeginInvoke(new Action(p.Dispose));
            else p.Dispose();
        }

        public void Dispose() { Close(); }
    }

    /// <summary>Shows and closes wait overlays.</summary>
    public class SplashScreenManager : Component
    {
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner)
        {
            if (owner == null || owner.IsDisposed) return null;
            if (owner.InvokeRequired && owner.IsHandleCreated) return (IOverlaySplashScreenHandle)owner.Invoke(new Func<IOverlaySplashScreenHandle>(() => new OverlayHandle(owner)));
            return new OverlayHandle(owner);
        }

        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) { handle?.Close(); }
    }

    /// <summary>A start-up splash form that takes commands.</summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public Point Location { get; set; }
        public Size Size { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public bool GroupBordersVisible { get; set; } = true;
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }
        public bool TextVisible { get; set; } = true;
    }

    /// <summary>A captioned place for one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        internal Label label;
        private string text = "";
        public Control Control { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; } = new Size(50, 20);
        public override string Text
        {
            get => text;
            set { text = value ?? ""; if (label != null) label.Text = text; }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Places its items' controls with their captions at the items' locations.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutControlGroup Root { get => root; set { root = value; Arrange(); } }
        public void BeginInit() { }
        public void EndInit() { Arrange(); }

        private void Arrange()
        {
            if (root == null) return;
            // Only direct LayoutControlItem children of the root are placed at their fixed
            // Location and Size. Nested groups, Padding and borders are ignored, while DevExpress
            // computes the layout itself and arranges nested groups too.
            foreach (var item in root.Items.OfType<LayoutControlItem>())
            {
                if (item.label == null)
                {
                    item.label = new Label { AutoSize = false, Text = item.Text, TextAlign = ContentAlignment.MiddleLeft };
                    if (root.AppearanceItemCaption.HasFont) item.label.Font = root.AppearanceItemCaption.Font;
                    Controls.Add(item.label);
                }
                var loc = item.Location;
                var size = item.Size;
                var ts = item.TextSize;
                // Any TextLocation other than Top is laid out like Left here, whereas DevExpress
                // also puts captions to the right of or below the control.
                if (item.TextLocation == Locations.Top)
                {
                    item.label.Bounds = new Rectangle(loc.X + 2, loc.Y + 2, size.Width - 4, ts.Height);
                    if (item.Control != null) item.Control.Bounds = new Rectangle(loc.X + 2, loc.Y + ts.Height + 4, size.Width - 4, Math.Max(20, size.Height - ts.Height - 6));
                }
                else
                {
                    item.label.Bounds = new Rectangle(loc.X + 2, loc.Y + 2, ts.Width, Math.Max(ts.Height, size.Height - 4));
                    if (item.Control != null) item.Control.Bounds = new Rectangle(loc.X + ts.Width + 7, loc.Y + 2, Math.Max(20, size.Width - ts.Width - 9), Math.Max(20, size.Height - 4));
                }
                if (item.Control != null && item.Control.Parent != this) Controls.Add(item.Control);
            }
        }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    /// <summary>A command of bars and menus; ItemClick fires when it is chosen.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private readonly List<ToolStripItem> shown = new List<ToolStripItem>();

        public string Name { get; set; }
        public int Id { get; set; }
        public BarManager Manager { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemPaintStyle PaintStyle { get; set; }
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; foreach (var t in shown) t.Text = caption; }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; foreach (var t in shown) t.Enabled = value; }
        }

        internal void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        internal T Show<T>(T item) where T : ToolStripItem
        {
            item.Text = caption;
            item.Enabled = enabled;
            // Only ImageOptions.Image reaches the tool strip item; SvgImage is ignored in this
            // stub, while DevExpress renders the SVG glyph.
            item.Image = ImageOptions.Image;
            item.Click += (s, e) => PerformClick();
            shown.Add(item);
            return item;
        }
    }

    public class BarButtonItem : BarItem { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A tool bar of items, shown as a ToolStrip in its dock control.</summary>
    public class Bar
    {
        private bool visible = true;
        internal ToolStrip strip;
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public bool Visible { get => visible; set { visible = value; if (strip != null) strip.Visible = value; } }
    }

    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
    }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    public class BarDockControls : Collection<BarDockControl> { }

    /// <summary>Where bars dock on a form.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { Height = 0; }
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    /// <summary>Owns the bars and items of a form; lays the bars out when initialization ends.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }
        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var bar in Bars)
            {
                if (bar.strip != null) continue;
                Control place = bar.DockStyle == BarDockStyle.Standalone ? bar.StandaloneBarDockControl
                    : DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == (bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top));
                // Each strip fills its dock control, and DockRow, DockCol and OptionsBar are not
                // used. DevExpress orders bars in a dock by row and column and honours those
                // options.
                bar.strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, Visible = bar.Visible };
                foreach (var link in bar.LinksPersistInfo)
                {
                    if (link.BeginGroup) bar.strip.Items.Add(new ToolStripSeparator());
                    // Every link becomes a plain button here whatever the item type.
                    var b = link.Item.Show(new ToolStripButton());
                    // Only CaptionGlyph shows the image. Every other paint style, Standard
                    // included, shows text only here, while DevExpress draws the glyph of a
                    // Standard item that has one.
                    b.DisplayStyle = link.Item.PaintStyle == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                    bar.strip.Items.Add(b);
                }
                if (place != null)
                {
                    place.Controls.Add(bar.strip);
                    if (bar.Visible && place.Height < bar.strip.PreferredSize.Height) place.Height = bar.strip.PreferredSize.Height;
                }
            }
        }
    }

    /// <summary>A context menu of items.</summary>
    public class PopupMenu : Component
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void AddItem(BarItem item) { menu.Items.Add(item.Show(new ToolStripMenuItem())); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }
        public void ShowPopup(Point screenPoint) { menu.Show(screenPoint); }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Marks the namespace that the code imports; nothing in it is used.</summary>
    public static class Docking2010Namespace { }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>Marks the namespace that the code imports; nothing in it is used.</summary>
    public static class RibbonNamespace { }
}

namespace DevExpress.XtraExport.Xls
{
    /// <summary>Marks the namespace that the code imports; nothing in it is used.</summary>
    public static class XlsNamespace { }
}

namespace DevExpress.XtraGrid.Views.Card
{
    /// <summary>Marks the namespace that the code imports; nothing in it is used.</summary>
    public static class CardNamespace { }
}

namespace DevExpress.XtraPrinting.Localization
{
    /// <summary>Marks the namespace that the code imports; nothing in it is used.</summary>
    public static class LocalizationNamespace { }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Marks the namespace that the code imports; nothing in it is used.</summary>
    public static class OperationsNamespace { }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    public class TreeListColumn : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public TreeListColumnImageOptions ImageOptions { get; } = new TreeListColumnImageOptions();
        public int MinWidth { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: a data row (bound) or the values given to AppendNode (unbound).</summary>
    public class TreeListNode
    {
        internal TreeNode view;
        internal object row;
        internal object[] values;

        internal TreeListNode(TreeList tree, int id, TreeListNode parent) { TreeList = tree; Id = id; ParentNode = parent; Nodes = new TreeListNodes(tree, this); }

        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }

        public object GetValue(string fieldName)
        {
            if (values != null)
            {
                int i = TreeList.Columns.ToList().FindIndex(c => c.FieldName == fieldName);
                return i >= 0 && i < values.Length ? values[i] : null;
            }
            object v = DevExpress.XtraGrid.Views.Base.ColumnView.FieldValue(row, fieldName);
            return v is DBNull ? null : v;
        }

        public object GetValue(TreeListColumn column) => column == null ? null : GetValue(column.FieldName);
        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? GetValue(TreeList.Columns[columnIndex]) : null;
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();
        private readonly TreeList tree;
        private readonly TreeListNode owner;
        internal TreeListNodes(TreeList tree, TreeListNode owner) { this.tree = tree; this.owner = owner; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        internal TreeListNode FirstNode => list.FirstOrDefault();
        internal void Add(TreeListNode node) { list.Add(node); }
        public void Clear()
        {
            list.Clear();
            if (owner == null) tree.ClearAll();
        }
        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public int NodeImageIndex { get; set; } = -1;
    }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class TreeListAppearanceCollection
    {
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
        public AppearanceObject Caption { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
    }

    public class TreeListPrintAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; } = true;
        public bool AllowBandResizing { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }

    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; }
        public bool ClearFindOnClose { get; set; } = true;
    }

    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool SelectNodesOnRightClick { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool ShowColumns { get; set; } = true;
        public DefaultBoolean ShowHierarchyIndentationLines { get; set; } = DefaultBoolean.Default;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowTreeLines { get; set; } = DefaultBoolean.Default;
        public bool ShowVertLines { get; set; } = true;
    }

    /// <summary>A tree of nodes from a self-referencing data source (KeyFieldName, ParentFieldName) or from AppendNode.</summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
        private readonly List<TreeListNode> all = new List<TreeListNode>();
        private object dataSource;
        private int updating;
        private TreeListNode focused;
        private bool filling;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Controls.Add(tree);
            tree.AfterSelect += (s, e) => { if (!filling) SetFocused(e.Node?.Tag as TreeListNode, false); };
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.KeyUp += (s, e) => OnKeyUp(e);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.Click += (s, e) => OnClick(e);
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListNodes Nodes { get; }
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListPrintAppearanceCollection AppearancePrint { get; } = new TreeListPrintAppearanceCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object ColumnsImageList { get; set; }
        public object StateImageList { get; set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetStateImageEventHandler GetStateImage;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; Reload(); }
        }

        public TreeListNode FocusedNode
        {
            get => focused;
            set => SetFocused(value, true);
        }

        private void SetFocused(TreeListNode node, bool moveView)
        {
            var old = focused;
            focused = node;
            if (moveView && node?.view != null) { filling = true; try { tree.SelectedNode = node.view; } finally { filling = false; } }
            if (old != node) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) Reload(); }
        public void BeginInit() { updating++; }
        public void EndInit() { EndUpdate(); }
        public void BeginUnboundLoad() { updating++; }
        public void EndUnboundLoad() { if (updating > 0) updating--; if (updating == 0) Show(); }
        /// <summary>
        /// Only the wait cursor is switched here; DevExpress shows a loading panel over the tree
        /// list.
        /// </summary>
        public void ShowLoadingPanel() { UseWaitCursor = true; }
        public void HideLoadingPanel() { UseWaitCursor = false; }
        public void ExpandAll() { tree.ExpandAll(); }

        public object GetFocusedRowCellValue(TreeListColumn column) => focused?.GetValue(column);
        public object GetFocusedRowCellValue(string fieldName) => focused?.GetValue(fieldName);

        public TreeListNode FindNodeByFieldValue(string fieldName, object value) =>
            all.FirstOrDefault(n => DevExpress.XtraEditors.Repository.ListItems.SameValue(n.GetValue(fieldName), value));

        /// <summary>Adds a node with one value per column under the node with parentNodeId (-1 for the top).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            var parent = all.FirstOrDefault(n => n.Id == parentNodeId);
            var node = new TreeListNode(this, all.Count, parent) { values = nodeData as object[] ?? new[] { nodeData } };
            if (!(nodeData is object[])) { node.values = null; node.row = nodeData; }
            all.Add(node);
            (parent?.Nodes ?? Nodes).Add(node);
            if (updating == 0) Show();
            return node;
        }

        internal void ClearAll()
        {
            all.Clear();
            if (updating == 0) Show();
        }

        /// <summary>Rebuilds the nodes from the data source.</summary>
        private void Reload()
        {
            if (updating > 0) return;
            if (dataSource != null)
            {
                all.Clear();
                Nodes.Clear();
                IEnumerable list = dataSource is IListSource ls ? ls.GetList() : dataSource as IEnumerable;
                var rows = list?.Cast<object>().ToList() ?? new List<object>();
                var final = new List<TreeListNode>();
                var map = new Dictionary<string, TreeListNode>();
                foreach (var n in TopoOrder(rows))
                {
                    string pk = Key(DevExpress.XtraGrid.Views.Base.ColumnView.FieldValue(n, ParentFieldName));
                    TreeListNode parent = pk != null && map.TryGetValue(pk, out var p) ? p : null;
                    var node = new TreeListNode(this, final.Count, parent) { row = n };
                    final.Add(node);
                    string key = Key(DevExpress.XtraGrid.Views.Base.ColumnView.FieldValue(n, KeyFieldName));
                    if (key != null && !map.ContainsKey(key)) map[key] = node;
                    (parent?.Nodes ?? Nodes).Add(node);
                }
                all.Clear();
                all.AddRange(final);
            }
            Show();
        }

        /// <summary>Rows ordered so that every parent comes before its children.</summary>
        private List<object> TopoOrder(List<object> rows)
        {
            var keys = new HashSet<string>(rows.Select(r => Key(DevExpress.XtraGrid.Views.Base.ColumnView.FieldValue(r, KeyFieldName))).Where(k => k != null));
            var done = new HashSet<string>();
            var result = new List<object>();
            var left = rows.ToList();
            while (left.Count > 0)
            {
                var ready = left.Where(r =>
                {
                    string pk = Key(DevExpress.XtraGrid.Views.Base.ColumnView.FieldValue(r, ParentFieldName));
                    return pk == null || !keys.Contains(pk) || done.Contains(pk);
                }).ToList();
                if (ready.Count == 0) ready = left.ToList();
                foreach (var r in ready)
                {
                    result.Add(r);
                    left.Remove(r);
                    string k = Key(DevExpress.XtraGrid.Views.Base.ColumnView.FieldValue(r, KeyFieldName));
                    if (k != null) done.Add(k);
                }
            }
            return result;
        }

        private static string Key(object v) => v == null || v is DBNull ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// The tree view shows one text per node, from the first visible column by VisibleIndex, or
        /// the first column if none is visible. DevExpress draws every visible column as a grid
        /// cell.
        /// </summary>
        private TreeListColumn TextColumn =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault() ?? Columns.FirstOrDefault();

        /// <summary>Shows the nodes in the tree view.</summary>
        private void Show()
        {
            filling = true;
            try
            {
                tree.BeginUpdate();
                tree.Nodes.Clear();
                var images = StateImageList as ImageCollection;
                if (images != null && images.Images.Count > 0)
                {
                    var il = new ImageList { ImageSize = images.ImageSize };
                    foreach (var img in images.Images) il.Images.Add(img);
                    tree.ImageList = il;
                }
                foreach (var n in Nodes) tree.Nodes.Add(MakeView(n));
                tree.EndUpdate();
            }
            finally { filling = false; }
            if (focused != null && !all.Contains(focused)) SetFocused(all.FirstOrDefault(), true);
            else if (focused == null && all.Count > 0) SetFocused(Nodes.FirstNode, true);
            else if (focused?.view != null) { filling = true; try { tree.SelectedNode = focused.view; } finally { filling = false; } }
        }

        private TreeNode MakeView(TreeListNode n)
        {
            var tc = TextColumn;
            var view = new TreeNode(Convert.ToString(tc == null ? n.row : n.GetValue(tc))) { Tag = n };
            // The index from GetStateImage becomes the node's normal and selected image here,
            // whereas DevExpress draws it as a separate state image beside the node.
            if (GetStateImage != null)
            {
                var e = new GetStateImageEventArgs(n);
                GetStateImage(this, e);
                if (e.NodeImageIndex >= 0) { view.ImageIndex = e.NodeImageIndex; view.SelectedImageIndex = e.NodeImageIndex; }
            }
            n.view = view;
            foreach (var c in n.Nodes) view.Nodes.Add(MakeView(c));
            return view;
        }
    }
}
