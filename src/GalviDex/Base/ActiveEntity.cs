using System.Collections.Generic;

namespace GalviDex.Base
{
    /// <summary>
    /// An entity whose active record is remembered under a setting name.
    /// </summary>
    public interface ISettingBound
    {
        string SettingName();
    }

    /// <summary>
    /// A setting-bound entity whose setting lasts as long as the program runs.
    /// </summary>
    public interface ITempSettingBound : ISettingBound
    {
    }

    /// <summary>
    /// The key of the active record of entity type T, kept under T's setting name; 0 when none
    /// was stored.
    /// </summary>
    public static class ActiveEntity<T> where T : ITempSettingBound, new()
    {
        public static string SettingName => new T().SettingName();

        public static int KeyValue
        {
            get
            {
                lock (ActiveEntitySettings.Values)
                    return ActiveEntitySettings.Values.TryGetValue(SettingName, out int value) ? value : 0;
            }
            set
            {
                lock (ActiveEntitySettings.Values)
                    ActiveEntitySettings.Values[SettingName] = value;
            }
        }
    }

    internal static class ActiveEntitySettings
    {
        internal static readonly Dictionary<string, int> Values = new Dictionary<string, int>();
    }
}
