// Stand-in for DevExpress.Utils (commercial, not available here): appearance objects, image collection,
// StackPanel, GraphicsCache, small enums and helpers. Only the members this project calls; appearance
// objects are plain property bags.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum ToolTipAnchor { Default, Cursor, Object }
    public enum ContextItemPanel { Center, Top, Bottom, Left, Right }
    public enum ContextItemPosition { Default, Near, Center, Far }
    public enum ContextAnimationType { None, OpacityAnimation }
    public enum ContextItemVisibility { Auto, Visible, Hidden }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
    }

    /// <summary>Plain appearance settings; the stand-in controls read only a few of them.</summary>
    public class AppearanceObject
    {
        public AppearanceObject() { }
        public AppearanceObject(AppearanceObject source) { Assign(source); }

        private Color backColor, foreColor;
        private Font font;
        private FontStyle fontStyleDelta;
        /// <summary>Raised when a colour, font or font style changes, so a stand-in control can repaint.</summary>
        internal event EventHandler Changed;
        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        /// <summary>
        /// In this stub BorderColor raises no Changed event, unlike the colours and font around it;
        /// DevExpress's AppearanceObject raises Changed for a border colour change too.
        /// </summary>
        public Color BorderColor { get; set; }
        public Font Font { get => font; set { font = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get => fontStyleDelta; set { fontStyleDelta = value; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            BackColor = source.BackColor; ForeColor = source.ForeColor;
            BorderColor = source.BorderColor; Font = source.Font; FontStyleDelta = source.FontStyleDelta;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseFont = source.Options.UseFont; Options.UseBorderColor = source.Options.UseBorderColor;
        }

        public Font GetFont() => Font ?? Control.DefaultFont;

        public Size CalcDefaultTextSize(Graphics g) => Size.Ceiling(g.MeasureString("Wg", GetFont()));

        /// <summary>
        /// Gives a new, fixed format (vertically centred, one line, ellipsis) whatever the
        /// appearance holds; DevExpress builds it from the appearance's TextOptions, such as
        /// horizontal alignment and wrapping.
        /// </summary>
        public StringFormat GetStringFormat()
            => new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Normal/Hovered/Pressed/Disabled appearance set of an item.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();

        public void Assign(StateAppearances source)
        {
            if (source == null) return;
            Normal.Assign(source.Normal); Hovered.Assign(source.Hovered);
            Pressed.Assign(source.Pressed); Disabled.Assign(source.Disabled);
        }
    }

    public struct KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>The serialized image strip of an ImageCollection (an opaque resource here).</summary>
    [Serializable]
    public class ImageCollectionStreamer { }

    /// <summary>An image list component over System.Windows.Forms.ImageList.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList imageList = new ImageList();
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageList.ImageCollection Images => imageList.Images;
        public Size ImageSize { get => imageList.ImageSize; set => imageList.ImageSize = value; }

        /// <summary>
        /// resourceType and index are ignored here and the image is appended, while DevExpress
        /// inserts it at index.
        /// </summary>
        public void InsertImage(Image image, string name, Type resourceType, int index)
        {
            if (image == null) return;
            // The designer inserts into an empty list in order: index is always the next place.
            imageList.Images.Add(name, image);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) imageList.Dispose();
            base.Dispose(disposing);
        }
    }

    public static class RectangleHelper
    {
        public static Rectangle GetCenterBounds(Rectangle bounds, Size size)
            => new Rectangle(bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
    }

    /// <summary>Which parts of a grid layout SaveLayout/RestoreLayout store.</summary>
    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout => new OptionsLayoutBase();
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class SizeExtensions
    {
        public static Size WithWidth(this Size size, int width) => new Size(width, size.Height);
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Thin wrapper of a Graphics with cached brushes left out: it draws straight on the Graphics.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }

        public void FillRectangle(Color color, Rectangle rect)
        {
            using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, rect);
        }

        public void DrawString(string text, Font font, Color foreColor, Rectangle bounds, StringFormat format)
        {
            using (var b = new SolidBrush(foreColor)) Graphics.DrawString(text, font, b, bounds, format);
        }

        public void Dispose() { }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum StackPanelLayoutDirection { LeftToRight, RightToLeft, TopDown, BottomUp }

    /// <summary>A FlowLayoutPanel with a layout direction and a back-colour appearance.</summary>
    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        private StackPanelLayoutDirection layoutDirection;
        public StackPanel() { WrapContents = false; }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        public StackPanelLayoutDirection LayoutDirection
        {
            get => layoutDirection;
            set
            {
                layoutDirection = value;
                FlowDirection = value == StackPanelLayoutDirection.RightToLeft ? FlowDirection.RightToLeft
                    : value == StackPanelLayoutDirection.TopDown ? FlowDirection.TopDown
                    : value == StackPanelLayoutDirection.BottomUp ? FlowDirection.BottomUp : FlowDirection.LeftToRight;
            }
        }

        public void BeginInit() { }
        public void EndInit()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
        }
    }
}
