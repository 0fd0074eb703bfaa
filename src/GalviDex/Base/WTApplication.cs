namespace GalviDex.Base
{
    /// <summary>
    /// The application's shared state: the database and the current user.
    /// </summary>
    public class WTApplication
    {
        public static WTDataProvider WTDP
        {
            get { return WTDataProvider.WTDP; }
        }

        /// <summary>
        /// Number of the signed-in user (AppUsers.Nr).
        /// </summary>
        public static int WTUserId { get; set; }
    }
}
