/*
 * Checks a database against a mapping before anything is read from it.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IDataVerifier
{
    IDataVerifier WithConnectionString(string connectionString);
    IDataVerifier WithDatabaseFile(FileInfo fileInfo);
    IDataVerifier WithMappingModel(IMappingModel mappingModel);
    IDataVerificationInfo Verify();
}
