/*
 * Declares contracts only: services attached to a document, per-model data kept under a model GUID
 * and a string key, and a keyed service registry with add and lookup.
 */
using System;

namespace Autodesk.Revit.DocumentExtensions
{
    public interface IDocumentService
    {
    }

    public interface IExtendedDocumentDataAccessor
    {
        TData GetOrAddData<TData>(Guid modelGuid, string dataKey, Func<string, TData> createData) where TData : class;

        TData Get<TData>(Guid modelGuid, string dataKey) where TData : class;

        void Remove(Guid modelGuid, string dataKey);
    }

    public interface IServiceDictionary<in TKey, TService>
    {
        TService this[TKey modelType] { get; }

        void Add(TKey key, TService service);
    }

    public enum ModelType
    {
        Cloud,

        File,

        RevitServer,
    }
}
