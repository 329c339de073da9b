/*
 * Registers one observer for both Sync with Central and sync queue events on a single document,
 * reports a sync starting and then finishing, unregisters the observer by its id and reports once
 * more. PrintingObserver implements both observer interfaces, so one instance and one ObserverId
 * serve both registrations, and it writes each event or error it receives to the console. The
 * top-level awaits run strictly in order, so every report happens after registration.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DocumentExtensions;
using Autodesk.Revit.DocumentExtensions.Eventing;
using Autodesk.Revit.DocumentExtensions.Eventing.Events;
using System;
using System.Collections.Generic;

var document = new Document(new Application());
var eventingService = document.GetService<IDocumentEventingService>();
var observer = new PrintingObserver();

// Each registration yields a bool, which is printed as it is.
Console.WriteLine($"Sync with Central observer registered: {await eventingService.RegisterSyncWithCentralEventObserverAsync(document, observer)}");
Console.WriteLine($"Sync queue observer registered: {await eventingService.RegisterSyncQueueUpdatedEventObserverAsync(document, observer)}");

// True reports a sync in progress and false reports it complete, so observers see a start and then
// a finish.
await eventingService.ReportSyncWithCentralEventAsync(document, true);
await eventingService.ReportSyncWithCentralEventAsync(document, false);

await eventingService.UnregisterSyncWithCentralEventObserverAsync(document, observer.ObserverId);
await eventingService.UnregisterSyncQueueUpdatedEventObserverAsync(document, observer.ObserverId);
Console.WriteLine("Observers unregistered");
// This report comes after both unregistrations, so any output from it shows whether removal took
// effect.
await eventingService.ReportSyncWithCentralEventAsync(document, true);

internal class PrintingObserver : ISyncWithCentralEventObserver, ISyncQueueUpdatedEventObserver
{
    /// <summary>
    /// The id is generated once per instance, and unregistering relies on the same id having been
    /// used for both registrations.
    /// </summary>
    public Guid ObserverId { get; } = Guid.NewGuid();

    public void OnEventAsync(SyncWithCentralEvent evt)
    {
        // The explicit cast throws InvalidCastException if the activity is of another type.
        Console.WriteLine($"Sync with Central: {((ModelSyncActivity)evt.Message.Activity).State}");
    }

    public void OnEventAsync(SyncQueueUpdatedEvent evt)
    {
        // The cast gets Count from the queue and throws if its runtime type does not implement
        // IReadOnlyCollection<Document>.
        Console.WriteLine($"Sync queue updated: {((IReadOnlyCollection<Document>)evt.SyncQueue).Count} document(s)");
    }

    public void OnErrorAsync(EventingError err)
    {
        Console.WriteLine($"Eventing error: {err.GetType().Name}");
    }
}
