using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform
{
    /// <summary>
    /// An application of the tool database with a signed-in user.
    /// </summary>
    public class WTTechApplication : WTApplication
    {
        private static AppUser _appUser;

        /// <summary>
        /// The signed-in user; setting it makes its number the application's WTUserId.
        /// </summary>
        public static AppUser appUser
        {
            get { return _appUser; }
            set
            {
                _appUser = value;
                WTUserId = value?.Nr ?? 0;
            }
        }
    }
}
