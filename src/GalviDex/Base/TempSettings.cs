using System;

namespace GalviDex.Base
{
    /// <summary>
    /// Settings of this run that are not stored.
    /// </summary>
    public class TempSettings
    {
        private static readonly TempSettings Instance = new TempSettings();

        public static TempSettings GetInstance() => Instance;

        /// <summary>
        /// The name the user signed in to the system with.
        /// </summary>
        public string UserName { get; set; } = Environment.UserName;
    }
}
