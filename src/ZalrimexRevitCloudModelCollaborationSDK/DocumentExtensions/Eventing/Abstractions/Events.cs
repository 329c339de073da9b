/*
 * Defines the data passed through worksharing eventing: error types with no data, a
 * sync-with-central event wrapping an activity message, a sync-queue event, and a model sync
 * activity. The message and the model sync activity each check their Version in a callback that
 * the serializer invokes after deserialization. An unsupported payload therefore fails while it is
 * being read, instead of reaching observers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Autodesk.Revit.DocumentExtensions.Eventing.Events
{
    public class EventingChannelExpiredError : EventingError
    {
        public EventingChannelExpiredError() : base()
        {
            
        }
    }

    /// <summary>
    /// Carries no data, so observers that receive an EventingError through OnErrorAsync can tell
    /// failures apart only by concrete type, such as a network error versus an expired channel.
    /// </summary>
    public abstract class EventingError
    {
        protected EventingError() 
        {

        }
    }

    public class EventingNetworkError : EventingError
    {
        public EventingNetworkError() : base()
        {
            
        }
    }

    public class ModelSyncActivity : WorksharingActivity
    {
        /// <summary>
        /// The schema version understood here; it is static and shared by all instances, and only
        /// its Major and Minor parts take part in the check.
        /// </summary>
        private static Version sImplementedVersion = new Version("1.0");

        public Guid ModelGuid { get; set; }

        public int ModelVersion { get; set; }

        public ModelSyncState State { get; set; }

        public int TargetVersion { get; set; }

        [OnDeserialized]
        internal void VerifySchemaVersion(StreamingContext context)
        {
            // Accepts any incoming version with major 1. Against 1.0, payloads 1.0 and 1.4 pass,
            // while 2.0 and 0.9 throw. If Version was not set, this line itself throws.
            if (Version.Major != sImplementedVersion.Major || Version.Minor < sImplementedVersion.Minor)
            {
                throw new NotSupportedException($"{Version} is not supported.");
            }
        }
    }

    public class SyncQueueUpdatedEvent
    {
        public object SyncQueue { get; set; }
    }

    public class SyncWithCentralEvent
    {
        public WorksharingActivityMessage Message { get; set; }
    }

    /// <summary>
    /// The base class for all worksharing activities.
    /// </summary>
    public abstract class WorksharingActivity
    {
        /// <summary>
        /// The version of the <see cref="WorksharingActivity"/> schema.
        /// </summary>
        /// <remarks>
        /// Each worksharing activity may have its own version matching its schema's version.
        /// </remarks>
        public Version Version { get; set; }

        /// <summary>
        /// The type of the <see cref="WorksharingActivity"/>.
        /// </summary>
        public string Type { get; set; }
    }

    /// <summary>
    /// The worksharing activity message.
    /// </summary>
    public class WorksharingActivityMessage
    {
        private static Version sImplementedVersion = new Version("1.0");

        public Version Version { get; set; }

        public string XRequestId { get; set; }
        
        public string UserId { get; set; }

        public string UserName { get; set; }

        public DateTime Time { get; set; }

        public string ProjectId { get; set; }

        public Guid ProjectGuid { get; set; }

        public string ProjectVersion { get; set; }

        public WorksharingActivity Activity { get; set; }

        public Dictionary<string, bool> AllActivities { get; set; }

        [OnDeserialized]
        internal void VerifySchemaVersion(StreamingContext context)
        {
            // The same rule as in ModelSyncActivity, applied to the outer message; a nested
            // ModelSyncActivity runs its own check.
            if (Version.Major != sImplementedVersion.Major || Version.Minor < sImplementedVersion.Minor)
            {
                throw new NotSupportedException($"{Version} is not supported.");
            }
        }
    }

}
