namespace Autodesk.Revit.DocumentExtensions.Eventing.Events
{
    /// <summary>
    /// The members follow the order of a sync: start, then in progress, then complete. Their
    /// underlying values are 0, 1 and 2.
    /// </summary>
    public enum ModelSyncState
    {
        /// <summary>
        /// Indicates the model starts to sync.
        /// </summary>
        SYNC_START,

        /// <summary>
        /// Indicates the model is syncing in progress.
        /// </summary>
        SYNC_INPROGRESS,

        /// <summary>
        /// Indicates the model sync is complete.
        /// </summary>
        SYNC_COMPLETE,
    }
}
