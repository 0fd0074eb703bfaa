// Stand-in for DevExpress Skins / LookAndFeel / XtraForm painting (commercial, not available here), and for
// the in-house skin assembly's WTVS2013LightSkin (not available here either): plain objects that record skin
// names. There is no skin painting; the window title bar is the host's own. Only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }

    /// <summary>Records registered skin assemblies; skins are not painted.</summary>
    public class SkinManager
    {
        private readonly List<Assembly> assemblies = new List<Assembly>();
        public static SkinManager Default { get; } = new SkinManager();

        public bool RegisterAssembly(Assembly assembly)
        {
            if (!assemblies.Contains(assembly)) assemblies.Add(assembly);
            return true;
        }

        public static void EnableMdiFormSkins() { }
    }
}

namespace DevExpress.LookAndFeel
{
    using DevExpress.Skins;

    /// <summary>Skin name settings of a control; they change nothing on screen here.</summary>
    public class UserLookAndFeel : ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public Color SkinMaskColor { get; set; }
        public Color SkinMaskColor2 { get; set; }
        public UserLookAndFeel ActiveLookAndFeel => UseDefaultLookAndFeel && this != Default ? Default : this;
    }
}

namespace DevExpress.Skins.XtraForm
{
    /// <summary>
    /// Title-bar painter of an XtraForm. The stand-in form keeps the window system's own title bar, so the
    /// drawing methods are never called here; InvalidateNC repaints the control.
    /// </summary>
    public class FormPainter
    {
        public FormPainter(Control owner, ISkinProvider provider) { Owner = owner; }

        public Control Owner { get; }
        public string Text => Owner?.Text ?? "";
        public virtual Rectangle CaptionBounds => new Rectangle(0, 0, Owner?.Width ?? 0, SystemInformation.CaptionHeight);
        public virtual Rectangle TextBounds => Rectangle.Inflate(CaptionBounds, -4, 0);

        public virtual AppearanceObject GetDefaultAppearance() => new AppearanceObject { Font = SystemFonts.CaptionFont, ForeColor = SystemColors.ActiveCaptionText };

        protected virtual void DrawBackground(GraphicsCache cache) => cache.FillRectangle(SystemColors.ActiveCaption, CaptionBounds);

        protected virtual void DrawText(GraphicsCache cache)
            => cache.DrawString(Text, GetDefaultAppearance().GetFont(), SystemColors.ActiveCaptionText, TextBounds, GetDefaultAppearance().GetStringFormat());

        protected virtual void DrawTextShadow(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds) { }

        public void InvalidateNC(Control control) => control?.Invalidate();
    }
}

namespace DevExpress.UserSkins
{
    // Stand-in for the IN-HOUSE skin assembly (not DevExpress's, not available here) that provides the
    // "OBRETIX-VS2013Light" skin; SkinRegistration registers its assembly. There is no skin painting.
    public class WTVS2013LightSkin
    {
        public const string SkinName = "OBRETIX-VS2013Light";
    }
}
