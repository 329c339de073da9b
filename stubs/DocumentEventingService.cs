// Stand-in for the document eventing service that Revit hands out through Application.GetExtendedApiService.
// It keeps each document's observers in memory and tells them of the Sync with Central events reported on that document.
using Autodesk.Revit.DB;
using Autodesk.Revit.DocumentExtensions.Eventing;
using Autodesk.Revit.DocumentExtensions.Eventing.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Autodesk.Revit.ApplicationServices
{
    internal class DocumentEventingService : IDocumentEventingService
    {
        private readonly Dictionary<(Document, Guid), ISyncWithCentralEventObserver> mSyncWithCentralEventObservers = new Dictionary<(Document, Guid), ISyncWithCentralEventObserver>();

        private readonly Dictionary<(Document, Guid), ISyncQueueUpdatedEventObserver> mSyncQueueUpdatedEventObservers = new Dictionary<(Document, Guid), ISyncQueueUpdatedEventObserver>();

        private readonly List<Document> mSyncQueue = new List<Document>();

        public Task<bool> RegisterSyncWithCentralEventObserverAsync(Document document, ISyncWithCentralEventObserver observer)
        {
            return Task.FromResult(mSyncWithCentralEventObservers.TryAdd((document, observer.ObserverId), observer));
        }

        public Task UnregisterSyncWithCentralEventObserverAsync(Document document, Guid observerId)
        {
            mSyncWithCentralEventObservers.Remove((document, observerId));
            return Task.CompletedTask;
        }

        public Task ReportSyncWithCentralEventAsync(Document document, bool isSyncInProgress)
        {
            mSyncQueue.Remove(document);
            if (isSyncInProgress)
            {
                mSyncQueue.Add(document);
            }

            var activity = new ModelSyncActivity
            {
                Version = new Version("1.0"),
                Type = nameof(ModelSyncActivity),
                State = isSyncInProgress ? ModelSyncState.SYNC_INPROGRESS : ModelSyncState.SYNC_COMPLETE,
            };
            var syncWithCentralEvent = new SyncWithCentralEvent
            {
                Message = new WorksharingActivityMessage { Version = new Version("1.0"), Time = DateTime.UtcNow, Activity = activity },
            };
            foreach (var observer in mSyncWithCentralEventObservers.Where(entry => entry.Key.Item1 == document).Select(entry => entry.Value).ToList())
            {
                observer.OnEventAsync(syncWithCentralEvent);
            }

            var syncQueueUpdatedEvent = new SyncQueueUpdatedEvent { SyncQueue = mSyncQueue.ToList() };
            foreach (var observer in mSyncQueueUpdatedEventObservers.Where(entry => entry.Key.Item1 == document).Select(entry => entry.Value).ToList())
            {
                observer.OnEventAsync(syncQueueUpdatedEvent);
            }
            return Task.CompletedTask;
        }

        public Task<bool> RegisterSyncQueueUpdatedEventObserverAsync(Document document, ISyncQueueUpdatedEventObserver observer)
        {
            return Task.FromResult(mSyncQueueUpdatedEventObservers.TryAdd((document, observer.ObserverId), observer));
        }

        public Task UnregisterSyncQueueUpdatedEventObserverAsync(Document document, Guid observerId)
        {
            mSyncQueueUpdatedEventObservers.Remove((document, observerId));
            return Task.CompletedTask;
        }
    }
}
