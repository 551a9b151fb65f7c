/*
 * Builds the domain model from a source model.
 */
using Drametix.GeoDin.Importer.Domain.Builder.Abstract;
using Drametix.GeoDin.Importer.Domain.Entities;

namespace Drametix.GeoDin.Importer.Domain.Builder;

public interface IDomainModelBuilder<in T> : IBuilder<EarthWorks>
{
    IDomainModelBuilder<T> From(T model);
}
