/*
 * Checks that GetService on a Document returns a non-null service. That service must be the very
 * instance the document's Application returns from GetExtendedApiService. Assert.Same compares
 * references, so an equal copy would fail.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DocumentExtensions;
using Autodesk.Revit.DocumentExtensions.Eventing;
using Xunit;

namespace ZalrimexRevitCloudModelCollaborationSDK.Tests
{
    public class DocumentExtensionsTests
    {
        [Fact]
        public void GetService_ReturnsTheServiceThatTheDocumentsApplicationHandsOut()
        {
            var document = new Document(new Application());

            var service = document.GetService<IDocumentEventingService>();

            Assert.NotNull(service);
            Assert.Same(document.Application.GetExtendedApiService<IDocumentEventingService>(), service);
        }
    }
}
