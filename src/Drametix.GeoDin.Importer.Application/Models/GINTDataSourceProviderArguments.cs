using Drametix.GeoDin.Importer.Domain.Services;
using Drametix.GeoDin.Importer.Domain.ValueObjects;

namespace Drametix.GeoDin.Importer.Application.Models
{
    /// <summary>
    /// Object for describing a dataset and its mapping.
    /// </summary>
    /// <remarks>
    /// The constructor specifies the required set of
    /// arguments.
    /// </remarks>
    public record GINTDataSourceProviderArguments(
        string SourceFileName,
        IMappingModel MappingModel,
        UnitOfMeasurement? UnitOfMeasurement = null,
        bool VerifyDataSet = true);
}
