// Stand-in for Revit's API (RevitAPI.dll), which loads only inside Revit.
// It holds just the members that the SDK calls, so that the SDK builds and runs outside Revit.
using Autodesk.Revit.ApplicationServices;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>
    /// Stand-in for Revit's application, which holds the extended API services.
    /// </summary>
    public class Application
    {
        private readonly List<object> mExtendedApiServices = new List<object> { new DocumentEventingService() };

        public TService GetExtendedApiService<TService>()
        {
            return mExtendedApiServices.OfType<TService>().FirstOrDefault();
        }
    }
}

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Stand-in for a Revit document, opened in an <see cref="ApplicationServices.Application"/>.
    /// </summary>
    public class Document
    {
        public Document(Application application)
        {
            Application = application;
        }

        public Application Application { get; }
    }
}
