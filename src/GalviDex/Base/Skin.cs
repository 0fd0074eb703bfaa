/*
 * Gives each business area a shared title style: a static table built once holds one Skin per
 * listed SkinIds value, and GetSkin hands out that same instance on every call. Only the active
 * header background differs between skins; the inactive colours, the active fore colour and the
 * font are the same in all of them.
 */
using System.Collections.Generic;
using System.Drawing;
using GalviDex.Shared;

namespace GalviDex.Base
{
    /// <summary>
    /// The title colours and font of a business area, e.g. of the search forms' title bars.
    /// </summary>
    public class Skin
    {
        private static readonly Dictionary<UIConstants.SkinIds, Skin> Skins = new Dictionary<UIConstants.SkinIds, Skin>
        {
            { UIConstants.SkinIds.General, new Skin(Color.FromArgb(96, 96, 96)) },
            { UIConstants.SkinIds.Tooling, new Skin(Color.FromArgb(0, 94, 160)) },
            { UIConstants.SkinIds.CNC, new Skin(Color.FromArgb(0, 128, 96)) },
            { UIConstants.SkinIds.Processes, new Skin(Color.FromArgb(176, 96, 0)) },
            { UIConstants.SkinIds.Logistics, new Skin(Color.FromArgb(112, 64, 144)) },
        };

        private Skin(Color activeHeaderBackColor)
        {
            ActiveHeaderBackColor = activeHeaderBackColor;
        }

        public static Skin GetSkin(UIConstants.SkinIds skinId)
        {
            // An id missing from the table throws KeyNotFoundException rather than falling back to
            // General.
            return Skins[skinId];
        }

        public Color ActiveHeaderBackColor { get; }
        public Color InactiveHeaderBackColor { get; } = Color.FromArgb(225, 225, 225);
        public Color ActiveHeaderForeColor { get; } = Color.White;
        public Color InactiveHeaderForeColor { get; } = Color.FromArgb(110, 110, 110);
        public Font HeaderFont { get; } = new Font(FontFamily.GenericSansSerif, 9.75F);
    }
}
