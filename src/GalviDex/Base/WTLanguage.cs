using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// The texts of the user's language, from the LangTexts table (App, Obj, Name, Text). A text
    /// that is not there keeps the program's own English text.
    /// </summary>
    public class WTLanguage
    {
        private static WTLanguage _default = new WTLanguage("", null);

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string AppLangId { get; }

        public WTLanguage(string appLangId, WTDataProvider wtdp)
        {
            AppLangId = appLangId;
            if (wtdp != null)
                foreach (DataRow row in wtdp.FillDataTable("SELECT App, Obj, Name, Text FROM LangTexts").Rows)
                    _texts[Key((string)row["App"], (string)row["Obj"], (string)row["Name"])] = (string)row["Text"];
        }

        private static string Key(string app, string obj, string name) => $"{app}|{obj}|{name}";

        public static WTLanguage GetDefaultInstance() => _default;

        internal static void SetDefaultInstance(WTLanguage language) => _default = language;

        public string GetCaptionSafe(string app, string obj, string name, string defaultText)
        {
            return _texts.TryGetValue(Key(app, obj, name), out var text) ? text : defaultText;
        }

        /// <summary>
        /// Sets caption to the text found; leaves it as it is when there is none.
        /// </summary>
        public void Translate(string app, string obj, string name, ref string caption)
        {
            caption = GetCaptionSafe(app, obj, name, caption);
        }

        /// <summary>
        /// A numbered message of this application's message boxes.
        /// </summary>
        public string GetBoxMsgSafe(int msgNr, string defaultText)
        {
            return GetCaptionSafe(AppLangId, "BoxMsg", msgNr.ToString(), defaultText);
        }
    }

    /// <summary>
    /// Translates the texts of controls; only controls tagged "/T" take part.
    /// </summary>
    public class FormTranslator
    {
        private readonly WTLanguage _wtl;
        private readonly string _app;

        public FormTranslator(WTLanguage wtl, string app = null)
        {
            _wtl = wtl;
            _app = app ?? wtl.AppLangId;
        }

        public void Translate(Control control, string objName, string name)
        {
            Translate(control, objName, name, false);
        }

        /// <summary>
        /// The control's text is looked up under objName and name; recursively, each tagged child
        /// under objName and its own name.
        /// </summary>
        public void Translate(Control control, string objName, string name, bool recursive)
        {
            if (control.Tag as string == "/T")
                control.Text = _wtl.GetCaptionSafe(_app, objName, name, control.Text);
            if (recursive)
                foreach (var child in control.Controls.Cast<Control>())
                    Translate(child, objName, child.Name, true);
        }
    }

    /// <summary>
    /// The language id under which a form's texts are found.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class WTLanguageInfoAttribute : Attribute
    {
        public WTLanguageInfoAttribute(string appLangId)
        {
            AppLangId = appLangId;
        }

        public string AppLangId { get; }
    }
}
