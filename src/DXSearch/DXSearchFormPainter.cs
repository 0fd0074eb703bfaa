/*
 * Paints the caption bar of a search form, filling it with the active or inactive header colour of
 * a skin chosen by the owner's search context. The constructor hooks the owner form's Activated
 * and Deactivate events and the shared WTForm activation event. Each of these sets
 * IsOwnerActivated through HandleChangeActivated, which invalidates the non-client area so that
 * DrawBackground and DrawText repaint with the matching colours. The skin is looked up in
 * titleColorSkinIds on first use and falls back to the General skin when the owner is not an
 * IDXSearch or its context has no entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Extensions;
using GalviDex.Shared;

namespace DXSearch
{
    public class DxSearchFormPainter : FormPainter
    {
        /// <summary>
        /// Cache for the wtSkin property; filled on first access.
        /// </summary>
        private GalviDex.Base.Skin _wtSkin;
        /// <summary>
        /// Selects between the active and inactive header colours in both draw methods.
        /// </summary>
        private bool IsOwnerActivated;
        /// <summary>
        /// Resolved once and then kept for the painter's lifetime, so a later change of the owner's
        /// SearchContext does not change the colours.
        /// </summary>
        private GalviDex.Base.Skin wtSkin => _wtSkin ?? (_wtSkin = (Owner is GalviDex.Base.UI.Search.IDXSearch dxSearch && titleColorSkinIds.TryGetValue(dxSearch.SearchContext, out UIConstants.SkinIds skinId))
                                                               ? GalviDex.Base.Skin.GetSkin(skinId)
                                                               : GalviDex.Base.Skin.GetSkin(UIConstants.SkinIds.General));

        public DxSearchFormPainter(Control owner, ISkinProvider provider) : base(owner, provider)
        {
            if (Owner is Form ownerForm)
            {
                // Besides repainting, this raises the shared activation event with Owner as
                // sender, so the other painters' handlers see a different sender and switch their
                // titles to inactive.
                ownerForm.Activated += (_, __) =>
                {
                    HandleChangeActivated(true);
                    GalviDex.Base.WTForm.OnWTFormActivated(Owner, EventArgs.Empty);
                };
                ownerForm.Deactivate += (_, __) => HandleChangeActivated(false); //not using Leave event since it is triggered by right-clicking/Mouse down for contextMenus
            }

            // The initial state comes from the owner's current activation, so a form that is
            // already active when the painter is created draws the active colours from the start.
            IsOwnerActivated = owner.IsOwnerFormActive();
            // A static event: every painter subscribes, and unsubscribes when its owner is disposed,
            // so no closed form stays referenced by it.
            EventHandler onWTFormActivated = (sender, _) =>
            {   //Some forms like contextMenus/ footnote-tooltips (i.e. DevExpress.XtraEditors.LabelControl) change form title to active only when clicked on. 
                // So we need to capture when other forms are clicked and deactivate the title
                if (IsOwnerActivated && sender != Owner) HandleChangeActivated(false);
                else if (!IsOwnerActivated && sender == Owner) HandleChangeActivated(true);
            };
            GalviDex.Base.WTForm.WTFormActivated += onWTFormActivated;
            owner.Disposed += (_, __) => GalviDex.Base.WTForm.WTFormActivated -= onWTFormActivated;

        }

        /// <summary>
        /// Stores the flag, then invalidates the owner's non-client area so the caption is redrawn
        /// with the new colours.
        /// </summary>
        internal void HandleChangeActivated(bool active)
        {
            IsOwnerActivated = active;
            InvalidateNC(Owner);
        }

        /// <summary>
        /// Maps each search context to the skin whose header colours and font its caption uses; a
        /// context missing from this table gets the General skin.
        /// </summary>
        static readonly Dictionary<GalviDex.Base.UI.Search.SearchContext, UIConstants.SkinIds> titleColorSkinIds = new Dictionary<GalviDex.Base.UI.Search.SearchContext, UIConstants.SkinIds>
        {
            { GalviDex.Base.UI.Search.SearchContext.Part, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.MatchingPart, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.MatchingPartForTool, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.Tool, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.ToolList, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.NCFolder, UIConstants.SkinIds.CNC },
            { GalviDex.Base.UI.Search.SearchContext.NCFolderByFile, UIConstants.SkinIds.CNC },
            { GalviDex.Base.UI.Search.SearchContext.Job, UIConstants.SkinIds.Processes },
            { GalviDex.Base.UI.Search.SearchContext.ToolDuplo, UIConstants.SkinIds.Processes },
            { GalviDex.Base.UI.Search.SearchContext.Commission, UIConstants.SkinIds.Logistics },
            { GalviDex.Base.UI.Search.SearchContext.Machine, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.Class, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.Group, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.MatchCode, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.PartPic, UIConstants.SkinIds.Tooling },
            { GalviDex.Base.UI.Search.SearchContext.JobMaster, UIConstants.SkinIds.Processes },
            { GalviDex.Base.UI.Search.SearchContext.LocationPlace, UIConstants.SkinIds.Logistics },
        };

        /// <summary>
        /// Only CaptionBounds is filled, with the colour picked by IsOwnerActivated.
        /// </summary>
        protected override void DrawBackground(GraphicsCache cache)
        {
            var backgroundColor = IsOwnerActivated ? wtSkin.ActiveHeaderBackColor : wtSkin.InactiveHeaderBackColor;
            cache.FillRectangle(backgroundColor, CaptionBounds);
        }

        protected override void DrawText(GraphicsCache cache)
        {
            string txt = Text;
            // Nothing is drawn when there is no caption text or no room for it.
            if (string.IsNullOrEmpty(txt) || TextBounds.IsEmpty) return;

            // A copy of the default caption appearance with the skin's header font, used to
            // measure one line of text and to supply the string format.
            var app = new AppearanceObject(GetDefaultAppearance()) { Font = wtSkin.HeaderFont };
            // Centres a rectangle one text line high inside TextBounds, e.g. TextBounds 200x30 and
            // a line height of 16 give a 200x16 rectangle starting 7 pixels below the top.
            var r = RectangleHelper.GetCenterBounds(TextBounds, new Size(TextBounds.Width, app.CalcDefaultTextSize(cache.Graphics).Height));

            DrawTextShadow(cache, app, r);
            // The fore colour follows IsOwnerActivated, like the background.
            cache.DrawString(txt, wtSkin.HeaderFont, IsOwnerActivated ? wtSkin.ActiveHeaderForeColor : wtSkin.InactiveHeaderForeColor,
                r, app.GetStringFormat());
        }

    }
}
