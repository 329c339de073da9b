/*
 * Checks that each versioned message type accepts JSON with a later minor schema version, 1.4, and
 * rejects another major version, 2.0.
 */
using Autodesk.Revit.DocumentExtensions.Eventing.Events;
using Newtonsoft.Json;
using System;
using Xunit;

namespace ZalrimexRevitCloudModelCollaborationSDK.Tests
{
    public class SchemaVersionTests
    {
        [Theory]
        [InlineData(typeof(WorksharingActivityMessage))]
        [InlineData(typeof(ModelSyncActivity))]
        public void Deserialize_AcceptsALaterMinorAndRefusesAnotherMajor(Type type)
        {
            Assert.NotNull(JsonConvert.DeserializeObject("{\"Version\":\"1.4\"}", type));

            var error = Assert.ThrowsAny<Exception>(() => JsonConvert.DeserializeObject("{\"Version\":\"2.0\"}", type));
            // ThrowsAny accepts any outer exception type, so only the inner exception is pinned to
            // NotSupportedException.
            Assert.IsType<NotSupportedException>(error.InnerException);
        }
    }
}
