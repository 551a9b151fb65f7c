/*
 * Builds an OLE DB connection string fluently. Each setter rejects blank input and returns the
 * same instance, so its values persist across later Build calls.
 */
using Drametix.GeoDin.Importer.Domain.Builder;
using Drametix.GeoDin.Importer.Infrastructure.Invariants;

namespace Drametix.GeoDin.Importer.Infrastructure.Data;

public class ConnectionStringBuilder : IConnectionStringBuilder
{
    private string _provider = Defaults.DB_PROVIDER;
    private string _dataSource = Defaults.DB_TEST_FILE;

    /// <inheritdoc/>
    public IConnectionStringBuilder WithProvider (string provider)
    {
        if (string.IsNullOrWhiteSpace (provider))
            throw new ArgumentException ("Invalid provider", nameof (provider));
        _provider = provider;
        return this;
    }

    /// <inheritdoc/>
    public IConnectionStringBuilder WithDataSource (string dataSource)
    {
        if (string.IsNullOrWhiteSpace (dataSource))
            throw new ArgumentException ("Invalid data source.", nameof (dataSource));
        _dataSource = dataSource;
        return this;
    }

    /// <inheritdoc/>
    public string Build ()
    {
        // For example, data source "site.mdb" with the default provider gives
        // "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=site.mdb;Persist Security Info=True".
        return $"Provider={_provider};Data Source={_dataSource};Persist Security Info=True";
    }
}
