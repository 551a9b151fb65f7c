/*
 * Builds a database connection string from a provider and a data source.
 */
namespace Drametix.GeoDin.Importer.Domain.Builder;

public interface IConnectionStringBuilder
{
    /// <summary>Sets the database provider.</summary>
    IConnectionStringBuilder WithProvider(string provider);

    /// <summary>Sets the database file.</summary>
    IConnectionStringBuilder WithDataSource(string dataSource);

    /// <summary>Gives the connection string.</summary>
    string Build();
}
