/*
 * Shared UI constants: the SkinIds enum of business areas and the fixed RGB colours of the default
 * skin's grids, accented text and warning notices.
 */
using System.Drawing;

namespace GalviDex.Shared
{
    public static class UIConstants
    {
        /// <summary>
        /// The business areas, each with its own title colours (see GalviDex.Base.Skin).
        /// </summary>
        public enum SkinIds
        {
            /// <summary>
            /// The members are numbered by declaration order from General as 0, so inserting one
            /// shifts the numbers of those after it.
            /// </summary>
            General,
            Tooling,
            CNC,
            Processes,
            Logistics
        }

        public static class Colors
        {
            /// <summary>
            /// The colours of grids and notices in the default skin.
            /// </summary>
            public static class DefaultSkinColors
            {
                /// <summary>
                /// Static readonly rather than const, because C# cannot make a Color struct a
                /// compile-time constant.
                /// </summary>
                public static readonly Color GridviewRowForeColor = Color.FromArgb(66, 66, 66);
                public static readonly Color GridviewRowBackColor = Color.White;
                public static readonly Color GridviewFocusedRowBackColor = Color.FromArgb(51, 153, 255);
                public static readonly Color GridviewFocusedRowForeColor = Color.White;
                public static readonly Color GridviewCaptionBackColor = Color.FromArgb(230, 230, 230);
                public static readonly Color GridviewGroupRowColor = Color.FromArgb(240, 240, 240);
                public static readonly Color GridviewEvenRowBackColor = Color.FromArgb(248, 248, 248);
                public static readonly Color AccentedTextForeColor = Color.FromArgb(0, 102, 204);
                /// <summary>
                /// Two warning levels: the strong warning uses a redder background than the plain
                /// one.
                /// </summary>
                public static readonly Color NotificationWarningBackColor = Color.FromArgb(255, 235, 156);
                public static readonly Color NotificationStrongWarningBackColor = Color.FromArgb(255, 180, 160);
            }
        }
    }
}
