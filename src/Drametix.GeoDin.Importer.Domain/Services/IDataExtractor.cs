/*
 * Reads a model out of a database; it can verify the database first, and its own
 * WithConnectionString hides the verifier's so that calls on an extractor stay unambiguous.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IDataExtractor<T> : IDataVerifier
{
    bool ValidateFirst { get; set; }

    new IDataExtractor<T> WithConnectionString(string connectionString);
}
