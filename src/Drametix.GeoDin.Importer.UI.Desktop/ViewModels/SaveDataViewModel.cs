/*
 * The final wizard page shows the source file name, lets the user pick a target with the save
 * dialog, writes Model.ConversionResult there as a GeoDinML file and moves to the final page.
 * Cancelling after confirmation returns to the file drop page.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.ViewModels;

using Abstract;
using DevExpress.Mvvm;
using DevExpress.Mvvm.CodeGenerators;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Domain.Services;

[GenerateViewModel]
public partial class SaveDataViewModel : WizardViewModel, ISupportWizardCancelCommand
{
    #region Private fields

    private readonly IFileSystem _fileSystem;
    private readonly string _outputFileExtension = Invariants.Default.GEODINML_EXTENSION;

    [GenerateProperty]
    IFileInfo? _outputFileName = null;

    [GenerateProperty]
    private string _sourceFileName;
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveDataViewModel"/> class.
    /// </summary>
    public SaveDataViewModel()
    {
        // Gives the designer a sample file name to display.
        if ( this.IsInDesignMode() )
        {
            SourceFileName = "Some_Example_file.mdb";
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveDataViewModel"/> class.
    /// </summary>
    public SaveDataViewModel( IFileSystem fileSystem )
    {
        _fileSystem = fileSystem;
        // Back and Finish stay disabled, so the page is left only by saving or by cancelling.
        AllowBack = false;
        AllowFinish = false;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Throws when the view has no registered save dialog service.
    /// </summary>
    protected ISaveFileDialogService SaveFileDialogService => this.GetService<ISaveFileDialogService>() 
                                                              ?? throw new InvalidOperationException();
    #endregion

    #region Commands
    [GenerateCommand]
    public void ViewLoaded()
    {
        ShowOpenFileButton( false );
        ShowSaveFileButton( true );

        ShowNext = false;
        ShowBack = false;
        ShowFinish = false;

        ShowCancel = true;
        AllowCancel = true;

        // The ! assumes an earlier page has set the source file, and only its name without the
        // folder is displayed.
        SourceFileName = Model.SourceFileName!.Name;
    }

    protected override void Cancel()
    {
        NavigateTo( "DropFilePage" );
    }

    #endregion

    #region Methods

    public void SaveConvertedFile()
    {
        SaveFileDialogService.Filter = "GeoDinML File (*.geodinml)|*.geodinml";
        SaveFileDialogService.FilterIndex = 1;
        SaveFileDialogService.DefaultExt = _outputFileExtension;
        SaveFileDialogService.DefaultFileName = GetOutputFileName();

        // If the dialog is dismissed, nothing is written and the page stays as it is.
        if ( !SaveFileDialogService.ShowDialog() )
            return;

        _fileSystem.WriteToGeoDinMLFile( SaveFileDialogService.GetFullFileName(), Model.ConversionResult );

        ShowSaveFileButton( false );
        
        NavigateTo( "FinalPage" );
    }

    private string GetOutputFileName()
    {
        // For example, Boreholes.gpj becomes Boreholes.geodinml, and a missing or blank name gives
        // output.geodinml.
        var outputFileName = Path.GetFileNameWithoutExtension( Model.SourceFileName?.Name ?? string.Empty );
        if (string.IsNullOrWhiteSpace(outputFileName))
            outputFileName = "output";
        
        return outputFileName + _outputFileExtension;
    }
    #endregion
}
