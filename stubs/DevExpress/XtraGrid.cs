// Sustituto de DevExpress.XtraGrid (no disponible): GridControl/GridView sobre un DataGridView;
// columnas, selección, foco, edición y eventos como los usa el programa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue, NewItemRowHandle = int.MinValue + 1, AutoFilterRowHandle = int.MinValue + 2;
        internal readonly DataGridView Grid = new Grilla { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false, BackgroundColor = SystemColors.Window };
        // Panel de búsqueda (OptionsFind.AlwaysVisible): deja las filas que contienen el texto.
        internal readonly TextBox Buscar = new TextBox { Dock = DockStyle.Top, Visible = false };
        object ds;
        BaseView main;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(Buscar);
            Buscar.TextChanged += (s, e) => main?.Bind();
            Grid.Click += (s, e) => OnClick(e);
            MainView = new GridView();
        }

        public object DataSource { get => ds; set { ds = value; main?.Bind(); } }
        public BaseView MainView { get => main; set { main = value; if (value != null) { value.GridControl = this; value.Bind(); } } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object MenuManager { get; set; }
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public void ForceInitialize() => main?.Bind();
        public void RefreshDataSource() => main?.Bind();
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); Grid.ContextMenuStrip = ContextMenuStrip; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each property assigned between them
        /// takes effect at once, unlike DevExpress, which holds back its initialization until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        // Como en DevExpress: el clic da el foco a la grilla (Mono no lo devuelve tras un mensaje modal o Escape)
        // y el clic derecho sobre una celda seleccionada conserva la selección (Mono la reduce a esa celda).
        class Grilla : DataGridView
        {
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!IsCurrentCellInEditMode) Focus();
                var h = HitTest(e.X, e.Y);
                if (e.Button != MouseButtons.Right || h.Type != DataGridViewHitTestType.Cell || !this[h.ColumnIndex, h.RowIndex].Selected) base.OnMouseDown(e);
            }
        }
    }

    public class ControlNavigator { public AnchorStyles Anchor { get; set; } }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public object Rule { get; set; }
        public GridColumn Column { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
    }

    public class GridColumn
    {
        string fn, cap;
        bool vis = true;
        RepositoryItem ed;
        object built;
        internal GridView View;
        internal DataGridViewColumn Col;

        public string FieldName { get => fn; set { fn = value; Sync(); } }
        public string Caption { get => cap ?? fn; set { cap = value; Sync(); } }
        public string Name { get; set; }
        public bool Visible { get => vis; set { vis = value; Sync(); } }
        /// <summary>
        /// Setting VisibleIndex here only shows the column (value 0 or more) or hides it (a
        /// negative value) and never moves it, unlike DevExpress, where a non-negative VisibleIndex
        /// also places the column at that position among the visible columns.
        /// </summary>
        public int VisibleIndex { get => vis ? Col?.DisplayIndex ?? 0 : -1; set => Visible = value >= 0; }
        public RepositoryItem ColumnEdit { get => ed; set { ed = value; Sync(); } }
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public ColumnSortOrder SortOrder { get; set; }
        public Type ColumnType => View?.Prop(fn)?.PropertyType ?? typeof(object);
        public override string ToString() => Caption;

        // Crea o actualiza la columna del DataGridView que la muestra.
        internal void Sync()
        {
            var g = View?.G;
            if (g == null) return;
            var t = ColumnType;
            object kind = ed ?? (object)(t == typeof(bool) || t == typeof(bool?));
            bool enlazar = Col == null || !Equals(kind, built) || Col.DataPropertyName != fn;
            if (Col == null || !Equals(kind, built))
            {
                var n = ed is RepositoryItemComboBox || ed is RepositoryItemLookUpEdit ? new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing }
                    : ed is RepositoryItemCheckEdit || true.Equals(kind) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                n.Tag = this;
                n.SortMode = DataGridViewColumnSortMode.Programmatic;
                int i = Col != null && Col.Index >= 0 ? Col.Index : g.Columns.Count;
                if (Col?.DataGridView != null) g.Columns.Remove(Col);
                g.Columns.Insert(i, n);
                Col = n;
                built = kind;
            }
            Col.DataPropertyName = fn;
            Col.Name = Name ?? fn;
            Col.HeaderText = Caption;
            Col.Visible = vis;
            if (Width > 0) Col.Width = Width;
            if (Col is DataGridViewComboBoxColumn c)
            {
                if (ed is RepositoryItemLookUpEdit lu) { c.DataSource = lu.DataSource; c.ValueMember = lu.ValueMember; c.DisplayMember = lu.DisplayMember; }
                else { c.Items.Clear(); c.Items.AddRange(((RepositoryItemComboBox)ed).Items.ToArray()); }
            }
            if (enlazar && g.DataSource != null) View.Rebind(); // Mono enlaza la columna sólo al asignar el origen
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView v;
        internal GridColumnCollection(GridView v) { this.v = v; }
        public GridColumn this[string field] => this.FirstOrDefault(c => c.FieldName == field) ?? this.FirstOrDefault(c => c.Name == field);
        public GridColumn AddVisible(string field, string caption = null) { var c = new GridColumn { FieldName = field, Caption = caption ?? field }; Add(c); return c; }
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) Add(c); }
        protected override void InsertItem(int i, GridColumn c) { base.InsertItem(i, c); c.View = v; c.Sync(); }
        protected override void RemoveItem(int i) { var c = this[i]; c.Col?.DataGridView?.Columns.Remove(c.Col); c.Col = null; base.RemoveItem(i); }
        protected override void ClearItems() { while (Count > 0) RemoveItem(0); }
    }

    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> l) : base(l) { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gc;
        public string Name { get; set; }
        public GridControl GridControl { get => gc; set { if (gc == value) return; gc = value; if (value != null) Attach(value.Grid); } }
        public object DataSource => gc?.DataSource;
        internal virtual void Attach(DataGridView g) { }
        internal virtual void Bind() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object CellValue { get; internal set; }
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; internal set; }
        public Graphics Graphics { get; internal set; }
        public GraphicsCache Cache { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; set; }
        public int ListSourceRowIndex { get; set; }
        public object Row { get; set; }
        public object Value { get; set; }
        public bool IsGetData { get; set; }
        public bool IsSetData { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, RowCell, RowIndicator, RowEdge, Column, EmptyRow }

    public class GridHitInfo
    {
        internal GridHitInfo(DataGridViewHitTestType t, int row, GridColumn col)
        {
            HitTest = t == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : t == DataGridViewHitTestType.RowHeader ? GridHitTest.RowIndicator : t == DataGridViewHitTestType.ColumnHeader ? GridHitTest.Column : t == DataGridViewHitTestType.None ? GridHitTest.EmptyRow : GridHitTest.None;
            RowHandle = row >= 0 ? row : GridControl.InvalidRowHandle;
            Column = col;
        }
        public GridHitTest HitTest { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public bool InRow => RowHandle >= 0;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; }
    }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }
    /// <summary>
    /// This stub stores these flags but never reads them, so no auto filter row, group panel or
    /// automatic column widths appear, and no even- or odd-row appearance is applied. In DevExpress
    /// each flag changes how the view is drawn. The grid's row header shows or hides independently
    /// of ShowIndicator.
    /// </summary>
    public class GridOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }
    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public XtraEditors.FindMode FindMode { get; set; }
    }
    public class GridOptionsMenu { public bool ShowGroupSummaryEditorItem { get; set; } public bool EnableColumnMenu { get; set; } = true; }
    public class GridOptionsPrint { public bool EnableAppearanceOddRow { get; set; } }
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>
    /// This stub never reads any of these appearances, so they do not change how rows, cells or
    /// headers are painted, unlike DevExpress. Only the per-cell Appearance filled in a
    /// RowCellStyle handler is applied, through Format.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    // Vista de cuadrícula: los row handles son los índices de las filas mostradas (la lista de datos,
    // o una copia ordenada con los mismos objetos).
    public class GridView : BaseView
    {
        readonly BindingSource bs = new BindingSource();
        IList src, rows;
        PropertyDescriptorCollection props;
        object pending;
        bool parsed, inVal;

        public GridView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// Rules added to FormatRules are stored but never evaluated or painted in this stub,
        /// unlike DevExpress, where conditional formatting rules change the look of matching cells.
        /// </summary>
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CellValueChangedEventHandler CellValueChanged, CellValueChanging;
        public event MouseEventHandler MouseUp;
        /// <summary>
        /// EndGrouping is never raised, because this stub has no grouping.
        /// OptionsCustomization.AllowGroup and OptionsView.ShowGroupPanel therefore have no effect,
        /// unlike DevExpress, where columns can be grouped and the event fires afterwards.
        /// </summary>
        public event EventHandler DoubleClick, Click, EndSorting, EndGrouping;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowCellStyleEventHandler RowCellStyle;
        /// <summary>
        /// CustomUnboundColumnData is never raised in this stub. A column whose field has no
        /// matching property therefore shows empty cells, unlike DevExpress, which raises the event
        /// to get and set values for unbound columns.
        /// </summary>
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        internal DataGridView G => GridControl?.MainView == this ? GridControl.Grid : null;
        internal PropertyDescriptor Prop(string f) => f == null ? null : props?[f];
        GridColumn Col(int i) => G != null && i >= 0 && i < G.Columns.Count ? G.Columns[i].Tag as GridColumn : null;

        internal override void Attach(DataGridView g)
        {
            g.DataError += (s, e) => e.ThrowException = false;
            g.CellBeginEdit += (s, e) => { if (G != null && !CanEdit(Col(e.ColumnIndex))) e.Cancel = true; };
            g.CellValidating += (s, e) => { if (G != null) Validate(e); };
            g.CellParsing += (s, e) => { if (G != null && parsed) { e.Value = pending; e.ParsingApplied = true; parsed = false; } };
            g.CurrentCellDirtyStateChanged += (s, e) => { if (G != null && g.IsCurrentCellDirty) CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(g.CurrentCell.RowIndex, Col(g.CurrentCell.ColumnIndex), g.CurrentCell.EditedFormattedValue)); };
            g.MouseUp += (s, e) => { if (G != null) MouseUp?.Invoke(this, new DXMouseEventArgs(e)); };
            g.MouseDoubleClick += (s, e) => { if (G != null) DoubleClick?.Invoke(this, new DXMouseEventArgs(e)); };
            g.Click += (s, e) => { if (G != null) Click?.Invoke(this, e); };
            g.ColumnHeaderMouseClick += (s, e) => { if (G != null) Sort(Col(e.ColumnIndex)); };
            g.CellFormatting += (s, e) => { if (G != null && e.RowIndex >= 0) Format(e); };
            g.CellPainting += (s, e) =>
            {
                if (G == null || CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var a = new RowCellCustomDrawEventArgs { RowHandle = e.RowIndex, Column = Col(e.ColumnIndex), CellValue = GetRowCellValue(e.RowIndex, Col(e.ColumnIndex)), DisplayText = e.FormattedValue?.ToString(), Bounds = e.CellBounds, Graphics = e.Graphics, Cache = new GraphicsCache(e.Graphics), Appearance = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font } };
                CustomDrawCell(this, a);
                if (a.Handled) { e.Paint(e.ClipBounds, DataGridViewPaintParts.Border); e.Handled = true; }
            };
        }

        bool CanEdit(GridColumn c) => c != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && Prop(c.FieldName)?.IsReadOnly == false;

        // Al confirmar la edición de una celda: ValidatingEditor antes de escribir el valor en el objeto.
        void Validate(DataGridViewCellValidatingEventArgs e)
        {
            parsed = false;
            var g = G;
            var c = Col(e.ColumnIndex);
            if (inVal || c == null || !g.IsCurrentCellInEditMode) return;
            var a = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            try { if (Equals(Conv(a.Value, c.ColumnType), GetRowCellValue(e.RowIndex, c))) return; }
            catch (Exception) { a.Valid = false; a.ErrorText = "Valor no válido"; }
            inVal = true;
            try { ValidatingEditor?.Invoke(this, a); }
            finally { inVal = false; }
            try { if (a.Valid) Conv(a.Value, c.ColumnType); }
            catch (Exception) { a.Valid = false; a.ErrorText = "Valor no válido"; }
            g.CurrentCell.ErrorText = a.Valid ? "" : a.ErrorText ?? "";
            if (!a.Valid) { e.Cancel = true; return; }
            SetRowCellValue(e.RowIndex, c, a.Value);
            pending = GetRowCellValue(e.RowIndex, c);
            parsed = true;
        }

        static object Conv(object v, Type t)
        {
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (v == null || v is DBNull || (v as string) == "" && u != typeof(string)) return u == t && t.IsValueType ? Activator.CreateInstance(t) : null;
            if (u.IsInstanceOfType(v) || u == typeof(object)) return v;
            return u.IsEnum ? Enum.Parse(u, v.ToString()) : Convert.ChangeType(v, u);
        }

        void Format(DataGridViewCellFormattingEventArgs e)
        {
            var c = Col(e.ColumnIndex);
            if (!string.IsNullOrEmpty(c?.DisplayFormat.FormatString)) e.CellStyle.Format = c.DisplayFormat.FormatString;
            if (RowCellStyle == null || c == null) return;
            var a = new RowCellStyleEventArgs(e.RowIndex, c);
            RowCellStyle(this, a);
            var b = a.Appearance.BackColor.IsEmpty ? a.Appearance.BackColor2 : a.Appearance.BackColor;
            if (!b.IsEmpty) e.CellStyle.BackColor = b;
            if (!a.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.Appearance.ForeColor;
            if (a.Appearance.Font != null) e.CellStyle.Font = a.Appearance.Font;
        }

        void Sort(GridColumn c)
        {
            if (c == null || !OptionsCustomization.AllowSort || !c.OptionsColumn.AllowSort) return;
            var o = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var x in Columns) x.SortOrder = ColumnSortOrder.None;
            c.SortOrder = o;
            Fill();
            c.Col.HeaderCell.SortGlyphDirection = o == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        // Toma el origen de datos del GridControl y crea las columnas si hace falta.
        internal override void Bind()
        {
            var g = G;
            if (g == null) return;
            var d = GridControl.DataSource;
            src = d as IList ?? (d is IEnumerable e ? ToList(e, d.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0] ?? typeof(object)) : null);
            props = src == null ? null : ListBindingHelper.GetListItemProperties(src);
            if (OptionsBehavior.AutoPopulateColumns && Columns.Count == 0 && props != null)
                foreach (PropertyDescriptor p in props)
                    if (p.IsBrowsable) Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, Name = "col" + p.Name });
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            GridControl.Buscar.Visible = OptionsFind.AlwaysVisible;
            g.DataSource = null;
            foreach (var c in Columns) c.Sync();
            Fill();
            g.DataSource = bs; // Mono enlaza las columnas con las propiedades sólo al asignar el origen
        }

        static IList ToList(IEnumerable e, Type t)
        {
            var l = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(t));
            foreach (var o in e) l.Add(o);
            return l;
        }

        internal void Rebind() { G.DataSource = null; G.DataSource = bs; }

        // Filas mostradas: el origen tal cual o una copia filtrada por la búsqueda y ordenada por la columna de orden.
        void Fill()
        {
            var c = Columns.FirstOrDefault(x => x.SortOrder != ColumnSortOrder.None);
            var p = Prop(c?.FieldName);
            var t = GridControl?.Buscar.Text.Trim() ?? "";
            rows = src;
            if ((p != null || t != "") && src != null)
            {
                var q = src.Cast<object>();
                if (t != "")
                    q = q.Where(o => Columns.Any(x => x.Visible && Prop(x.FieldName)?.GetValue(o)?.ToString().IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0));
                if (p != null)
                    q = c.SortOrder == ColumnSortOrder.Ascending ? q.OrderBy(p.GetValue, Comparer<object>.Default) : q.OrderByDescending(p.GetValue, Comparer<object>.Default);
                rows = ToList(q, ListBindingHelper.GetListItemType(src));
            }
            bs.DataSource = rows;
            bs.ResetBindings(false);
        }

        public int RowCount => rows?.Count ?? 0;
        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? rows[rowHandle] : null;
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
        public object GetRowCellValue(int rowHandle, string field) { var r = GetRow(rowHandle); return r == null ? null : Prop(field)?.GetValue(r); }
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string field) => GetRowCellValue(FocusedRowHandle, field);
        public void SetRowCellValue(int rowHandle, string field, object value) => SetRowCellValue(rowHandle, Columns[field] ?? new GridColumn { FieldName = field }, value);

        // Escribe en la propiedad del objeto enlazado y lanza CellValueChanged.
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var r = GetRow(rowHandle);
            var p = Prop(column?.FieldName);
            if (r == null || p == null || p.IsReadOnly) return;
            value = Conv(value, p.PropertyType);
            p.SetValue(r, value);
            if (rowHandle < G?.Rows.Count) G.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public int FocusedRowHandle
        {
            get => G?.CurrentCell?.RowIndex ?? (RowCount > 0 ? 0 : GridControl.InvalidRowHandle);
            set { var g = G; if (g != null && value >= 0 && value < g.Rows.Count) Focus(g.CurrentCell?.ColumnIndex ?? g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible)?.Index ?? -1, value); }
        }

        public GridColumn FocusedColumn
        {
            get => Col(G?.CurrentCell?.ColumnIndex ?? -1);
            set { var g = G; if (g != null && value?.Col != null && value.Col.Visible && g.Rows.Count > 0) Focus(value.Col.Index, Math.Max(0, g.CurrentCell?.RowIndex ?? 0)); }
        }

        void Focus(int col, int row)
        {
            try { if (col >= 0) G.CurrentCell = G[col, row]; }
            catch (InvalidOperationException) { }
        }

        public GridCell[] GetSelectedCells() => G?.SelectedCells.Cast<DataGridViewCell>().Where(x => x.RowIndex >= 0).OrderBy(x => x.RowIndex).Select(x => new GridCell(x.RowIndex, Col(x.ColumnIndex))).ToArray() ?? new GridCell[0];

        public int[] GetSelectedRows()
        {
            var r = GetSelectedCells().Select(x => x.RowHandle).Distinct().ToArray();
            return r.Length == 0 && GetRow(FocusedRowHandle) != null ? new[] { FocusedRowHandle } : r;
        }

        public int SelectedRowsCount => GetSelectedRows().Length;
        public void ClearSelection() => G?.ClearSelection();
        public void SelectCell(int rowHandle, GridColumn column) { var g = G; if (g != null && column?.Col != null && column.Col.Visible && rowHandle >= 0 && rowHandle < g.Rows.Count) g[column.Col.Index, rowHandle].Selected = true; }
        public void SelectRow(int rowHandle) { if (rowHandle >= 0 && rowHandle < G?.Rows.Count) G.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle)
        {
            if (!(rowHandle >= 0 && rowHandle < G?.Rows.Count)) return;
            foreach (DataGridViewCell c in G.Rows[rowHandle].Cells) c.Selected = false;
            if (rowHandle == FocusedRowHandle) G.CurrentCell = null; // la fila con el foco tampoco cuenta como elegida
        }

        // Quita de la lista enlazada los objetos de las filas seleccionadas.
        public void DeleteSelectedRows()
        {
            G?.CancelEdit(); // cierra el editor que dejó abierto una edición rechazada
            foreach (var o in GetSelectedRows().Select(GetRow).ToList())
                foreach (var l in new[] { src, rows }.Distinct())
                    for (int i = 0; i < l.Count; i++)
                        if (ReferenceEquals(l[i], o) && !l.IsFixedSize) { l.RemoveAt(i); break; }
            Fill();
        }

        public bool PostEditor() => inVal || G?.IsCurrentCellInEditMode != true || G.EndEdit();
        public bool ValidateEditor() => PostEditor();
        public Control ActiveEditor => G?.EditingControl;
        public void RefreshData() => Fill();
        public void BeginUpdate() => G?.SuspendLayout();
        public void EndUpdate() { G?.ResumeLayout(); G?.Invalidate(); }
        public void LayoutChanged() => G?.Invalidate();
        public void Invalidate() => G?.Invalidate();
        public void BestFitColumns() => G?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        public GridColumnReadOnlyCollection SortedColumns => new GridColumnReadOnlyCollection(Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList());
        public GridHitInfo CalcHitInfo(Point p) { var h = G?.HitTest(p.X, p.Y); return new GridHitInfo(h?.Type ?? DataGridViewHitTestType.None, h?.RowIndex ?? -1, Col(h?.ColumnIndex ?? -1)); }

        // Error en la celda de la columna en la fila con el foco.
        public void SetColumnError(GridColumn column, string text)
        {
            var g = G;
            int r = g?.CurrentCell?.RowIndex ?? 0;
            if (column?.Col?.Index >= 0 && r < g.Rows.Count) g[column.Col.Index, r].ErrorText = text ?? "";
        }

        public void ClearColumnErrors()
        {
            var g = G;
            if (g?.CurrentRow != null) foreach (DataGridViewCell c in g.CurrentRow.Cells) c.ErrorText = "";
        }
    }
}
