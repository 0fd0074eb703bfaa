/*
 * Looks up localized captions for a search form in WTLanguage, keyed by application name, object
 * name and a name built from the search context. MatchingPart and MatchingPartForTool are
 * translated as Part, so they share its captions. Grid column captions first come from NCF headers
 * set in AppSettings and otherwise from the language table. AppName, ObjectName and ControlName
 * are virtual, so subclasses can change these lookup keys.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GalviDex.Shared.Exceptions;
using GalviDex.Base;
using System;
using GalviDex.Base.UI.Search;

namespace DXSearch
{
    public class DXSearchTranslator
    {
        private static readonly WTLanguage wtl = WTLanguage.GetDefaultInstance();
        private static readonly FormTranslator formTranslator = new FormTranslator(wtl);
        private readonly SearchContext translationSearchContext;

        /// <summary>
        /// The numeric values are the message ids looked up under the "Msg" object by
        /// GetCaption(Captions, string).
        /// </summary>
        internal enum Captions
        {
            ARE_YOU_SURE = 101,
            NO_FILTER = 361,
            LAST_USED_FILTER = 362,
            DEFAULT = 363,
            PUBLIC = 364,
            PRIVATE = 365,
            NEW_FILTER = 366
        }

        internal const string DEFAULT_WTL_APP = "OBRETIX";
        internal const string DEFAULT_WTL_OBJ = "DXSearch";

        protected virtual string AppName() => DEFAULT_WTL_APP;

        protected virtual string ObjectName() => DEFAULT_WTL_OBJ;

        /// <summary>
        /// Combines the context and the field name, e.g. context Tool and field "Name" give
        /// "Tool.Name".
        /// </summary>
        protected virtual string ControlName(GridColumn column) => string.Format("{0}.{1}", translationSearchContext, column.FieldName);

        public DXSearchTranslator(SearchContext searchContext) =>
             translationSearchContext = searchContext.IsOneOf(SearchContext.MatchingPart, SearchContext.MatchingPartForTool) ? SearchContext.Part : searchContext;

        /// <summary>
        /// The context name serves as both the lookup key and the fallback caption.
        /// </summary>
        internal string GetCaptionOfHeader() => wtl.GetCaptionSafe(AppName(), ObjectName(), translationSearchContext.ToString(), translationSearchContext.ToString());

        internal string GetCaption(Captions captionId, string defaultString) => wtl.GetCaptionSafe(AppName(), "Msg", ((int)captionId).ToString(), defaultString);

        internal string GetCaption(string name, string defaultString) => wtl.GetCaptionSafe(AppName(), ObjectName(), name, defaultString);

        internal void Translate(Control ctrl) => formTranslator.Translate(ctrl, ObjectName(), ctrl.Name);

        internal void TranslateChildrenInParentControlScope(Control parentCtrl) => formTranslator.Translate(parentCtrl, parentCtrl.Name, parentCtrl.Name, true);

        /// <summary>
        /// Built once, on first column translation, from the AppSettings values at that moment;
        /// later changes to those settings are not picked up.
        /// </summary>
        private static readonly Lazy<Dictionary<string, string>> AppSettingsBasedColTranslationsLazy = new Lazy<Dictionary<string, string>>(() => new Dictionary<string, string>
        {
            {"NCFName", GalviDex.Base.AppSettings.GetInstance(null).NCFNameH },
            {"NCFDescript1", GalviDex.Base.AppSettings.GetInstance(null).NCFDescript1H },
            {"NCFDescript2", GalviDex.Base.AppSettings.GetInstance(null).NCFDescript2H },
            {"NCFDescript3", GalviDex.Base.AppSettings.GetInstance(null).NCFDescript3H },
            {"NCFInfo1", GalviDex.Base.AppSettings.GetInstance(null).NCFInfo1H },
            {"NCFInfo2", GalviDex.Base.AppSettings.GetInstance(null).NCFInfo2H },
            {"NCFInfo3", GalviDex.Base.AppSettings.GetInstance(null).NCFInfo3H },
            {"NCFInfo4", GalviDex.Base.AppSettings.GetInstance(null).NCFInfo4H }
        });


        private Dictionary<string, string> AppSettingsBasedColTranslations => AppSettingsBasedColTranslationsLazy.Value;

        public void Translate(IEnumerable<GridColumn> gridColumns)
        {
            foreach (var gridCol in gridColumns)
            {
                // An AppSettings header takes precedence, and the language table is consulted only
                // for fields without one.
                if (!AppSettingsBasedColTranslations.TryGetValue(gridCol.FieldName, out string caption))
                {
                    wtl.Translate(AppName(), ObjectName(), ControlName(gridCol) ?? "", ref caption);
                }
                // When neither source yields a caption, the column keeps its current caption.
                gridCol.Caption = caption ?? gridCol.Caption;
            }
        }
    }
}
