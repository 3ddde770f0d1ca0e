// Stand-in for the ribbon control library (namespace System.Windows.Forms), which no package
// registry serves. It holds only the types and members that obdetia and its designer call, and is
// built on WinForms' own ToolStrip controls: every item is a menu item that draws and clicks for
// real, the orb opens its drop-down, tabs switch their panels, and ThemeColor and OrbStyle change
// what is drawn.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Classes.Collections;

namespace System.Windows.Forms.Classes.Collections
{
    /// <summary>
    /// A list of ribbon parts that puts each part on screen when it is added and takes it off when
    /// it is removed or the list is cleared.
    /// </summary>
    public class RibbonCollectionBase<T> : Collection<T>
    {
        private readonly Action<T> added;
        private readonly Action<T> removed;

        public RibbonCollectionBase(Action<T> added, Action<T> removed)
        {
            this.added = added;
            this.removed = removed;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added(item);
        }

        protected override void RemoveItem(int index)
        {
            removed(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                removed(item);
            }
            base.ClearItems();
        }
    }
}

namespace System.Windows.Forms
{
    public enum RibbonOrbStyle { Office_2007, Office_2010, Office_2013 }

    public enum RibbonTheme { Normal, Blue, Black, Green, Purple, JellyBelly, Halloween }

    public class RibbonItemEventArgs : EventArgs
    {
        public RibbonItemEventArgs(RibbonItem item)
        {
            Item = item;
        }

        public RibbonItem Item { get; }
    }

    /// <summary>
    /// Ribbon items placed on a ToolStrip or in a drop-down.
    /// </summary>
    public class RibbonItemCollection : RibbonCollectionBase<RibbonItem>
    {
        internal RibbonItemCollection(ToolStripItemCollection target)
            : base(item => target.Add(item.MenuItem), item => target.Remove(item.MenuItem))
        {
        }
    }

    /// <summary>
    /// One item of the ribbon, shown and clicked through the menu item that stands for it.
    /// </summary>
    public abstract class RibbonItem : Component
    {
        internal readonly ToolStripMenuItem MenuItem = new ToolStripMenuItem();

        protected RibbonItem()
        {
            MenuItem.Tag = this;
            MenuItem.Click += (sender, e) => Click?.Invoke(this, e);
        }

        public string Text
        {
            get { return MenuItem.Text; }
            set { MenuItem.Text = value; }
        }

        public bool Enabled
        {
            get { return MenuItem.Enabled; }
            set { MenuItem.Enabled = value; }
        }

        public bool Visible
        {
            get { return MenuItem.Available; }
            set { MenuItem.Available = value; }
        }

        public bool Checked
        {
            get { return MenuItem.Checked; }
            set { MenuItem.Checked = value; }
        }

        public event EventHandler Click;
    }

    /// <summary>
    /// A button; with drop-down items it opens them when clicked and reports which was clicked.
    /// </summary>
    public class RibbonButton : RibbonItem
    {
        public RibbonButton()
        {
            DropDownItems = new RibbonItemCollection(MenuItem.DropDownItems);
            MenuItem.DropDownItemClicked += (sender, e) => DropDownItemClicked?.Invoke(this, new RibbonItemEventArgs((RibbonItem)e.ClickedItem.Tag));
        }

        public RibbonButton(string text) : this()
        {
            Text = text;
        }

        public RibbonItemCollection DropDownItems { get; }

        public event EventHandler<RibbonItemEventArgs> DropDownItemClicked;
    }

    /// <summary>
    /// A button whose drop-down is a list of choices, kept in Items.
    /// </summary>
    public class RibbonButtonList : RibbonButton
    {
        public RibbonItemCollection Items => DropDownItems;
    }

    /// <summary>
    /// An item that turns its check mark on and off when clicked.
    /// </summary>
    public class RibbonCheckBox : RibbonItem
    {
        public RibbonCheckBox()
        {
            MenuItem.CheckOnClick = true;
        }
    }

    public class RibbonPopup : ToolStripDropDownMenu
    {
        public int BorderRoundness { get; set; }
    }

    /// <summary>
    /// The orb's drop-down. Its menu, recent and option items share the one list, each placed in
    /// the order it is added.
    /// </summary>
    public class RibbonOrbDropDown : RibbonPopup
    {
        public RibbonOrbDropDown()
        {
            MenuItems = new RibbonItemCollection(Items);
            RecentItems = new RibbonItemCollection(Items);
            OptionItems = new RibbonItemCollection(Items);
        }

        public RibbonItemCollection MenuItems { get; }

        public RibbonItemCollection RecentItems { get; }

        public RibbonItemCollection OptionItems { get; }
    }

    /// <summary>
    /// A captioned group of items on a tab.
    /// </summary>
    public class RibbonPanel : Component
    {
        internal readonly GroupBox Box = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Left };

        public RibbonPanel()
        {
            ToolStrip strip = new ToolStrip { Dock = DockStyle.None, Location = new Point(3, 24), GripStyle = ToolStripGripStyle.Hidden, Renderer = Ribbon.Renderer };
            Box.Controls.Add(strip);
            Items = new RibbonItemCollection(strip.Items);
        }

        public string Text
        {
            get { return Box.Text; }
            set { Box.Text = value; }
        }

        public RibbonItemCollection Items { get; }
    }

    /// <summary>
    /// A tab: its header on the ribbon's top strip, its panels on a page shown while it is chosen.
    /// </summary>
    public class RibbonTab : Component
    {
        internal readonly ToolStripButton Header = new ToolStripButton();
        internal readonly Panel Page = new Panel { Dock = DockStyle.Fill, Visible = false };

        public RibbonTab()
        {
            Panels = new RibbonCollectionBase<RibbonPanel>(panel => { Page.Controls.Add(panel.Box); panel.Box.BringToFront(); }, panel => Page.Controls.Remove(panel.Box));
        }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        public RibbonCollectionBase<RibbonPanel> Panels { get; }
    }

    public class Ribbon : Control
    {
        private const int FullHeight = 120;
        internal static readonly ToolStripRenderer Renderer = new ThemeRenderer();
        private readonly ToolStrip header = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Renderer = Renderer };
        private readonly ToolStripDropDownButton orb = new ToolStripDropDownButton { ShowDropDownArrow = false };
        private readonly Panel pages = new Panel { Dock = DockStyle.Fill };
        private RibbonOrbStyle orbStyle;
        private RibbonTheme themeColor;

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Height = FullHeight;
            OrbDropDown = new RibbonOrbDropDown();
            orb.DropDown = OrbDropDown;
            QuickAcessToolbar = new RibbonButton();
            header.Items.Add(orb);
            header.Items.Add(QuickAcessToolbar.MenuItem);
            Tabs = new RibbonCollectionBase<RibbonTab>(AddTab, tab => { header.Items.Remove(tab.Header); pages.Controls.Remove(tab.Page); });
            Controls.Add(pages);
            Controls.Add(header);
            OrbStyle = RibbonOrbStyle.Office_2007;
            ThemeColor = RibbonTheme.Normal;
        }

        public RibbonCollectionBase<RibbonTab> Tabs { get; }

        public RibbonOrbDropDown OrbDropDown { get; }

        public RibbonButton QuickAcessToolbar { get; }

        /// <summary>
        /// A minimized ribbon shows only its top strip.
        /// </summary>
        public bool Minimized
        {
            get { return !pages.Visible; }
            set
            {
                pages.Visible = !value;
                Height = value ? header.Height : FullHeight;
            }
        }

        /// <summary>
        /// The orb's caption and colours: a round orb (2007), a filled "File" button (2010) or a flat
        /// "FILE" caption (2013).
        /// </summary>
        public RibbonOrbStyle OrbStyle
        {
            get { return orbStyle; }
            set
            {
                orbStyle = value;
                orb.Text = value == RibbonOrbStyle.Office_2007 ? "◉" : value == RibbonOrbStyle.Office_2010 ? "File" : "FILE";
                orb.Font = new Font(header.Font, value == RibbonOrbStyle.Office_2013 ? FontStyle.Regular : FontStyle.Bold);
                orb.ForeColor = value == RibbonOrbStyle.Office_2010 ? Color.White : Color.RoyalBlue;
                orb.BackColor = value == RibbonOrbStyle.Office_2010 ? Color.RoyalBlue : header.BackColor;
            }
        }

        /// <summary>
        /// The background and text colours of the whole ribbon.
        /// </summary>
        public RibbonTheme ThemeColor
        {
            get { return themeColor; }
            set
            {
                themeColor = value;
                Color[] back = { SystemColors.Control, Color.FromArgb(191, 219, 255), Color.FromArgb(150, 150, 150), Color.FromArgb(204, 232, 204), Color.FromArgb(225, 210, 240), Color.FromArgb(255, 214, 232), Color.FromArgb(255, 170, 60) };
                Color[] fore = { SystemColors.ControlText, Color.Navy, Color.Black, Color.DarkGreen, Color.Indigo, Color.MediumVioletRed, Color.SaddleBrown };
                ApplyColours(this, back[(int)value], fore[(int)value]);
                OrbStyle = orbStyle;
            }
        }

        private static void ApplyColours(Control control, Color back, Color fore)
        {
            control.BackColor = back;
            control.ForeColor = fore;
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
            {
                // Mono's ToolStrip keeps its own BackColor apart from the one it has as a Control.
                // Its items keep their own text colours, grey while disabled.
                strip.BackColor = back;
            }
            foreach (Control child in control.Controls)
            {
                ApplyColours(child, back, fore);
            }
        }

        private void AddTab(RibbonTab tab)
        {
            header.Items.Add(tab.Header);
            pages.Controls.Add(tab.Page);
            tab.Header.Click += (sender, e) => ShowTab(tab);
            if (Tabs.Count == 1)
            {
                ShowTab(tab);
            }
        }

        private void ShowTab(RibbonTab shown)
        {
            foreach (RibbonTab tab in Tabs)
            {
                tab.Page.Visible = tab == shown;
                tab.Header.Checked = tab == shown;
            }
            ThemeColor = themeColor;
        }
    }

    /// <summary>
    /// Fills every strip with its own BackColor, which carries the ribbon's theme colour, and
    /// draws a checked item on a strip (a check box) pressed: darker, framed in the strip's text colour.
    /// </summary>
    internal class ThemeRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(e.ToolStrip.BackColor))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderMenuItemBackground(e);
            ToolStripMenuItem item = e.Item as ToolStripMenuItem;
            if (item != null && item.Checked && !item.IsOnDropDown)
            {
                Rectangle box = new Rectangle(0, 0, item.Width - 1, item.Height - 1);
                using (SolidBrush fill = new SolidBrush(ControlPaint.Dark(e.ToolStrip.BackColor, 0f)))
                using (Pen frame = new Pen(e.ToolStrip.ForeColor))
                {
                    e.Graphics.FillRectangle(fill, box);
                    e.Graphics.DrawRectangle(frame, box);
                }
            }
        }
    }
}
