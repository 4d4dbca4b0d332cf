// Sustituto de DevExpress.XtraBars (no disponible): la cinta (RibbonControl) es un TabControl con
// una ToolStrip por página; TabPane/TabNavigationPage son TabControl/TabPage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public abstract class BarItem : Component
    {
        internal ToolStripItem Item;
        string cap, hint;
        Image g, lg;
        bool en = true;
        BarItemVisibility vis;
        SuperToolTip tip;

        public string Caption { get => cap; set { cap = value; Update(); } }
        public Image Glyph { get => g; set { g = value; Update(); } }
        public Image LargeGlyph { get => lg; set { lg = value; Update(); } }
        public SuperToolTip SuperTip { get => tip; set { tip = value; Update(); } }
        public string Hint { get => hint; set { hint = value; Update(); } }
        public BarItemVisibility Visibility { get => vis; set { vis = value; Update(); } }
        public bool Enabled { get => en; set { en = value; Update(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        internal virtual void Update()
        {
            // Nothing is shown until Item exists. LargeGlyph wins over Glyph, and only Never hides
            // the item, so OnlyInCustomizing still shows at run time, which DevExpress does not
            // do.
            if (Item == null) return;
            Item.Text = cap;
            Item.Image = lg ?? g;
            Item.Enabled = en;
            Item.Available = vis != BarItemVisibility.Never;
            Item.ToolTipText = tip?.ToString() ?? hint;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
            Item = new ToolStripButton { TextImageRelation = TextImageRelation.ImageAboveText };
            Item.Click += (s, e) => PerformClick();
        }
    }

    // Título (en una línea) y, debajo, el editor del repositorio (Edit) dentro de la cinta.
    public class BarEditItem : BarItem
    {
        readonly Panel box = new Panel();
        readonly Label lbl = new Label { AutoSize = true };
        readonly ToolTip tip = new ToolTip { ShowAlways = true };
        RepositoryItem ed;
        Control editor;
        object val;
        int width = 100;
        bool sync;

        public BarEditItem()
        {
            box.Controls.Add(lbl);
            Item = new ToolStripControlHost(box) { AutoSize = false };
            lbl.Click += (s, e) => PerformClick();
        }

        public event EventHandler EditValueChanged;
        public int EditWidth { get => width; set { width = value; if (editor != null) editor.Width = value; Acomodar(); } }

        public object EditValue
        {
            get => val;
            set
            {
                var old = val;
                val = value;
                if (editor is IEditValue v) { sync = true; v.EditValue = value; sync = false; }
                if (!Equals(old, value)) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // Al cambiar Edit se rehace el editor mostrado con los ítems del nuevo repositorio.
        public RepositoryItem Edit
        {
            get => ed;
            set
            {
                ed = value;
                if (editor != null) { box.Controls.Remove(editor); editor.Dispose(); }
                editor = value?.CreateEditor();
                if (editor == null) return;
                editor.Width = width;
                if (value is RepositoryItemCheckEdit && val == null) val = false;
                var v = (IEditValue)editor;
                var c = editor;
                sync = true; v.EditValue = val; sync = false;
                v.EditValueChanged += (s, e) =>
                {
                    if (sync) return;
                    val = v.EditValue;
                    value.RaiseEditValueChanged(c);
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                };
                // La lista desplegada tan ancha como su texto más largo (p. ej. las rutas de los XSD).
                // (Mono la toma antes de DropDown.)
                if (editor is ComboBox cb)
                {
                    EventHandler ancho = (s, e) => cb.DropDownWidth = cb.Items.Cast<object>().Select(o => TextRenderer.MeasureText(cb.GetItemText(o), cb.Font).Width + 20).Concat(new[] { cb.Width }).Max();
                    ancho(null, null);
                    cb.Enter += ancho;
                }
                box.Controls.Add(editor);
                Acomodar();
            }
        }

        // La ayuda sólo sobre el título: en Mono la de la cinta queda abierta encima de la lista desplegada.
        internal override void Update() { base.Update(); tip.SetToolTip(lbl, Item.ToolTipText); Item.ToolTipText = null; lbl.Text = Caption; Acomodar(); }

        void Acomodar()
        {
            var t = lbl.PreferredSize;
            lbl.Size = t;
            if (editor != null) editor.Location = new Point(0, t.Height + 3);
            Item.Size = box.Size = new Size(Math.Max(t.Width, width), t.Height + 3 + (editor?.Height ?? 0));
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public class RibbonItemLinks : List<BarItem>
    {
        /// <summary>
        /// beginGroup is ignored, unlike DevExpress, where true starts a new visual group of links.
        /// </summary>
        public void Add(BarItem item, bool beginGroup) => Add(item);
    }

    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ShowCaptionButton { get; set; }
        public RibbonItemLinks ItemLinks { get; } = new RibbonItemLinks();
    }

    public class RibbonPage : TabPage
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
        public RibbonPage() { Controls.Add(strip); }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();

        // Los grupos se separan con un separador.
        internal void Build()
        {
            // Group Text and ShowCaptionButton are never drawn, unlike the DevExpress ribbon,
            // which captions each group. Links added after Build stay off screen until Build runs
            // again.
            strip.Items.Clear();
            foreach (var grp in Groups)
            {
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                foreach (var i in grp.ItemLinks) strip.Items.Add(i.Item);
            }
        }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly TabControl t;
        internal RibbonPageCollection(TabControl t) { this.t = t; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int i, RibbonPage p) { base.InsertItem(i, p); t.TabPages.Insert(i, p); }
        protected override void RemoveItem(int i) { t.TabPages.Remove(this[i]); base.RemoveItem(i); }
    }

    public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } }

    public class RibbonControl : TabControl, ISupportInitialize
    {
        public RibbonControl() { Dock = DockStyle.Top; Height = 116; Pages = new RibbonPageCollection(this); }
        public RibbonPageCollection Pages { get; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public int MaxItemId { get; set; }
        /// <summary>
        /// ShowApplicationButton, the quick access toolbar and the customize settings are only
        /// stored here. DevExpress uses them to show or hide those ribbon parts.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public void BeginInit() { }
        /// <summary>
        /// Builds every page's strip. DevExpress shows later links without such a call, but here
        /// only EndInit, also run at control creation, puts links on screen.
        /// </summary>
        public void EndInit() { foreach (var p in Pages) p.Build(); }
        protected override void OnCreateControl() { EndInit(); base.OnCreateControl(); }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : TabPage
    {
        public string Caption { get => Text; set => Text = value; }
    }

    public class TabNavigationPage : NavigationPageBase { }

    public class SelectedPageChangingEventArgs : CancelEventArgs
    {
        public SelectedPageChangingEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; }
        public NavigationPageBase Page { get; }
    }
    public delegate void SelectedPageChangingEventHandler(object sender, SelectedPageChangingEventArgs e);

    public class NavigationPageCollection : IEnumerable<NavigationPageBase>
    {
        readonly TabControl t;
        internal NavigationPageCollection(TabControl t) { this.t = t; }
        public int Count => t.TabPages.Count;
        public NavigationPageBase this[int i] => (NavigationPageBase)t.TabPages[i];
        public void Add(NavigationPageBase p) { if (!t.TabPages.Contains(p)) t.TabPages.Add(p); }
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
        public bool Remove(NavigationPageBase p) { bool r = t.TabPages.Contains(p); t.TabPages.Remove(p); return r; }
        public IEnumerator<NavigationPageBase> GetEnumerator() => t.TabPages.OfType<NavigationPageBase>().ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    // SelectedPageChanging (con OldPage y Cancel) antes del cambio; SelectedPageIndexChanged después.
    public class TabPane : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        TabPage old;
        public TabPane() { Pages = new NavigationPageCollection(this); }
        public NavigationPageCollection Pages { get; }
        public NavigationPageBase SelectedPage { get => SelectedTab as NavigationPageBase; set => SelectedTab = value; }
        public int SelectedPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public event SelectedPageChangingEventHandler SelectedPageChanging;
        public event EventHandler SelectedPageIndexChanged;

        protected override void OnDeselecting(TabControlCancelEventArgs e) { base.OnDeselecting(e); old = e.TabPage; }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (old == null || old == e.TabPage) return;
            var a = new SelectedPageChangingEventArgs(old as NavigationPageBase, e.TabPage as NavigationPageBase);
            SelectedPageChanging?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); old = null; SelectedPageIndexChanged?.Invoke(this, e); }
    }
}
