using Autodesk.Revit.DB;
using Autodesk.Revit.DocumentExtensions.Eventing.Events;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Autodesk.Revit.DocumentExtensions.Eventing
{
    /// <summary>
    /// One call yields the dispatcher and the emitter for the same document as a pair.
    /// </summary>
    public interface IDocumentEventingProvidersFactory
    {
        (ISyncWithCentralEventDispatcher, ISyncWithCentrralEventEmitter) CreateSyncWithCentralEventDispatcherAndEmitter(Document document);
        
        ISyncQueueUpdatedEventDispatcher CreateSyncQueueUpdatedEventDispatcher(Document document);

        void InitializeSyncWithCentralEventing_Temp(object config, string userId, string userName);
        void CleanupSycnWithCentralEventing_Temp();
    }

    /// <summary>
    /// The eventing service to register event observers for various eventings pertaining to the given <see cref="Document"/>.
    /// </summary>
    public interface IDocumentEventingService : IDocumentService
    {
        /// <summary>
        /// Observers are registered per document. Unregistering needs only the document and the
        /// observer's id.
        /// </summary>
        Task<bool> RegisterSyncWithCentralEventObserverAsync(Document document, ISyncWithCentralEventObserver observer);

        Task UnregisterSyncWithCentralEventObserverAsync(Document document, Guid observerId);

        /// <summary>
        /// The flag states whether a sync is in progress at the time of the call.
        /// </summary>
        Task ReportSyncWithCentralEventAsync(Document document, bool isSyncInProgress);

        Task<bool> RegisterSyncQueueUpdatedEventObserverAsync(Document document, ISyncQueueUpdatedEventObserver observer);

        Task UnregisterSyncQueueUpdatedEventObserverAsync(Document document, Guid observerId);
    }

    /// <summary>
    /// The dispatcher of event <see cref="SyncQueueUpdatedEvent"/> to the <see cref="ISyncQueueUpdatedEventObserver"/>.
    /// </summary>
    public interface ISyncQueueUpdatedEventDispatcher
    {
        Task<bool> AddObserverAsync(ISyncQueueUpdatedEventObserver observer);

        Task RemoveObserverAsync(Guid observerId);
    }

    /// <summary>
    /// The observer of event <see cref="SyncQueueUpdatedEvent"/>
    /// </summary>
    public interface ISyncQueueUpdatedEventObserver
    {
        /// <summary>
        /// Removal matches on this id alone, so it must stay the same for as long as the observer
        /// is registered.
        /// </summary>
        Guid ObserverId { get; }

        /// <summary>
        /// Despite the Async suffix, these return void, so callers cannot await them or observe
        /// their exceptions through a Task.
        /// </summary>
        void OnEventAsync(SyncQueueUpdatedEvent evt);

        void OnErrorAsync(EventingError err);
    }

    /// <summary>
    /// The dispatcher of event <see cref="SyncWithCentralEvent"/> to the <see cref="ISyncWithCentralEventObserver"/>.
    /// </summary>
    public interface ISyncWithCentralEventDispatcher
    {
        Task<bool> AddObserverAsync(ISyncWithCentralEventObserver observer);

        Task RemoveObserverAsync(Guid observerId);
    }

    /// <summary>
    /// The observer of event <see cref="SyncWithCentralEvent"/>
    /// </summary>
    public interface ISyncWithCentralEventObserver
    {
        Guid ObserverId { get; }

        void OnEventAsync(SyncWithCentralEvent evt);

        void OnErrorAsync(EventingError err);
    }

    /// <summary>
    /// Provides functionality to report events related to Revit Worksharing Event 'SyncWithCentral'.
    /// </summary>
    public interface ISyncWithCentrralEventEmitter
    {
        /// <summary>
        /// The flag has the same meaning as the one passed to ReportSyncWithCentralEventAsync.
        /// </summary>
        Task EmitAsync(bool isSyncInProgress);
    }
}
