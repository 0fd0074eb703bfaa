namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// How an entity was changed.
    /// </summary>
    public enum EntityChangeMode
    {
        Added,
        Changed,
        Deleted
    }

    /// <param name="context">The kind of entity changed, as EntitySearchContext.GetEntityContext gives it.</param>
    /// <param name="sender">The object that made the change.</param>
    /// <param name="id">The key of the changed entity.</param>
    /// <param name="mode">How it was changed.</param>
    /// <param name="state">Anything else the sender passes on; may be null.</param>
    public delegate void EntityDataChangedEventHandler(SearchContext context, object sender, object id, EntityChangeMode mode, object state);

    /// <summary>
    /// Tells every open screen, e.g. the search dialogs, that an entity was changed somewhere in
    /// the application, so they can reload it.
    /// </summary>
    public static class EntityChangeObserver
    {
        public static event EntityDataChangedEventHandler DataChanged;

        /// <summary>
        /// Raises DataChanged on the calling thread.
        /// </summary>
        public static void OnDataChanged(SearchContext context, object sender, object id, EntityChangeMode mode, object state = null)
        {
            DataChanged?.Invoke(context, sender, id, mode, state);
        }
    }
}
