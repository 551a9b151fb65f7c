/*
 * Loads a data source described by the arguments.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IDataSourceProvider<TResult, in TArguments>
{
    Task<TResult> GetDataSourceAsync(TArguments args);
}
