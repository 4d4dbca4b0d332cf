// Sustituto de DevExpress.XtraEditors (no disponible): editores sobre controles de Windows Forms
// (LookUpEdit sobre ComboBox, CheckedComboBoxEdit sobre un botón con menú de casillas, etc.).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Undo, Redo, Combo, Delete, Search, Clear, Plus, Minus, OK }
    public enum ResizeMode { Default, FrameResize, LiveResize, NoResize }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// Only Kind is kept, so DevExpress arguments such as caption or image are dropped, and no
        /// editor here draws its Buttons.
        /// </summary>
        public EditorButton(ButtonPredefines kind, params object[] rest) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width = 20, string caption = null) { FieldName = fieldName; Width = width; Caption = caption ?? fieldName; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value, string description, CheckState state = CheckState.Unchecked) { Value = value; Description = description; CheckState = state; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => Description ?? Value?.ToString();
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem> { }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public enum EditValueTypeCollection { CSV, List }

    // Valor editable común a los editores que puede alojar una BarEditItem.
    internal interface IEditValue
    {
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }

    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public event EventHandler EditValueChanged;
        internal event Action Changed;
        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        internal void OnChanged() => Changed?.Invoke();
        /// <summary>
        /// Items without an override, including picture and memo items, get a plain TextEdit in a
        /// bar item, unlike DevExpress, which builds the matching editor.
        /// </summary>
        internal virtual Control CreateEditor() => new TextEdit();
        internal static object Prop(object o, string name) => string.IsNullOrEmpty(name) || o == null ? o : TypeDescriptor.GetProperties(o)[name]?.GetValue(o);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ComboBoxItemCollection : List<object> { }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public TextEditStyles TextEditStyle { get; set; }
        internal override Control CreateEditor() => new ComboBoxEdit(this);
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        object ds; string dm, vm;
        public object DataSource { get => ds; set { ds = value; OnChanged(); } }
        public string DisplayMember { get => dm; set { dm = value; OnChanged(); } }
        public string ValueMember { get => vm; set { vm = value; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public string NullText { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public SearchMode SearchMode { get; set; }
        public bool AllowMouseWheel { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public int DropDownRows { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ResizeMode PopupResizeMode { get; set; }
        public Utils.DefaultBoolean AcceptEditorTextAsNewValue { get; set; }
        public void ForceInitialize() => OnChanged();
        internal override Control CreateEditor() => new LookUpEdit(this);
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
    {
        object ds; string dm, vm;
        public object DataSource { get => ds; set { ds = value; Build(); } }
        public string DisplayMember { get => dm; set { dm = value; Build(); } }
        public string ValueMember { get => vm; set { vm = value; Build(); } }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public CheckedListBoxItemCollection GetItems() => Items;
        public bool AllowMultiSelect { get; set; }
        public EditValueTypeCollection EditValueType { get; set; }
        void Build()
        {
            // Each set of DataSource, DisplayMember or ValueMember rebuilds Items, so the new
            // items start unchecked until editors reapply their last EditValue through Changed. A
            // source that is not enumerable leaves Items as they are.
            if (ds is IEnumerable e)
            {
                Items.Clear();
                foreach (var o in e) Items.Add(new CheckedListBoxItem(Prop(o, vm), Prop(o, dm)?.ToString()));
            }
            OnChanged();
        }
        internal override Control CreateEditor() => new CheckedComboBoxEdit(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal override Control CreateEditor() => new CheckEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        internal override Control CreateEditor() => new DateEdit();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public double ZoomAccelerationFactor { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItem { }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class PersistentRepository : Component
    {
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum FindMode { Default, Always, FindClick }
    public enum PopupFilterMode { Default, StartsWith, Contains }

    public class FormatConditionRule2ColorScale
    {
        public Color MinimumColor { get; set; }
        public Color MaximumColor { get; set; }
    }

    public static class BaseEdit
    {
        public static Image DefaultErrorIcon { get; } = new Bitmap(SystemIcons.Error.ToBitmap(), 16, 16);
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons b) => MessageBox.Show(text, caption, b);
        public static DialogResult Show(string text, string caption, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(text, caption, b, i);
    }

    public class SimpleButton : Button
    {
        ImageLocation loc;
        public ImageLocation ImageLocation
        {
            get => loc;
            set
            {
                loc = value;
                // Only MiddleLeft and TopCenter get their own layout, and every other value
                // overlays image and text. DevExpress places the image at each named position.
                TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
            }
        }
    }

    public class CheckButton : CheckBox
    {
        public CheckButton() { Appearance = System.Windows.Forms.Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
    }

    public class TextEdit : TextBox, IEditValue
    {
        /// <summary>
        /// Reading back always gives the text string, whatever type was assigned, unlike the
        /// DevExpress TextEdit, which returns the assigned object.
        /// </summary>
        public object EditValue { get => Text; set => Text = value?.ToString(); }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; }
    }

    public class CheckEdit : CheckBox, IEditValue
    {
        /// <summary>
        /// Anything but true, including null, unchecks the box. DevExpress can map other values
        /// through ValueChecked and ValueUnchecked.
        /// </summary>
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
        public event EventHandler EditValueChanged;
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    public class DateEdit : DateTimePicker, IEditValue
    {
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public DateTime DateTime { get => Value; set => Value = value; }
        /// <summary>
        /// Values that are not DateTime, including null, are ignored and the previous date stays.
        /// DevExpress DateEdit accepts null and shows an empty box.
        /// </summary>
        public object EditValue { get => Value; set { if (value is DateTime d) Value = d; } }
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    public class ComboBoxEdit : ComboBox, IEditValue
    {
        internal ComboBoxEdit(RepositoryItemComboBox p)
        {
            DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Items.AddRange(p.Items.ToArray());
        }
        public object EditValue { get => DropDownStyle == ComboBoxStyle.DropDownList ? SelectedItem : Text; set { SelectedItem = value; if (SelectedIndex < 0 && DropDownStyle == ComboBoxStyle.DropDown) Text = value?.ToString(); } }
        public event EventHandler EditValueChanged;
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    // Lista desplegable de filas de Properties.DataSource; muestra DisplayMember y devuelve la fila
    // (o su ValueMember) como EditValue.
    public class LookUpEdit : ComboBox, IEditValue
    {
        bool busy;
        public LookUpEdit() : this(new RepositoryItemLookUpEdit()) { }
        internal LookUpEdit(RepositoryItemLookUpEdit p)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = p;
            p.Changed += Reload;
            Reload();
        }
        public RepositoryItemLookUpEdit Properties { get; }
        public event EventHandler EditValueChanged;

        void Reload()
        {
            var v = EditValue;
            busy = true;
            Items.Clear();
            // Columns, NullText and the search settings are ignored, and only DisplayMember is
            // shown, unlike the multi-column DevExpress popup.
            DisplayMember = Properties.DisplayMember ?? "";
            if (Properties.DataSource is IEnumerable e) foreach (var o in e) Items.Add(o);
            EditValue = v;
            busy = false;
            if (!Equals(v, EditValue)) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        // Como el original, el índice es el de la lista enlazada tal como está ahora.
        public int ItemIndex
        {
            get => SelectedIndex;
            set { if (Properties.DataSource is IList l && l.Count != Items.Count) Reload(); SelectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }

        public object EditValue
        {
            get => SelectedIndex < 0 ? null : RepositoryItem.Prop(SelectedItem, Properties.ValueMember);
            set
            {
                int i = -1;
                for (int k = 0; k < Items.Count && i < 0; k++) if (value != null && Equals(RepositoryItem.Prop(Items[k], Properties.ValueMember), value)) i = k;
                SelectedIndex = i;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!busy) EditValueChanged?.Invoke(this, e);
        }
    }

    // Botón que abre un menú de casillas; cada cambio actualiza Items y lanza EditValueChanged.
    public class CheckedComboBoxEdit : Button, IEditValue
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit()) { }
        internal CheckedComboBoxEdit(RepositoryItemCheckedComboBoxEdit p)
        {
            Properties = p;
            TextAlign = ContentAlignment.MiddleLeft;
            p.Changed += () => EditValue = last;
            ShowText();
            menu.Closing += (s, a) => a.Cancel = a.CloseReason == ToolStripDropDownCloseReason.ItemClicked;
        }
        public RepositoryItemCheckedComboBoxEdit Properties { get; }
        public event EventHandler EditValueChanged;
        IEnumerable<CheckedListBoxItem> Checked => Properties.GetItems().Where(i => i.CheckState == CheckState.Checked);
        void ShowText() => Text = string.Join(", ", Checked.Select(i => i.Description));

        object last;
        public object EditValue
        {
            // Always a list of the checked Values, whatever EditValueType says. DevExpress returns
            // a comma-separated string for CSV, its default.
            get => Checked.Select(i => i.Value).ToList();
            set
            {
                last = value;
                var v = (value is string s ? s.Split(',') : (value as IEnumerable)?.Cast<object>() ?? new object[0]).Select(o => o?.ToString().Trim()).ToList();
                foreach (var i in Properties.GetItems())
                    i.CheckState = v.Contains(i.Description) || v.Contains(i.Value?.ToString()) ? CheckState.Checked : CheckState.Unchecked;
                ShowText();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            menu.Items.Clear();
            foreach (var it in Properties.GetItems())
            {
                var mi = new ToolStripMenuItem(it.Description) { CheckOnClick = true, Checked = it.CheckState == CheckState.Checked };
                mi.CheckedChanged += (s, a) =>
                {
                    it.CheckState = mi.Checked ? CheckState.Checked : CheckState.Unchecked;
                    ShowText();
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                };
                menu.Items.Add(mi);
            }
            menu.Show(this, 0, Height);
        }
    }
}
