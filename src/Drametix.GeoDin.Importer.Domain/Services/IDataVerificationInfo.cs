/*
 * The result of a verification: per table, the mapped columns the database lacks, each true when
 * the miss is an error and false when the column is optional.
 */
namespace Drametix.GeoDin.Importer.Domain.Services;

public interface IDataVerificationInfo
{
    bool HasValidationErrors { get; }
    int TotalNumberOfRows { get; }
    Dictionary<string, Dictionary<string, bool>> ValidationErrors { get; }
}
