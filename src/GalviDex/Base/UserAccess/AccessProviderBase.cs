namespace GalviDex.Base.UserAccess
{
    /// <summary>
    /// Tells whether something may be done now; each subclass decides from its own source and
    /// keeps IsAllowed up to date.
    /// </summary>
    public abstract class AccessProviderBase
    {
        public bool IsAllowed { get; protected set; }
    }
}
