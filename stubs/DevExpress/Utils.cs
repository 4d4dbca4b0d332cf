// Sustituto de DevExpress.Utils y DevExpress.Data (no disponibles): apariencias, tooltips y argumentos de ratón.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
    }
}

namespace DevExpress.Utils
{
    using DevExpress.Utils.Drawing;

    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipIconSize { Small, Large }
    public enum ToolTipLocation { Default, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, LeftTop, RightTop }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions { public HorzAlignment HAlignment { get; set; } }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public void FillRectangle(GraphicsCache cache, Rectangle r)
        {
            // Fills with BackColor alone, or the window color when it is empty. BackColor2 and the
            // Use options are ignored, whereas DevExpress can paint a gradient with BackColor2.
            using (var b = new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor)) cache.Graphics.FillRectangle(b, r);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle r)
        {
            // Text is always vertically centered and ends in an ellipsis, and
            // TextOptions.HAlignment is ignored. DevExpress applies the appearance's text options.
            TextRenderer.DrawText(cache.Graphics, text, Font ?? Control.DefaultFont, r, ForeColor.IsEmpty ? SystemColors.WindowText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Handled { get; set; }
    }

    public class BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
        public Image Image { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public DefaultBoolean AllowHtmlText { get; set; }
        public override string ToString() => string.Join("\n", Items.ConvertAll(i => i.Text ?? ""));
    }

    /// <summary>
    /// Only holds settings and never shows a tooltip itself, unlike the DevExpress controller.
    /// </summary>
    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer c) { c?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();
        public int AutoPopDelay { get; set; }
        public DefaultBoolean CloseOnClick { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
    }
}
