/*
 * Shared state handed from page to page: the source file, its verification result, the loaded
 * records and the GeoDinML conversion result.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.Models;

using Application;
using Application.Models.DBModel;
using Domain.Services;
using DevExpress.Mvvm;

public class ConversionModel
{
    public GDataModel DataSource { get; set; }
    public IDataVerificationInfo DataVerification { get; set; }
    public string VerifiedFileName { get; set; }
    public required IMappingModel MappingModel { get; init; } 
    public GeODinDatabase ConversionResult { get; set; }

    public IFileInfo SourceFileName { get; set; }
    public IFileInfo TargetFileName { get; set; }

    /// <summary>
    /// MappingModel is init-only and survives a reset, while everything else returns to null.
    /// </summary>
    public void Reset()
    {
        DataSource = null;
        DataVerification = null;
        VerifiedFileName = null;
        ConversionResult = null;
        SourceFileName = null;
        TargetFileName = null;
    }
}
