/*
 * Builds an export model from the domain model.
 */
using Drametix.GeoDin.Importer.Domain.Builder.Abstract;
using Drametix.GeoDin.Importer.Domain.Entities;

namespace Drametix.GeoDin.Importer.Domain.Builder;

public interface IExportModelBuilder<out T> : IBuilder<T>
{
    IExportModelBuilder<T> With(EarthWorks earthWorks);
}
