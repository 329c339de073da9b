/*
 * Lets callers fetch a document service of type T by delegating to the document's Application.
 */
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DocumentExtensions
{
    public static class DocumentExtensions
    {
        public static T GetService<T>(this Document document) where T : IDocumentService
        {
            return document.Application.GetExtendedApiService<T>();
        }
    }
}
