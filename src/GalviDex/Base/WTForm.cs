using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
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
        /// Per bound control: stops its binding following the entity it was bound to before.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, Action> Unfollow = new ConditionalWeakTable<Control, Action>();

        /// <summary>
        /// Binds each format's control to its property of the entity; bindings made before are
        /// replaced, so a panel can be bound to another entity.
        /// </summary>
        public static void BindControls(object entity, BindingFormat[] formats)
        {
            foreach (var format in formats)
            {
                if (Unfollow.TryGetValue(format.Control, out var unfollow))
                {
                    unfollow();
                    Unfollow.Remove(format.Control);
                }
                void Bind()
                {
                    format.Control.DataBindings.Clear();
                    format.Control.DataBindings.Add(new Binding(format.ControlProperty, entity, format.DataMember, true,
                        format.ReadOnly ? DataSourceUpdateMode.Never : DataSourceUpdateMode.OnValidation, format.NullValue, format.FormatString, format.FormatInfo));
                }
                Bind();
                // Under Mono a binding to a single object does not follow its PropertyChanged, so the
                // control is bound anew when the entity reports the bound property changed.
                if (entity is INotifyPropertyChanged observed)
                {
                    PropertyChangedEventHandler follow = (sender, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == format.DataMember) Bind();
                    };
                    observed.PropertyChanged += follow;
                    Unfollow.Add(format.Control, () => observed.PropertyChanged -= follow);
                }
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
