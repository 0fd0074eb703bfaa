using System;
using System.Reflection;
using System.Windows.Forms;
using GalviDex.Base.UI.Search;

namespace GalviDex.Base
{
    /// <summary>
    /// Base of the application's forms: translated on load when the class names its language
    /// id, and reporting each activation to WTFormActivated.
    /// </summary>
    public class WTForm : Form
    {
        /// <summary>
        /// Finds the browser of an entity for the search dialogs.
        /// </summary>
        public static EntityBrowserLocatorServiceBase EntityBrowserLocator { get; set; }

        public static event EventHandler WTFormActivated;

        public static void OnWTFormActivated(object sender, EventArgs e)
        {
            WTFormActivated?.Invoke(sender, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            var info = GetType().GetCustomAttribute<WTLanguageInfoAttribute>();
            if (info != null)
                new FormTranslator(WTLanguage.GetDefaultInstance(), info.AppLangId).Translate(this, Name, Name, true);
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            OnWTFormActivated(this, e);
        }
    }

    public static class WTForms
    {
        /// <summary>
        /// Shows every message box of the application (text, caption, buttons, icon).
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> MessageBoxShow = MessageBox.Show;

        public static bool IsDesignMode => System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;

        public static void ShowErrorMessageBox(string message, Exception ex)
        {
            MessageBoxShow(ex == null ? message : $"{message}\n\n{ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowErrorMessageBox(Exception ex)
        {
            ShowErrorMessageBox(ex.Message, null);
        }

        /// <summary>
        /// Binds each format's control to its property of the entity; bindings made before are
        /// replaced, so a panel can be bound to another entity.
        /// </summary>
        public static void BindControls(object entity, BindingFormat[] formats)
        {
            foreach (var format in formats)
            {
                format.Control.DataBindings.Clear();
                format.Control.DataBindings.Add(new Binding(format.ControlProperty, entity, format.DataMember, true,
                    format.ReadOnly ? DataSourceUpdateMode.Never : DataSourceUpdateMode.OnValidation, format.NullValue, format.FormatString, format.FormatInfo));
                if (format.Control is TextBoxBase textBox)
                {
                    textBox.MaxLength = format.MaxLength;
                    textBox.ReadOnly |= format.ReadOnly;
                }
            }
        }

        public static DialogResult ShowInfoOKCancelMessageBox(string message)
        {
            return MessageBoxShow(message, "Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }
    }
}
